// Older spellings of fenvavik.ViewInterfaces that some files still import (019, 024, 002, 023, 029, 028):
// each namespace holds only this marker so that the using directives resolve.
namespace WiewInterfaces
{
	internal static class NamespaceMarker
	{
	}
}

namespace WiewInterfaces.iDS.ApplicationSettings
{
	internal static class NamespaceMarker
	{
	}
}

namespace fenvavik.WiewInterfaces
{
	internal static class NamespaceMarker
	{
	}
}

namespace fenvavik.iDesk.WiewInterfaces
{
	internal static class NamespaceMarker
	{
	}
}
