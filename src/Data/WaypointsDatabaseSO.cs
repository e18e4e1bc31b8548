/*
 * Database asset holding the waypoint definitions; the scene manager scans its Elements array for
 * name lookups.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;


namespace ElleLia.VF.Terrain.Waypoints.Data
{
    [CreateAssetMenu(menuName = "Databases/Terrain/Waypoints/Waypoints Database", fileName = "Waypoints_Database")]
    public class WaypointsDatabaseSO : DatabaseSO<WaypointDefinitionSO>
    {
        [field: SerializeField]
        public override WaypointDefinitionSO[] Elements { get; set; }
    }
}
