// Namespaces that the module list and the locale module name in `using` lines and that hold nothing the build uses.
namespace PelvaVio.LuaLib { }
namespace PelvaVio.UI { }
namespace PelvaVio.DB { }
namespace PelvaVio.Utility.CustomAttribute { }
namespace PelvaVio.TableLoaction { }
