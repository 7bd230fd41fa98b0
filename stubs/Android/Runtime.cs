// Stands in for the Android API (the host OS): the Xamarin runtime's resource ids, and the namespaces the module's usings name.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>Called by the generated Resource designer; there is no app resource table here, so nothing to update.</summary>
		public static void UpdateIdValues() { }
	}
}

namespace Android.Media
{
	internal static class Namespace { }
}

namespace Android.OS
{
	internal static class Namespace { }
}
