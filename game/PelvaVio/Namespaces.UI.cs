// Namespaces that the UI files (chat list, image queue, map, models, property chart) name in `using` lines and that hold nothing the build uses.
namespace WebMsg { }
namespace MCGMath { }
namespace MUTransform { }
namespace MUPreference { }
namespace MUMessage { }
namespace WNLogin { }
namespace MUModel.CustomerApi { }
namespace MU { }
namespace MUHelper { }
namespace MUConstants { }
namespace Loader { }
