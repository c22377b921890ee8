/*
 * Lets the user pick the starting month of a calendar on a twelve-month grid and, on Continue,
 * logs that month and defers automatic composition. Each showing clears the chosen month and draws
 * the current year. Choosing a month or changing year redraws the grid through MostrarAño, which
 * disables past months of the current year, blocks paging to earlier years and marks the stored
 * choice. Back returns to variant choice when the composition has variants, otherwise it cancels
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDeskAlbum.Controles.RollingCalendars;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// First month of a calendar: months from the current one on can be chosen, this year or the
	/// following ones; Continue composes the calendar automatically.
	/// </summary>
	public class VistaElegirFechas : Vista
	{
		private Appearances.AppearanceElegirFechas appearance;
		private Calendar calendario;
		private int añoSeleccionado;
		private int mesSeleccionado;

		public VistaElegirFechas()
		{
			InitializeComponent();
		}

		public DateTime FechaInicio
		{
			// Only valid after a month is chosen: with mesSeleccionado at 0 the DateTime
			// constructor throws, which is why RIGHT_BUTTON checks ExisteFechaSeleccionada first.
			get { return new DateTime(añoSeleccionado, mesSeleccionado, 1); }
		}

		public bool ExisteFechaSeleccionada
		{
			get { return mesSeleccionado > 0; }
		}

		protected override void AlEstablecerFormulario()
		{
			PrepararSkin();
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
			Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight())[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);
			calendario.ONSelectMonth += new OnSelectMonth(calendario_SeleccionarMes);
			calendario.ONChangeYear += new OnChangeYear(calendario_CambiarAño);
		}

		public override void LoadAppearance()
		{
			base.LoadAppearance();
			string appearancePath = System.IO.Path.Combine(GetAppearenceBasePath(), GetDeskAppearance().AppearanceElegirFechasPath);
			// Without the file, or if loading fails, the view keeps its default look.
			if (!System.IO.File.Exists(appearancePath))
				return;
			try
			{
				appearance = (Appearances.AppearanceElegirFechas)ConfigManager.Load(appearancePath, typeof(Appearances.AppearanceElegirFechas));
				MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch { }
		}

		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			calendario.Inicializar();
			// Reset before drawing so no month shows as Selected and Continue is ignored until the
			// user picks one. añoSeleccionado keeps its old value but cannot match while the month
			// is 0.
			mesSeleccionado = 0;
			MostrarAño(DateTime.Today.Year);
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = true;
			ObtenerFormulario().ShowRightButton = true;
			ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
			ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonContinuar;
		}

		/// <summary>
		/// Months already past in the current year cannot be chosen; earlier years cannot be shown.
		/// </summary>
		private void MostrarAño(int año)
		{
			DateTime hoy = DateTime.Today;
			calendario.Year = año;
			// The previous-year arrow is enabled only after the current year: viewing next year
			// enables it, viewing this year does not.
			calendario.PreviousYearEnabled = año > hoy.Year;
			calendario.NextYearEnabled = true;
			for (int mes = 1; mes <= 12; mes++)
			{
				Calendar.State estado = Calendar.State.Enable;
				// Disabled is tested first, so a past month can never show as Selected. If today
				// is in month 5, months 1 to 4 of this year are disabled.
				if (año == hoy.Year && mes < hoy.Month)
					estado = Calendar.State.Disable;
				else if (año == añoSeleccionado && mes == mesSeleccionado)
					estado = Calendar.State.Selected;
				// Sets the Calendar properties Month1 to Month12 by name through reflection.
				typeof(Calendar).GetProperty("Month" + mes).SetValue(calendario, estado, null);
			}
		}

		private void calendario_SeleccionarMes(int año, int mes)
		{
			añoSeleccionado = año;
			mesSeleccionado = mes;
			// Redrawing moves the Selected mark from any earlier choice to the new month.
			MostrarAño(año);
		}

		private void calendario_CambiarAño(int año)
		{
			MostrarAño(año);
		}

		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			if (!ObtenerComposicion().SelectorVariantes.EsVacio)
				Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
			else
				ObtenerControlador().CancelarVariantes();
		}

		private void RIGHT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible || !ExisteFechaSeleccionada)
				return;
			Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.Presentacion, "Calendar starts [{0:yyyy-MM}]", FechaInicio);
			Comandos.DiferirComando(IdComando.COMPONER_AUTOMATICO);
		}

		private void InitializeComponent()
		{
			calendario = new Calendar();
			SuspendLayout();
			calendario.Name = "calendario";
			calendario.Anchor = AnchorStyles.None;
			calendario.Location = new Point(212, 120);
			BackColor = Color.White;
			Controls.Add(calendario);
			Name = "VistaElegirFechas";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
