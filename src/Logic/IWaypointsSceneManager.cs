/*
 * Scene-level contract for looking up waypoint positions and transforms, either by definition
 * asset or by the definition's Name string.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Terrain.Waypoints.Data;
using UnityEngine;


namespace ElleLia.VF.Terrain.Waypoints.Logic
{
    public interface IWaypointsSceneManager : ILogicManager<ISceneContainer>
    {
        Vector3 GetWaypointPosition(string p_waypointName);
        Vector3 GetWaypointPosition(WaypointDefinitionSO p_definition);
        Transform GetWaypointTransform(WaypointDefinitionSO p_definition);
    }
}
