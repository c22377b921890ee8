using System.Drawing;

namespace iDeskAlbum.Presentacion
{
	/// <summary>
	/// Colour of the selection and size and spacing of the thumbnails in the editors' lists
	/// (photos, sheets, designs, backgrounds, cliparts and masks).
	/// </summary>
	public sealed class EstiloPresentacion
	{
		private EstiloPresentacion()
		{
		}

		/// <summary>
		/// The same colour as the selected cell of the family and product tiles.
		/// </summary>
		public static Color ColorSeleccionListas = Color.FromArgb(77, 95, 105);

		public static Size TamañoMiniaturaImagenes = new Size(96, 96);
		public static Size TamañoMiniaturaHojas = new Size(128, 96);
		public static Size TamañoMiniaturaDiseños = new Size(96, 72);
		public static Size TamañoMiniaturaFondos = new Size(72, 72);
		public static Size TamañoMiniaturaCliparts = new Size(64, 64);
		public static Size TamañoMiniaturaMascaras = new Size(64, 64);

		public static Size MiniaturasSpacingImagenes = new Size(8, 8);
		public static Size MiniaturasSpacingHojas = new Size(8, 8);
		public static Size MiniaturasSpacingDiseños = new Size(6, 6);
		public static Size MiniaturasSpacingFondos = new Size(6, 6);
		public static Size MiniaturasSpacingCliparts = new Size(6, 6);
		public static Size MiniaturasSpacingMascaras = new Size(6, 6);
	}
}
