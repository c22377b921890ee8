namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>Condición que una capa cumple o no.</summary>
	public delegate bool PredicadoCapa(Capa capa);

	/// <summary>Condición que una figura cumple o no.</summary>
	public delegate bool PredicadoFigura(Figura figura);
}
