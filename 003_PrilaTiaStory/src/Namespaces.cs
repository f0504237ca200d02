// Namespaces that story files import in `using` lines and take no type from.
namespace EngineScript { }
namespace EngineScript.Serialization { }
namespace MUHelper { }
