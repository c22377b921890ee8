/*
 * Created on 08-nov-2005
 */

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// Holds JSON output options and the type resolver. The defaults are no indentation, no tabs
	/// and quoted names.
	/// </summary>
	public sealed class JsonSettings
	{
		JsonTypeResolver _typeResolver;
		bool _indented;
		bool _useTabs;
		bool _quoteNames;

		public JsonSettings()
		{
			// The default resolver is a SimpleTypeResolver built with true, so type ids include
			// assembly names.
			_typeResolver = new SimpleTypeResolver(true);
			_indented = false;
			_useTabs = false;
			_quoteNames = true;
		}
		
		public JsonSettings(JsonTypeResolver typeResolver)
		{
			_typeResolver = typeResolver;
			_indented = false;
			_useTabs = false;
			_quoteNames = true;
		}
		
		/// <summary>
		/// The copy holds the same resolver object as the original, so changes to that object
		/// affect both; only the three flags are independent.
		/// </summary>
		public JsonSettings Clone()
		{
			JsonSettings dest = new JsonSettings(_typeResolver);
			
			dest._indented = _indented;
			dest._useTabs = _useTabs;
			dest._quoteNames = _quoteNames;
			
			
			return dest;
		}
		
		public JsonTypeResolver TypeResolver {
			get { return _typeResolver; }
			set { _typeResolver = value; }
		}
		
		public bool Indented {
			get { return _indented; }
			set { _indented = value; }
		}
		
		
		public bool UseTabs {
			get { return _useTabs; }
			set { _useTabs = value; }
		}
		
		public bool QuoteNames {
			get { return _quoteNames; }
			set { _quoteNames = value; }
		}
	}
}
