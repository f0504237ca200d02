// Namespaces that message files import (using lines only) but take no type from.
namespace connectio { }
namespace netlib.util { }
namespace data { }
namespace define { }
namespace excel { }
namespace action { }
namespace Protocol { }
namespace fogs.proto.msg { }
namespace fogs.proto.config { }
