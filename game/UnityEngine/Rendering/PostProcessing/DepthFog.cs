/*
 * Registers a depth fog effect that runs after the post-processing stack. Its settings hold a near
 * and a far color, a start and end distance and a density; the renderer copies them into shader
 * properties and then draws source to destination in one full-screen blit.
 */
using System;

namespace UnityEngine.Rendering.PostProcessing 
{
    [Serializable]
    public sealed class GameObjParameter : ParameterOverride<GameObject> { }

    [Serializable]
    [PostProcess(typeof(DepthFogRenderer), PostProcessEvent.AfterStack, "Custom/DepthFog", true)]
    public sealed class DepthFog : PostProcessEffectSettings
    {
        [Tooltip("Color Near")]
        public ColorParameter colorNear = new ColorParameter { value = Color.red };

        [Tooltip("Color Far")]
        public ColorParameter colorFar = new ColorParameter { value = Color.blue };
        
        [Tooltip("Fog Start")]
        public FloatParameter start = new FloatParameter { value = 10.0f };

        [Tooltip("Fog End")]
        public FloatParameter end = new FloatParameter { value = 20.0f };

        [Range(0.0f, 1.0f), Tooltip("Fog Density")]
        public FloatParameter density = new FloatParameter { value = 1.0f };        
    }

    public sealed class DepthFogRenderer : PostProcessEffectRenderer<DepthFog>
    {
        public override void Render(PostProcessRenderContext context)
        {
            var shader = Shader.Find("Hidden/Custom/DepthFog");
            var sheet = context.propertySheets.Get(shader);            
            // Colors are passed as four-component vectors (r, g, b, a).
            sheet.properties.SetVector("_FogColorNear", settings.colorNear.value);
            sheet.properties.SetVector("_FogColorFar", settings.colorFar.value);
            // The shader reads all three fog values from one vector, x as density, y as start and
            // z as end, so the defaults give (1, 10, 20).
            sheet.properties.SetVector("_FogParams", new Vector3(settings.density, settings.start, settings.end));
            var comand = context.command;
            //in version2.0，use RuntimeUtilities instead of HelperMethods.
            RuntimeUtilities.BlitFullscreenTriangle(comand, context.source, context.destination, sheet, 0); 
        }
    }
}
