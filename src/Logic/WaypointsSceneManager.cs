/*
 * Keeps a per-scene map from waypoint definition assets to their scene transforms and answers
 * lookups against it. The constructor fills the map from inspector entries. InitializeElement
 * copies each mapped transform's current pose into its definition's cache, while queries read the
 * live transform rather than that cache. Name lookups go through the project waypoints database
 * first, then the map.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Terrain.Waypoints.Data;
using System.Collections.Generic;
using UnityEngine;


namespace ElleLia.VF.Terrain.Waypoints.Logic
{
    internal class WaypointsSceneManager : LogicManager<ISceneContainer>, IWaypointsSceneManager
    {
        private readonly WaypointsDatabaseSO _database;
        private readonly Dictionary<WaypointDefinitionSO, Transform> _waypointToTransform;


        public WaypointsSceneManager(ISceneContainer p_container, WaypointData[] p_waypointDatas) : base(p_container)
        {
            _database = Container.Project.Databases.GetElement<WaypointsDatabaseSO>(true);
            _waypointToTransform = new Dictionary<WaypointDefinitionSO, Transform>(p_waypointDatas.Length);

            for (int v_i = 0; v_i < p_waypointDatas.Length; v_i++)
            {
                WaypointData v_data = p_waypointDatas[v_i];

                // Incomplete inspector entries are dropped silently rather than registered.
                if (v_data.Transform == null || v_data.Definition == null)
                {
                    continue;
                }

                // Add throws if two entries share a definition, so each definition may appear only
                // once.
                _waypointToTransform.Add(v_data.Definition, v_data.Transform);
            }
        }


        public void InitializeElement()
        {
            // The cached pose is a snapshot taken during this call; later transform moves are not
            // reflected in the definition.
            foreach (KeyValuePair<WaypointDefinitionSO, Transform> v_element in _waypointToTransform)
            {
                v_element.Key.SetCacheWorldPosition(v_element.Value.position);
                v_element.Key.SetCacheWorldRotation(v_element.Value.rotation);
            }
        }

        public Vector3 GetWaypointPosition(string p_waypointName)
        {
            // Linear scan by Name; the first matching definition wins.
            for (int v_i = 0; v_i < _database.Elements.Length; v_i++)
            {
                if (_database.Elements[v_i].Name == p_waypointName)
                {
                    return GetWaypointPosition(_database.Elements[v_i]);
                }
            }

            // No name match returns Vector3.zero without a warning, unlike the
            // unregistered-definition case.
            return default;
        }

        public Vector3 GetWaypointPosition(WaypointDefinitionSO p_definition)
        {
            Transform v_transform = GetWaypointTransform(p_definition);

            if (v_transform == null)
            {
                Debug.LogWarning("WaypointsSceneManager::GetWaypointPosition(): Waypoint is not registered, return Vector3.zero!");
                return Vector3.zero;
            }

            return v_transform.position;
        }

        public Transform GetWaypointTransform(WaypointDefinitionSO p_definition)
        {
            // An unregistered definition yields null plus a warning.
            if (!_waypointToTransform.ContainsKey(p_definition))
            {
                Debug.LogWarning("WaypointsSceneManager::GetWaypointTransform(): Waypoint is not registered, return null!");
                return null;
            }

            return _waypointToTransform[p_definition];
        }
    }
}
