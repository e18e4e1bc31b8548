using ElleLia.VF.Terrain.Waypoints.Data;
using System.Collections.Generic;
using UnityEngine;
using Zenject;


namespace ElleLia.VF.Terrain.Waypoints.Logic
{
    internal class WaypointsSceneInstaller : MonoInstaller
    {
        [SerializeField]
        private List<WaypointData> _waypointsDatas;


        public override void InstallBindings()
        {
            // NonLazy builds the manager during installation, so registration happens even if
            // nothing injects it. The list is copied to an array because the manager constructor
            // takes WaypointData[].
            Container.Bind<IWaypointsSceneManager>()
                .To<WaypointsSceneManager>()
                .AsSingle()
                .WithArguments(_waypointsDatas.ToArray())
                .NonLazy();
        }
    }
}
