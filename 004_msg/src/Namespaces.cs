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
