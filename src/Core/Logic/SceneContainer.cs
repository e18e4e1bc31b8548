using System.Collections.Generic;
using UnityEngine;
using Zenject;


namespace ElleLia.Core.Architecture.Logic
{
    public class SceneContainer : MonoInstaller, ISceneContainer
    {
        private readonly List<ILogicManager<ISceneContainer>> _managers = new List<ILogicManager<ISceneContainer>>();


        [field: SerializeField]
        public ProjectContainer Project { get; set; }


        /// <summary>
        /// Binds this container, so the scene's other installers build their managers with it.
        /// </summary>
        public override void InstallBindings()
        {
            Container.Bind<ISceneContainer>().FromInstance(this);
        }

        public void AddManager(ILogicManager<ISceneContainer> p_manager)
        {
            _managers.Add(p_manager);
        }

        /// <summary>
        /// Unity's scene-start message: initializes the registered managers in order.
        /// </summary>
        public void Start()
        {
            for (int v_i = 0; v_i < _managers.Count; v_i++)
            {
                _managers[v_i].InitializeElement();
            }
        }
    }
}
