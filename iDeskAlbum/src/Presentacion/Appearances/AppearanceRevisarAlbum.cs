/*
 * Declares an appearance type implementing IAppearanceBase, adding no members or state of its own.
 */
using Fenvavik;
using System.Xml.Serialization;
using fenvavik.utils;
using Fenvavik.Aplicacion.Presentacion;
using Infragistics.Win;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Descripción breve de AppearanceRevisarAlbum.
	/// </summary>
	public class AppearanceRevisarAlbum : fenvavik.ViewInterfaces.IAppearanceBase
	{
		/// <summary>
		/// Nothing to initialize, so creating an instance has no side effects.
		/// </summary>
		public AppearanceRevisarAlbum()
		{
		}
	}
}
