// Namespaces of the settings that callers import (using) and that hold no class of their own;
// the settings classes are in fenvavik.iDesk.
namespace iDeskConfig { }
namespace iDeskConfig.Model { }
namespace fenvavik.iDeskConfig { }
namespace fenvavik.iDesk.iDeskConfig { }
