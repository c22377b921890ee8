/*
 * A task whose EfectuarTarea casts its argument to Params, so callers must pass one; it then loads
 * the configured spool file into the wrapped Modelo.
 */
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
namespace AplicacionFenvavik.Operacion
{
	public class TareaCargarArchivo : TareaBase
	{
		public sealed class Params
		{
			public Modelo modelo;
			public Params(Modelo modelo)
			{
				this.modelo	= modelo;
			}
		}
		public TareaCargarArchivo(Controlador controlador)
		:base(controlador)
		{}
		protected override void EfectuarTarea(object parametrosTarea)
		{
			Params parametros = (Params)parametrosTarea;
			parametros.modelo.CargarArchivoSpool();
		}
	}
}
