// Namespaces that files name in `using` lines and that hold nothing the build uses.
namespace Debugger { }
namespace GameBase.Debugger { }
namespace Game { }
