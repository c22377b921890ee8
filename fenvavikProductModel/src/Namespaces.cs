// Namespaces of the product model that callers import (using) and that hold no class of their own.
namespace fenvavik.ProductModel.Catalog { }
namespace fenvavik.ProductModel.Components { }
namespace fenvavik.ProductModel.Core { }
namespace fenvavik.ProductModel.Customers { }
namespace fenvavik.ProductModel.Decoration { }
namespace fenvavik.ProductModel.Element.Images { }
namespace fenvavik.ProductModel.Elements { }
namespace fenvavik.ProductModel.FolderStructs { }
namespace fenvavik.ProductModel.Labs { }
namespace fenvavik.ProductModel.Navigators { }
namespace fenvavik.ProductModel.Prizes { }
namespace fenvavik.ProductModel.Progress { }
namespace fenvavik.ProductModel.Resources { }
namespace fenvavik.ProductModel.Security { }
namespace fenvavik.ProductModel.Task { }
