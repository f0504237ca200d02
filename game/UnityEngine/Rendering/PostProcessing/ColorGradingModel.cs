using UnityEngine;

namespace UnityEngine.Rendering.PostProcessing
{
    /// <summary>
    /// Implicit values run 0 to 2 in declaration order. Inserting a member renumbers every member
    /// after it.
    /// </summary>
    public enum GradingMode
    {
        /// <summary>
        /// Value 0, so it is the default of an unset GradingMode field.
        /// </summary>
        LowDefinitionRange,
        HighDefinitionRange,
        External
    }

    /// <summary>
    /// The available dynamic tonemapping settings.
    /// Note: these are "dynamic" because parameters can be tweaked between frames.
    /// </summary>
    public enum Tonemapper
    {
        /// <summary>
        /// No tonemapping pass.
        /// </summary>
        None,

        /// <summary>
        /// The neutral tonemapping pass.
        /// </summary>
        Neutral,

        /// <summary>
        /// The [ACES](https://github.com/ampas/aces-dev) filmic tonemapping pass.
        /// </summary>
        ACES,

        /// <summary>
        /// The custom [GT](http://cdn2.gran-turismo.com/data/www/pdi_publications/PracticalHDRandWCGinGTS_20180222.pdf) filmic tonemapping pass.
        /// </summary>
        Custom
    }
}
