/*
 * Builds the palette as a grid of flat buttons: a fixed clear swatch first, then one button per
 * colour. Each button's Tag holds its colour, or null for the clear swatch, and the shared click
 * handler reads it to set colorSeleccionado and raise the matching event. MostrarColores rebuilds
 * the whole grid, so CargarConfiguracion replaces the basic colours rather than adding to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;

namespace iDeskAlbum.Controles.PaletaColor
{
	/// <summary>
	/// Colour palette of the editors: a swatch chooses a colour (ColorSeleccionado, then
	/// AlSeleccionarColor); the white swatch with a cross clears the background (AlBorrarFondo).
	/// The colours are those of the backgrounds configuration (CargarConfiguracion); until it is
	/// loaded the palette shows a basic set.
	/// </summary>
	public class CtrlPaletaColor : UserControl
	{
		/// <summary>
		/// Twenty-five colours; with the clear swatch that makes 26 buttons, which fill five rows
		/// of five plus one more button.
		/// </summary>
		private static readonly Color[] coloresBasicos = new Color[] {
			Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White,
			Color.DarkRed, Color.Red, Color.Orange, Color.Gold, Color.Yellow,
			Color.DarkGreen, Color.Green, Color.LimeGreen, Color.Teal, Color.Turquoise,
			Color.Navy, Color.Blue, Color.DodgerBlue, Color.Purple, Color.Violet,
			Color.SaddleBrown, Color.Peru, Color.Tan, Color.Pink, Color.Beige };

		private const int Lado = 22;
		private const int Columnas = 5;

		private Color colorSeleccionado = Color.White;

		public event EventHandler AlSeleccionarColor;
		public event EventHandler AlBorrarFondo;

		public CtrlPaletaColor()
		{
			BackColor = Color.White;
			MostrarColores(coloresBasicos);
		}

		public Color ColorSeleccionado
		{
			get { return colorSeleccionado; }
			// Only stores the value: no swatch is highlighted and no event is raised.
			set { colorSeleccionado = value; }
		}

		public void CargarConfiguracion(BackgroundMenuFile menuFile)
		{
			// A missing or empty colour list leaves the swatches already shown.
			if (menuFile == null || menuFile.Colores == null || menuFile.Colores.Length < 1)
				return;
			MostrarColores(menuFile.Colores);
		}

		private void MostrarColores(Color[] colores)
		{
			SuspendLayout();
			Controls.Clear();
			AgregarMuestra(0, Color.White, true);
			for (int i = 0; i < colores.Length; i++)
				AgregarMuestra(i + 1, colores[i], false);
			ResumeLayout(false);
		}

		private void AgregarMuestra(int posicion, Color color, bool borrarFondo)
		{
			Button muestra = new Button();
			muestra.FlatStyle = FlatStyle.Flat;
			muestra.BackColor = color;
			muestra.Size = new Size(Lado, Lado);
			// Cells are Lado plus 2 px apart, with a 2 px margin. Position 7 lies in column 7 % 5
			// = 2 and row 7 / 5 = 1, at (2 + 2 * 24, 2 + 1 * 24) = (50, 26).
			muestra.Location = new Point(2 + (posicion % Columnas) * (Lado + 2), 2 + (posicion / Columnas) * (Lado + 2));
			muestra.Tag = borrarFondo ? null : (object)color;
			if (borrarFondo)
				muestra.Text = "X";
			muestra.Click += new EventHandler(muestra_Click);
			Controls.Add(muestra);
		}

		private void muestra_Click(object sender, EventArgs e)
		{
			object tag = ((Control)sender).Tag;
			// A null Tag marks the clear swatch.
			if (tag == null)
			{
				colorSeleccionado = Color.White;
				if (AlBorrarFondo != null)
					AlBorrarFondo(this, EventArgs.Empty);
				return;
			}
			colorSeleccionado = (Color)tag;
			if (AlSeleccionarColor != null)
				AlSeleccionarColor(this, EventArgs.Empty);
		}
	}
}
