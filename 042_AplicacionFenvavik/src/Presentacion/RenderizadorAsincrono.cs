namespace AplicacionFenvavik.Presentacion
{
	/// <summary>
	/// Handler signature for events that carry RenderizadorAsincronoEventArgs.
	/// </summary>
	public delegate void RenderizadorAsincronoEventHandler(object sender, RenderizadorAsincronoEventArgs e);
}
