namespace AplicacionFenvavik.Presentacion
{	
	/// <summary>
	/// Handler signature for events that carry ListaHojasPreflightEventArgs.
	/// </summary>
	public delegate void ListaHojasPreflightEventHandler(object sender, ListaHojasPreflightEventArgs e);
}
