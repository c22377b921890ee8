/*
 * A task whose EfectuarTarea casts its argument to Params, so callers must pass one; it then
 * checks fonts and resources in the wrapped Modelo's loaded file.
 */
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;

namespace AplicacionFenvavik.Operacion
{
	public class TareaComprobar : TareaBase
	{
		public sealed class Params
		{
			public Modelo modelo;
			public Params(Modelo modelo)
			{
				this.modelo	= modelo;
			}
		}
		public TareaComprobar(Controlador controlador)
		:base(controlador)
		{}
	
		protected override void EfectuarTarea(object parametrosTarea)
		{
			Params parametros = (Params)parametrosTarea;
			parametros.modelo.ComprobarArchivo();
		}
	}
}
