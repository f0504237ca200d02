using System;

namespace UnityEngine.Rendering.PostProcessing
{
    /// <summary>
    /// An attribute to change the actual name of a parameter in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DisplayNameAttribute : Attribute
    {
        /// <summary>
        /// The name to display in the editor.
        /// </summary>
        public readonly string displayName;

        /// <summary>
        /// Creates a new <see cref="DisplayNameAttribute"/> instance.
        /// </summary>
        /// <param name="displayName">The name to display in the editor.</param>
        public DisplayNameAttribute(string displayName)
        {
            // Attribute arguments must be compile-time constants, so each field's label is fixed
            // at build time. The readonly field keeps it unchanged after construction.
            this.displayName = displayName;
        }
    }

    /// <summary>
    /// Changes the drawer to be a specific 3- or 4-way color picker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class TrackballAttribute : Attribute
    {
        /// <summary>
        /// A mode to specify type of 3- or 4-way color picker to use.
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// No special draw mode.
            /// </summary>
            None,

            /// <summary>
            /// Use with <see cref="Vector3"/> parameters. Will add a 4th hidden component to the linked parameter.
            /// </summary>
            Lift,

            /// <summary>
            /// Use with <see cref="Vector4"/> parameters.
            /// </summary>
            Gamma,

            /// <summary>
            /// Use with <see cref="Vector4"/> parameters.
            /// </summary>
            Gain
        }

        /// <summary>
        /// The <see cref="Mode"/> associated to the linked parameter.
        /// </summary>
        public readonly Mode mode;

        /// <summary>
        /// Creates a new <see cref="TrackballAttribute"/> instance.
        /// </summary>
        /// <param name="mode">A <see cref="Mode"/> type of 3- or 4-way color picker to use.</param>
        public TrackballAttribute(Mode mode)
        {
            // AllowMultiple is false, so a field carries exactly one trackball mode.
            this.mode = mode;
        }
    }

    /// <summary>
    /// Adds a minimum value slider to the linked parameter in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MinAttribute : Attribute
    {
        /// <summary>
        /// The minimum value.
        /// </summary>
        public readonly float min;

        /// <summary>
        /// Creates a new <see cref="MinAttribute"/> instance.
        /// </summary>
        /// <param name="min">The minimum value this parameter can take.</param>
        public MinAttribute(float min)
        {
            // Only a lower bound is given, and no upper limit applies through this attribute.
            this.min = min;
        }
    }

    /// <summary>
    /// Adds a maximum value slider to the linked parameter in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MaxAttribute : Attribute
    {
        /// <summary>
        /// The maximum value.
        /// </summary>
        public readonly float max;

        /// <summary>
        /// Creates a new <see cref="MaxAttribute"/> instance.
        /// </summary>
        /// <param name="max">The maximum value this parameter can take.</param>
        public MaxAttribute(float max)
        {
            // Only an upper bound is given, and no lower limit applies through this attribute.
            this.max = max;
        }
    }

    /// <summary>
    /// Adds a slider to the linked parameter in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MinMaxAttribute : Attribute
    {
        /// <summary>
        /// The minimum value.
        /// </summary>
        public readonly float min;

        /// <summary>
        /// The maximum value.
        /// </summary>
        public readonly float max;

        /// <summary>
        /// Creates a new <see cref="MinMaxAttribute"/> instance.
        /// </summary>
        /// <param name="min">The minimum value this parameter can take.</param>
        /// <param name="max">Thje maximum value this parameter can take.</param>
        public MinMaxAttribute(float min, float max)
        {
            // Both bounds are stored as given. Nothing here checks that min does not exceed max.
            this.min = min;
            this.max = max;
        }
    }
}
