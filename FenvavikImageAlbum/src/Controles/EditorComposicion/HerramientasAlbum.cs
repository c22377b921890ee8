using Fenvavik.ImageAlbum.Herramientas;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Claves de las herramientas que se activan en el editor de composición.
	/// </summary>
	public sealed class HerramientasAlbum
	{
		/// <summary>Arrastra la hoja por el área visible.</summary>
		public static readonly string Arrastre = HerramientaArrastre.ClaveHerramienta;

		/// <summary>Selecciona y mueve los marcos de la hoja.</summary>
		public static readonly string SelectorEditable = HerramientaSelector.ClaveHerramienta;

		private HerramientasAlbum()
		{
		}
	}
}
