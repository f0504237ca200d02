/*
 * Declares two enums: renderer kinds and rendering methods. The latter lists the same four
 * members, in the same order, as CloudXRenderingMethodEnum.
 */
namespace Dalbedor.CloudSystem
{
    public enum CloudRendererEnum
    {
        Custom,
        SimpleCustom,
        Shuriken,
        Legacy
    }

    public enum CloudRenderingMethodEnum
    {
        Tint,
        VerticalColor,
        ShadingGroup,
        VerticalColorWithShadingGroup
    }
}
