// Namespaces that files name in `using` lines and that hold nothing the build uses.
namespace Debugger { }
namespace GameBase.Debugger { }
namespace Game { }
namespace EngineCore { }
namespace EngineX { }
namespace RedDotNS { }
namespace Game.UI { }
namespace Game.Scene { }
namespace Game.Data { }
namespace EngineScript { }
namespace EngineScript.Serialization { }
namespace MUHelper { }
// The terrain and light-face types themselves are global.
namespace TerrainX { }
namespace LightFace { }
namespace LightFace.Core { }
