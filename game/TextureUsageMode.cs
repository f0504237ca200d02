/// <summary>
/// Named ways a texture is used: none, RGBM lightmap, or double LDR lightmap.
/// </summary>
internal enum TextureUsageMode
{
	TexUsageNone			= 0,
	TexUsageLightmapRGBM	= 1,
	TexUsageLightDoubleLDR	= 2,
}
