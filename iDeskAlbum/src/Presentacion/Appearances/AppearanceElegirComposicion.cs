/*
 * Holds four image file paths for the automatic and manual fill buttons, each in a plain and an
 * "_ro" variant. They are exposed as browsable, bindable properties in the "Boton" category and
 * edited with RelativeFileNameEditor. Every property reads and writes a static field, so the
 * values are shared by all instances.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Win.UltraWinToolbars;

using fenvavik.utils;
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Implements IAppearanceBase with property accessors only; nothing here checks or loads the
	/// paths.
	/// </summary>
	public class AppearanceElegirComposicion: IAppearanceBase
	{
		#region Propiedades
		/// <summary>
		/// Static: a value set through one instance is what every other instance returns. It stays
		/// null until assigned.
		/// </summary>
		private static string buttonImage_botonAutomatico;
		/// <summary>
		/// Imagen del boton rellenar album automaticamente
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		Description("Imagen del boton rellenar album automaticamente"),
		Category("Boton"),
		Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string	ButtonImage_botonAutomatico
		{
			get{return buttonImage_botonAutomatico;}
			set{buttonImage_botonAutomatico = value;}
		}

		/// <summary>
		/// Stored separately from its plain counterpart and never derived from it, so both must be
		/// set.
		/// </summary>
		private static string buttonImage_botonAutomatico_ro;
		/// <summary>
		/// Imagen del boton rellenar album automaticamente cuando el mouse está encima
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		Description("Imagen del boton rellenar album automaticamente cuando el mouse está encima"),
		Category("Boton"),
		Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string	ButtonImage_botonAutomatico_ro
		{
			get{return buttonImage_botonAutomatico_ro;}
			set{buttonImage_botonAutomatico_ro = value;}
		}

		/// <summary>
		/// Shares the same static storage pattern as the automatic button's paths.
		/// </summary>
		private static string buttonImage_botonManual;
		/// <summary>
		/// Imagen del boton rellenar album manualmente
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		Description("Imagen del boton rellenar album manualmente"),
		Category("Boton"),
		Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string	ButtonImage_botonManual
		{
			get{return buttonImage_botonManual;}
			set{buttonImage_botonManual = value;}
		}

		/// <summary>
		/// Like every field here, it starts null, and the getter returns it unchanged.
		/// </summary>
		private static string buttonImage_botonManual_ro;
		/// <summary>
		/// Imagen del boton rellenar album manualmente cuando el mouse está encima
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		Description("Imagen del boton rellenar album manualmente cuando el mouse está encima"),
		Category("Boton"),
		Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string	ButtonImage_botonManual_ro
		{
			get{return buttonImage_botonManual_ro;}
			set{buttonImage_botonManual_ro = value;}
		}
		#endregion
	}
}
