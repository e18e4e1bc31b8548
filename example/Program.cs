/*
 * Runs the waypoint scene outside Unity. Each command-line argument becomes a definition and a
 * data entry. LoadScene wires them through the database, the project and scene containers and the
 * waypoints installer on one DiContainer. Main then prints each waypoint's cached position beside
 * its lookups by name and by definition. Private serialized fields are filled by reflection, as
 * Unity would on load.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Terrain.Waypoints.Data;
using ElleLia.VF.Terrain.Waypoints.Logic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Zenject;


namespace ElleLia.VF.Terrain.Waypoints.Example
{
    /// <summary>
    /// Plays the host's part: loads the assets and the scene as Unity and Zenject do.
    /// </summary>
    internal static class Program
    {
        internal static WaypointDefinitionSO Definition(string p_name)
        {
            // For "Gate" the asset is named "Gate_Definition", while the private _name field holds
            // "Gate".
            WaypointDefinitionSO v_definition = new WaypointDefinitionSO { name = p_name + "_Definition" };
            SetSerializedField(v_definition, "_name", p_name);
            return v_definition;
        }

        internal static WaypointData Data(WaypointDefinitionSO p_definition, Transform p_transform)
        {
            WaypointData v_data = new WaypointData(p_definition);
            SetSerializedField(v_data, "_transform", p_transform);
            return v_data;
        }

        internal static SceneContainer LoadScene(List<WaypointData> p_datas)
        {
            // The definitions keep argument order, duplicates included, in the waypoints database,
            // which is nested in the root DatabasesSO.
            WaypointsDatabaseSO v_database = new WaypointsDatabaseSO { Elements = p_datas.ConvertAll(p_data => p_data.Definition).ToArray() };
            DatabasesSO v_databases = new DatabasesSO { Elements = new DatabaseElementSO[] { v_database } };
            ProjectContainer v_project = new ProjectContainer { Databases = v_databases };
            SceneContainer v_scene = new SceneContainer { Container = new DiContainer(), Project = v_project };
            WaypointsSceneInstaller v_installer = new WaypointsSceneInstaller { Container = v_scene.Container };
            SetSerializedField(v_installer, "_waypointsDatas", p_datas);

            // The scene binds ISceneContainer before the installer runs. Start comes last because
            // it only initializes managers already registered through AddManager.
            v_scene.InstallBindings();
            v_installer.InstallBindings();
            v_scene.Start();
            return v_scene;
        }


        /// <summary>
        /// Unity fills private [SerializeField] fields when it loads an asset or a scene; this does
        /// the same.
        /// </summary>
        private static void SetSerializedField(object p_target, string p_field, object p_value)
        {
            // GetField does not see private fields declared in base classes. A field name that is
            // absent gives null, and SetValue then throws NullReferenceException.
            p_target.GetType().GetField(p_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(p_target, p_value);
        }


        private static void Main(string[] p_args)
        {
            List<WaypointData> v_datas = new List<WaypointData>();

            foreach (string v_arg in p_args)
            {
                // An argument has the form name=x,y,z; for example "Gate=1,2,3" places Gate at (1,
                // 2, 3), and a bare name gets a null transform.
                string[] v_parts = v_arg.Split('=');
                Transform v_transform = null;

                if (v_parts.Length > 1)
                {
                    // The invariant culture makes '.' the decimal point. Fewer than three values
                    // throw IndexOutOfRangeException.
                    float[] v_xyz = Array.ConvertAll(v_parts[1].Split(','), p_value => float.Parse(p_value, CultureInfo.InvariantCulture));
                    v_transform = new Transform { position = new Vector3(v_xyz[0], v_xyz[1], v_xyz[2]) };
                }

                v_datas.Add(Data(Definition(v_parts[0]), v_transform));
            }

            IWaypointsSceneManager v_manager = LoadScene(v_datas).Container.Resolve<IWaypointsSceneManager>();

            foreach (WaypointData v_data in v_datas)
            {
                WaypointDefinitionSO v_definition = v_data.Definition;
                Console.WriteLine($"{v_definition.ElementName}: cached {v_definition.CacheWorldPosition}, by name "
                    + $"{v_manager.GetWaypointPosition(v_definition.Name)}, by definition {v_manager.GetWaypointPosition(v_definition)}");
            }

            Console.WriteLine($"Unknown: {v_manager.GetWaypointPosition("Unknown")}");
        }
    }
}
