// Namespaces of the order database that callers import (using) and that hold no class of their own.
namespace fenvavik.ODBDManager.Labs { }
namespace fenvavik.ODBDManager.Retails { }
namespace fenvavik.ODBDManager.OrderTurn { }
