namespace ElleLia.Core.Architecture.Logic
{
    public interface ILogicManager<TContainer>
    {
        /// <summary>
        /// Called once at scene start by the scene container the manager registered with.
        /// </summary>
        void InitializeElement();
    }
}
