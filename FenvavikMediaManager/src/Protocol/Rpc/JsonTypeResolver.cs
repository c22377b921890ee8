using System;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// Maps types to and from their identifiers.
	/// </summary>
	public abstract class JsonTypeResolver
	{
		/// <summary>
		/// Resolves a type from its identifier.
		/// </summary>
		public abstract Type ResolveType(string id);
		/// <summary>
		/// Resolves the identifier of a type.
		/// </summary>
		public abstract string ResolveTypeId(Type type);
	}
}
