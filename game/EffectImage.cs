/*
 * Signature for an image-effect step from a source to a destination render texture.
 */
using UnityEngine;

public delegate void EffectImage(RenderTexture source, RenderTexture destination);
