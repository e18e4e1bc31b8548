/*
 * Asset describing one waypoint: a lookup name, plus a world position and rotation that the scene
 * manager's InitializeElement copies from the waypoint's scene transform.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;


namespace ElleLia.VF.Terrain.Waypoints.Data
{
    [CreateAssetMenu(menuName = "Definitions/Terrain/Waypoints/Waypoint Definition", fileName = "Waypoint_Definition")]
    public class WaypointDefinitionSO : DatabaseElementSO
    {
        [SerializeField]
        private string _name;
        [SerializeField]
        private Vector3 _cacheWorldPosition;
        [SerializeField]
        private Quaternion _cacheWorldRotation;


        /// <summary>
        /// Derived from the asset name, not _name: "Waypoint_Definition" becomes "Waypoint
        /// Definition", then "Waypoint " with a trailing space.
        /// </summary>
        public override string ElementName => name.Replace("_", " ").Replace("Definition", string.Empty);


        /// <summary>
        /// Matched exactly by the manager's string position lookup.
        /// </summary>
        public string Name => _name;

        public Vector3 CacheWorldPosition => _cacheWorldPosition;
        public Quaternion CacheWorldRotation => _cacheWorldRotation;


        internal void SetCacheWorldPosition(Vector3 p_position)
        {
            _cacheWorldPosition = p_position;
        }

        internal void SetCacheWorldRotation(Quaternion p_rotation)
        {
            _cacheWorldRotation = p_rotation;
        }
    }
}
