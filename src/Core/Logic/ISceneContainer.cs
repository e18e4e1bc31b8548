/*
 * Contract that managers use to reach project data and to register for scene-start initialization.
 */
namespace ElleLia.Core.Architecture.Logic
{
    public interface ISceneContainer
    {
        ProjectContainer Project { get; }


        void AddManager(ILogicManager<ISceneContainer> p_manager);
    }
}
