/*
 * Four rendering method choices; Tint, as value zero, is the default.
 */
namespace CloudXSystem
{
    public enum CloudXRenderingMethodEnum
{
    Tint,
    VerticalColor,
    ShadingGroup,
    VerticalColorWithShadingGroup
}
}
