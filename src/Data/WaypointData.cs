/*
 * Serializable pair linking a waypoint definition asset to a scene Transform, set in the
 * inspector.
 */
using System;
using UnityEngine;


namespace ElleLia.VF.Terrain.Waypoints.Data
{
    [Serializable]
    internal class WaypointData
    {
        [SerializeField]
        private WaypointDefinitionSO _definition;
        [SerializeField]
        private Transform _transform;


        public WaypointDefinitionSO Definition => _definition;
        public Transform Transform => _transform;


        /// <summary>
        /// Leaves the transform unset, so the manager's constructor skips such an entry.
        /// </summary>
        public WaypointData(WaypointDefinitionSO p_definition)
        {
            _definition = p_definition;
        }
    }
}
