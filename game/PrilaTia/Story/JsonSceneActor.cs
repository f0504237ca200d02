/*
 * An abstract base that adds two scene-state flags to JsonActorWithLua. The concrete actor classes
 * override ComponentType again.
 */
namespace PrilaTia.Story
{
    public abstract class JsonSceneActor : JsonActorWithLua
    {
        protected JsonSceneActor()
        {
        }

        /// <summary>
        ///     标记是否需要保持初始状态（比如位置，动作等等）
        /// </summary>
        public bool InitAsSceneState { get; set; }

        /// <summary>
        ///     是否需要在动画结束后回到初始状态
        /// </summary>
        public bool ResetWhenFinished { get; set; }
    }
}
