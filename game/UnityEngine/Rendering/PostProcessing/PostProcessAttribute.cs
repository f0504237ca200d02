using System;

namespace UnityEngine.Rendering.PostProcessing
{
    /// <summary>
    /// Register a custom post-processing effect that you can access from the
    /// <see cref="PostProcessProfile"/> inspector and a <see cref="PostProcessVolume"/>'s stack.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PostProcessAttribute : Attribute
    {
        /// <summary>
        /// The type of the <see cref="PostProcessEffectRenderer{T}"/> to use to renderer this
        /// <see cref="PostProcessEffectSettings"/>.
        /// </summary>
        public readonly Type renderer;

        /// <summary>
        /// The injection point for this effect in the render loop.
        /// </summary>
        public readonly PostProcessEvent eventType;

        /// <summary>
        /// The path to access this effect from the post-processing effect selector in the editor.
        /// </summary>
        public readonly string menuItem;

        /// <summary>
        /// Should this post-process effect be forced to be rendered in the scene view?
        /// </summary>
        public readonly bool allowInSceneView;

        /// <summary>
        /// True only through the internal constructor, so effects declared with the public one are
        /// never marked builtin.
        /// </summary>
        internal readonly bool builtinEffect;

        /// <summary>
        /// Registers a new post-processing effect of a given type.
        /// </summary>
        /// <param name="renderer">The type of the <see cref="PostProcessEffectRenderer{T}"/> to use to renderer this
        /// <see cref="PostProcessEffectSettings"/>.</param>
        /// <param name="eventType">The injection point for this effect in the render loop.</param>
        /// <param name="menuItem">The path to access this effect from the post-processing effect
        /// selector in the editor. Leave it to <c>null</c> to make this effect appear under the
        /// ungrouped section.</param>
        /// <param name="allowInSceneView">Should this post-process effect be forced to be rendered
        /// in the scene view?</param>
        public PostProcessAttribute(Type renderer, PostProcessEvent eventType, string menuItem, bool allowInSceneView = true)
        {
            // Each field is readonly and set once here. AllowMultiple is false, so a class
            // registers at most one effect.
            this.renderer = renderer;
            this.eventType = eventType;
            this.menuItem = menuItem;
            this.allowInSceneView = allowInSceneView;
            builtinEffect = false;
        }

        // Internal constructor for builtin effects
        internal PostProcessAttribute(Type renderer, string menuItem, bool allowInSceneView = true)
        {
            // This constructor never assigns eventType, which therefore keeps its default, the
            // enum's zero value.
            this.renderer = renderer;
            this.menuItem = menuItem;
            this.allowInSceneView = allowInSceneView;
            builtinEffect = true;
        }
    }
}
