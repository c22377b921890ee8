// Stand-in for the Infragistics library, written from our callers: the element under the mouse, which tells the
// grid cell it shows.
using System;

namespace Infragistics.Win
{
	public class UIElement
	{
		readonly Func<object> context;
		internal UIElement(Func<object> context) { this.context = context; }

		/// <summary>The element the mouse entered last.</summary>
		public UIElement LastElementEntered { get { return context() == null ? null : this; } }

		/// <summary>The object of that type the element shows, or null.</summary>
		public object GetContext(Type type)
		{
			object o = context();
			return o != null && type.IsInstanceOfType(o) ? o : null;
		}
	}
}
