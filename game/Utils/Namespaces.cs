// Namespaces that Common.cs and Message.cs import but take no type from.
namespace PBmessage { }
namespace MessageCode { }
namespace CodeRepair { }
namespace ResData { }
namespace CHSAppStore { }
