// Namespaces of the engine that files import but take no type from.
namespace MUCore { }
namespace MUCore.Asset { }
