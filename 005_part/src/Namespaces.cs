// Namespaces that other parts import; the terrain and light-face types themselves are global.
namespace TerrainX
{
}

namespace LightFace
{
}

namespace LightFace.Core
{
}
