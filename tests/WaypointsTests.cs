/*
 * xUnit checks of the waypoint scene, built through Program's helpers. They cover the pose cached
 * at scene start, lookups that follow a transform moved afterwards, the zero or null fallbacks for
 * unknown names and unregistered definitions, the failure on a repeated definition, the element
 * name and the database lookup by type.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Terrain.Waypoints.Data;
using ElleLia.VF.Terrain.Waypoints.Example;
using ElleLia.VF.Terrain.Waypoints.Logic;
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;


namespace ElleLia.VF.Terrain.Waypoints.Tests
{
    public class WaypointsTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own Gate
        /// definition and transform.
        /// </summary>
        private readonly WaypointDefinitionSO _gate = Program.Definition("Gate");
        private readonly Transform _transform = new Transform { position = new Vector3(1f, 2f, 3f), rotation = new Quaternion { y = 1f } };


        private static IWaypointsSceneManager Load(params WaypointData[] p_datas)
        {
            return Program.LoadScene(new List<WaypointData>(p_datas)).Container.Resolve<IWaypointsSceneManager>();
        }


        [Fact]
        public void SceneStart_CachesRegisteredPose_AndSkipsEntryWithoutTransform()
        {
            WaypointDefinitionSO v_door = Program.Definition("Door");
            Load(Program.Data(_gate, _transform), Program.Data(v_door, null));

            Assert.Equal(_transform.position, _gate.CacheWorldPosition);
            Assert.Equal(_transform.rotation, _gate.CacheWorldRotation);
            // Door's null transform leaves its cache at the default (0, 0, 0) instead of making
            // the scene start fail.
            Assert.Equal(Vector3.zero, v_door.CacheWorldPosition);
        }

        [Fact]
        public void Lookups_FollowMovedTransform()
        {
            IWaypointsSceneManager v_manager = Load(Program.Data(_gate, _transform));
            // The move comes after scene start, so these lookups must read the live transform, not
            // the cache filled at Start.
            _transform.position = new Vector3(4f, 5f, 6f);

            Assert.Equal(_transform.position, v_manager.GetWaypointPosition("Gate"));
            Assert.Equal(_transform.position, v_manager.GetWaypointPosition(_gate));
            Assert.Same(_transform, v_manager.GetWaypointTransform(_gate));
        }

        [Fact]
        public void UnknownNameAndUnregisteredDefinition_GiveZero()
        {
            IWaypointsSceneManager v_manager = Load(Program.Data(_gate, _transform));
            WaypointDefinitionSO v_other = Program.Definition("Other");

            Assert.Equal(Vector3.zero, v_manager.GetWaypointPosition("Unknown"));
            Assert.Equal(Vector3.zero, v_manager.GetWaypointPosition(v_other));
            Assert.Null(v_manager.GetWaypointTransform(v_other));
        }

        [Fact]
        public void SameDefinitionTwice_FailsInstallation()
        {
            // ThrowsAny accepts any exception type; the test only requires that registering Gate
            // twice fails.
            Assert.ThrowsAny<Exception>(() => Load(Program.Data(_gate, _transform), Program.Data(_gate, new Transform())));
        }

        [Fact]
        public void ElementName_ComesFromAssetName()
        {
            Assert.Equal("Gate ", _gate.ElementName);
        }

        [Fact]
        public void GetElement_GivesNullWhenNoElementHasTheType()
        {
            // The root holds only a definition, so the scan finds no WaypointsDatabaseSO. With
            // logging on, the stub prints a warning before returning null.
            DatabasesSO v_databases = new DatabasesSO { Elements = new DatabaseElementSO[] { _gate } };

            Assert.Null(v_databases.GetElement<WaypointsDatabaseSO>(true));
        }
    }
}
