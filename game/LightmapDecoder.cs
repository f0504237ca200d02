/*
 * Builds a decode vector for lightmap textures: x is the multiplier, y the exponent, z is always
 * 0, and w is 1 when HDR decoding is needed. The values depend on the texture usage mode and on
 * whether the color space is linear. The private variant also folds in an intensity multiplier.
 */
using UnityEngine;

internal class LightmapDecoder
{
    /// <summary>
    /// tex and intensityMultiplier are ignored, and the forwarded TexUsageNone ignores the color
    /// space, so this always returns (1, 1, 0, 0).
    /// </summary>
    public static Vector4 GetTextureDecodeValues(Texture2D tex, ColorSpace colorSpace, float intensityMultiplier = 1.0f)
    {
        return GetTextureDecodeValues(TextureUsageMode.TexUsageNone, colorSpace);
    }

    public static Vector4 GetTextureDecodeValues(TextureUsageMode usageMode, ColorSpace activeTextureColorSpace = ColorSpace.Linear)
    {
        float usageMultiplier = 1.0f;
        float exponent = 1.0f;
        float maxGrey = 0.0f;
        bool needsToDecodeHDR = false;

        switch (usageMode)
        {
            case TextureUsageMode.TexUsageLightmapRGBM:
                usageMultiplier = 5.0f;
                // In gamma space the range is raised to the power 2.2: 5^2.2 ≈ 34.5, with exponent
                // 2.2.
                if (activeTextureColorSpace != ColorSpace.Linear)
                {
                    exponent = 2.2f;
                    usageMultiplier = Mathf.Pow(usageMultiplier, exponent);
                }
                needsToDecodeHDR = true;
                break;
            case TextureUsageMode.TexUsageLightDoubleLDR:
                usageMultiplier = 2.0f;
                if (activeTextureColorSpace != ColorSpace.Linear)
                {
                    // Above 1 the converter uses a plain 2.2 power, so 2 becomes about 4.59.
                    usageMultiplier = GammaToLinearSpace(usageMultiplier);
                }
                break;
            case TextureUsageMode.TexUsageNone:
            default:
                break;
        }
        return new Vector4(usageMultiplier, exponent, maxGrey, (needsToDecodeHDR ? 1.0f : 0.0f));
    }

    private static Vector4 GetTextureDecodeValuesWithIntensity(TextureUsageMode usageMode, ColorSpace activeColorSpace, float gammaSpaceIntensityMultiplier)
    {
        float usageMultiplier = 1.0f;
        float exponent = 1.0f;
        float maxGrey = 0.0f;
        bool needsToDecodeHDR = false;

        // In linear space the gamma intensity is converted first; for example, 0.5 becomes about
        // 0.214, which turns the RGBM multiplier into about 1.07.
        float intensityMultiplier = (activeColorSpace == ColorSpace.Linear ? GammaToLinearSpace(gammaSpaceIntensityMultiplier) : gammaSpaceIntensityMultiplier);

        switch (usageMode)
        {
            case TextureUsageMode.TexUsageLightmapRGBM:
                usageMultiplier = 5.0f;
                if (activeColorSpace != ColorSpace.Linear)
                {
                    exponent = 2.2f;
                    usageMultiplier = Mathf.Pow(usageMultiplier, exponent) * intensityMultiplier;
                }
                else
                    usageMultiplier *= intensityMultiplier;
                needsToDecodeHDR = true;
                break;
            case TextureUsageMode.TexUsageNone:
                usageMultiplier *= intensityMultiplier;
                break;
            // Other modes, including double-LDR, keep multiplier 1 and ignore the intensity.
            default:
                break;
        }
        return new Vector4(usageMultiplier, exponent, maxGrey, (needsToDecodeHDR ? 1.0f : 0.0f));
    }

    /// <summary>
    /// Follows the standard sRGB-to-linear curve below 1; exactly 1 maps to 1, and values above 1
    /// use a plain 2.2 power.
    /// </summary>
    static float GammaToLinearSpace(float value)
    {
        if (value < 0.04045f)
            return value / 12.92f;
        else if (value < 1.0f)
            return Mathf.Pow((value + 0.055f) / 1.055f, 2.4f);
        else if (value == 1.0f)
            return 1.0f;
        else
            return Mathf.Pow(value, 2.2f);
    }
}
