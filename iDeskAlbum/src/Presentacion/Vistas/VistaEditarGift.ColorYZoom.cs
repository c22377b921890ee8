namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// The gift editor's own members; the handlers it shares with the composition editor are in
	/// VistaEditarComposerBase.
	/// </summary>
	public partial class VistaEditarGift
	{
		protected override bool AdvancedColor
		{
			get { return this.modIDESK.DeskController.AdvancedColor; }
		}

		private void VistaEditarGift_SizeChanged(object sender, System.EventArgs e)
		{
			if (editorComposicion != null) {
				// Errors from zooming, for example while the control is still being laid out, are
				// ignored so that resizing never fails.
				try {
					editorComposicion.ZoomTodo();
				} catch {
				}
			}
		}
	}
}
