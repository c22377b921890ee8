// A namespace of the order model that a caller imports (using) and that holds no class of its own.
namespace fenvavik.OrderModel.Size { }
