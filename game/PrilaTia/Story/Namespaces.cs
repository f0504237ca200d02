// Namespaces that the story extension imports in `using` lines and takes no type from.
namespace Template { }
namespace MUEngine.Math { }
