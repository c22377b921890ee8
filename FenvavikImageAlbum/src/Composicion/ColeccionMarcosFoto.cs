using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Marcos de foto de una composición, hoja a hoja.
	/// </summary>
	public sealed class ColeccionMarcosFoto : ReadOnlyCollection<MarcoFoto>
	{
		public ColeccionMarcosFoto(IList<MarcoFoto> marcos) : base(marcos)
		{
		}

		public int Cuenta
		{
			get { return Count; }
		}
	}
}
