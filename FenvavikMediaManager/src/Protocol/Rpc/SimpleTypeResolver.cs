/*
 * Created on 08-nov-2005
 */
using System;
using System.Reflection;
using System.Collections;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	public class SimpleTypeResolver : JsonTypeResolver
	{
		bool _includeAssemblyName;
		/// <summary>
		/// Keys are the assemblies to search when Type.GetType fails, and each value is the type
		/// first used to add that assembly. The table is created on the first AddProbeAssembly
		/// call.
		/// </summary>
		Hashtable probeAssemblies;
		
		public SimpleTypeResolver() : this(true) 
		{
		
		}
			
		public SimpleTypeResolver(bool includeAssemblyName)
		{
			_includeAssemblyName = includeAssemblyName;
		}
		
		public void AddProbeAssembly(Type assemblyType)
		{
			Assembly assemblyToAdd = Assembly.GetAssembly(assemblyType);
			
			if (probeAssemblies == null)
			{
				probeAssemblies = new Hashtable();
			}
			else 
			{
				// An assembly already present is skipped, so adding two types from one assembly
				// registers it once.
				if (probeAssemblies.ContainsKey(assemblyToAdd))
				{
					return; // We're done
				}
			}
			
			probeAssemblies.Add(assemblyToAdd, assemblyType);
		}
		
		public override Type ResolveType(string id)
		{
			// Without an assembly-qualified id, this searches only the calling assembly and
			// mscorlib. On failure, the probe assemblies are tried in Hashtable order and the
			// first match wins; null means nothing matched.
			Type type = Type.GetType(id);
			
			if (type == null && probeAssemblies != null)
			{
				foreach (Assembly currentAssembly in probeAssemblies.Keys)
				{
					type = currentAssembly.GetType(id, false);
					if(type != null)
						break;
				}
			}
			
			return type;
		}
		
		public bool IncludeAssemblyName {
			get {
				return _includeAssemblyName;
			}
			set {
				_includeAssemblyName = value;
			}
		}
		
		public override string ResolveTypeId (System.Type type)
		{
			if (type == null)
				throw new ArgumentNullException("type");
			
			// With the flag off, the id is only the full name, which ResolveType finds only
			// through those fallback assemblies.
			if (_includeAssemblyName == false)
				return type.FullName;
			else
				return type.AssemblyQualifiedName;
		}
	}
}
