namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Las operaciones de ajuste de una foto (las de OpsAjusteImagen) tal como se guardan en su
	/// ficha; el nombre es lo que lleva el XML.
	/// </summary>
	public enum InfoPictureOp
	{
		None,
		GrayScale,
		SepiaScale,
		AutoColorLevel,
		PerfectlyClear,
		RedEyesIsys,
		RedEyes,
		Contrast,
		Density,
		Flash,
		Balance,
		Saturation
	}
}
