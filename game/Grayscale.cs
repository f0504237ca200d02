/*
 * Registers a grayscale effect that runs after the post-processing stack; its renderer fetches the
 * hidden grayscale shader, sets _Blend from the blend setting and blits source to destination in
 * one full-screen triangle.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

[Serializable]
[PostProcess(typeof(GrayScaleRenderer), PostProcessEvent.AfterStack, "Custom/Grayscale", true)]
public sealed class GrayScale : PostProcessEffectSettings
{
	[Range(0f, 1f), Tooltip("Grayscale effect intensity")]
	public FloatParameter blend = new FloatParameter { value = 0.5f };
}

public sealed class GrayScaleRenderer : PostProcessEffectRenderer<GrayScale>
{
	public override void Render(PostProcessRenderContext context)
	{
		var sheet = context.propertySheets.Get(Shader.Find("Hidden/Custom/Grayscale"));
		sheet.properties.SetFloat("_Blend", settings.blend);
		RuntimeUtilities.BlitFullscreenTriangle(context.command, context.source, context.destination, sheet, 0);
	}
}
