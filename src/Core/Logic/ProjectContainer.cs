/*
 * Project-wide holder of the database root, which scenes reach through ISceneContainer.Project.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;


namespace ElleLia.Core.Architecture.Logic
{
    public class ProjectContainer : MonoBehaviour
    {
        [field: SerializeField]
        public DatabasesSO Databases { get; set; }
    }
}
