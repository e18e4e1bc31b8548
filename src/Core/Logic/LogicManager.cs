namespace ElleLia.Core.Architecture.Logic
{
    public abstract class LogicManager<TContainer> where TContainer : ISceneContainer
    {
        protected TContainer Container { get; }


        /// <summary>
        /// Registers the manager with its container, so the scene start initializes it.
        /// </summary>
        protected LogicManager(TContainer p_container)
        {
            Container = p_container;
            Container.AddManager((ILogicManager<ISceneContainer>)this);
        }
    }
}
