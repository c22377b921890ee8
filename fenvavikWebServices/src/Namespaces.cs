// Namespaces of the maker's generated web service proxies that files name in using directives only
// (nothing of theirs is called); each needs one type to exist.

namespace OrderWebServices
{
	internal static class NamespaceAnchor { }
}

namespace Product_WS
{
	internal static class NamespaceAnchor { }
}

namespace Product_WS.Backgrounds
{
	internal static class NamespaceAnchor { }
}

namespace PictureRefer
{
	internal static class NamespaceAnchor { }
}

namespace fenvavik.ProductWebServices.Manager
{
	internal static class NamespaceAnchor { }
}

namespace fenvavik.UpdaterWebServices
{
	internal static class NamespaceAnchor { }
}

namespace fenvavik.UpdaterWebServices.UpdaterWebServices
{
	internal static class NamespaceAnchor { }
}
