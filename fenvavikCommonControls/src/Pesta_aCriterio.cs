using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Pestaña with the criteria of a shop search: country, area (postal code), town and shop,
	/// each chosen in its combo, and the search button. The button beside a combo empties it and
	/// raises its ...Clear event, so that the combos below it are emptied too.
	/// </summary>
	public class PestañaCriterio : PestañaBase
	{
		public Label lblCountry, lblZipCode, lblCity, lblPickPoint;
		public UltraComboEditor cmbCountry, provincia, municipio, pickPoints;
		public Button cmdSearch;

		public event EventHandler CountryClear;
		public event EventHandler ProvinciaClear;
		public event EventHandler MunicipioClear;

		public PestañaCriterio()
		{
			lblCountry = NewLabel(12, 32);
			cmbCountry = NewCombo(132, 30);
			NewClearButton(cmbCountry, 336, 30, delegate { if (CountryClear != null) CountryClear(this, EventArgs.Empty); });
			lblZipCode = NewLabel(380, 32);
			provincia = NewCombo(500, 30);
			NewClearButton(provincia, 704, 30, delegate { if (ProvinciaClear != null) ProvinciaClear(this, EventArgs.Empty); });
			lblCity = NewLabel(12, 64);
			municipio = NewCombo(132, 62);
			NewClearButton(municipio, 336, 62, delegate { if (MunicipioClear != null) MunicipioClear(this, EventArgs.Empty); });
			lblPickPoint = NewLabel(380, 64);
			pickPoints = NewCombo(500, 62);
			cmdSearch = new Button();
			cmdSearch.SetBounds(700, 96, 140, 26);
			cmdSearch.BackColor = SystemColors.Control;
			Controls.Add(cmdSearch);
			Size = new Size(864, 136);
		}

		private Label NewLabel(int x, int y)
		{
			Label label = new Label();
			label.SetBounds(x, y, 116, 20);
			label.BackColor = Color.Transparent;
			label.ForeColor = Color.White;
			Controls.Add(label);
			return label;
		}

		private UltraComboEditor NewCombo(int x, int y)
		{
			UltraComboEditor combo = new UltraComboEditor();
			combo.SetBounds(x, y, 200, 22);
			// a criterion is chosen or typed: the search looks for it within the column
			combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			Controls.Add(combo);
			return combo;
		}

		private void NewClearButton(UltraComboEditor combo, int x, int y, EventHandler cleared)
		{
			Button clear = new Button();
			clear.SetBounds(x, y, 24, 22);
			clear.Text = "X";
			clear.BackColor = SystemColors.Control;
			clear.Click += delegate
			{
				combo.SelectedItem = null;
				combo.Text = "";
				cleared(this, EventArgs.Empty);
			};
			Controls.Add(clear);
		}
	}
}
