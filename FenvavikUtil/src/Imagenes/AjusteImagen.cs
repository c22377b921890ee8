using System;
using System.Collections;
using System.Drawing;
using Fenvavik.Util.Imagenes.Ajustes;

namespace Fenvavik.Util.Imagenes.Ajustes
{
	/// <summary>
	/// Lista de las operaciones de ajuste de una imagen.
	/// </summary>
	public class ListaOpAjusteImagen
	{
		protected readonly ArrayList operaciones = new ArrayList();
		private bool requierePluginIsys;
		private bool mejoraAutomaticaDesactivada;

		/// <summary>
		/// Las operaciones se aplican con el plug-in ISYS.
		/// </summary>
		public bool RequierePluginIsys { get { return requierePluginIsys; } set { requierePluginIsys = value; } }

		/// <summary>
		/// El usuario ha quitado la mejora automática que se aplica al producir.
		/// </summary>
		public bool TieneMejoraAutomaticaDesactivada { get { return mejoraAutomaticaDesactivada; } set { mejoraAutomaticaDesactivada = value; } }

		/// <summary>
		/// Indica si alguna operación del tipo dado está activa.
		/// </summary>
		public bool TieneAjusteActivo(TipoOpAjusteImagen tipo)
		{
			foreach (OpAjuste op in operaciones)
				if (op.Tipo == tipo && op.RequiereAplicar)
					return true;
			return false;
		}

		/// <summary>
		/// Indica si alguna operación cambia la imagen.
		/// </summary>
		public bool RequiereAplicar
		{
			get
			{
				foreach (OpAjuste op in operaciones)
					if (op.RequiereAplicar)
						return true;
				return false;
			}
		}
	}

	/// <summary>
	/// Las operaciones de ajuste de una imagen del álbum: escala de grises, sepia, mejora
	/// automática de color, Perfectly Clear, ojos rojos, y las de edición avanzada (contraste,
	/// densidad, flash, balance, saturación) una vez establecidas. Hay una de cada tipo.
	/// </summary>
	public class OpsAjusteImagen : ListaOpAjusteImagen
	{
		public OpsAjusteImagen()
		{
			Restaurar();
		}

		public AjusteGrayScale AjusteGrayScale { get { return (AjusteGrayScale)Buscar(TipoOpAjusteImagen.GrayScale); } }
		public AjusteSepiaScale AjusteSepiaScale { get { return (AjusteSepiaScale)Buscar(TipoOpAjusteImagen.SepiaScale); } }
		public AjusteAutoColorLevel AjusteAutoColorLevel { get { return (AjusteAutoColorLevel)Buscar(TipoOpAjusteImagen.AjusteAuto); } }
		public AjustePerfectlyClear AjustePerfeclyClear { get { return (AjustePerfectlyClear)Buscar(TipoOpAjusteImagen.PerfectColorNetServer); } }
		public AjusteRedEyesIsys AjusteRedEyesIsys { get { return (AjusteRedEyesIsys)Buscar(TipoOpAjusteImagen.RedEyesIsys); } }
		public AjusteRedEyes AjusteRedEyes { get { return (AjusteRedEyes)Buscar(TipoOpAjusteImagen.RedEyes); } }

		public bool TieneGrayScale { get { return AjusteGrayScale.Valor; } set { AjusteGrayScale.Valor = value; } }
		public bool TieneSepiaScale { get { return AjusteSepiaScale.Valor; } set { AjusteSepiaScale.Valor = value; } }
		public bool TieneAutoColorLevel { get { return AjusteAutoColorLevel.Valor; } set { AjusteAutoColorLevel.Valor = value; } }
		public bool TienePerfectlyClear { get { return AjustePerfeclyClear.Valor; } set { AjustePerfeclyClear.Valor = value; } }
		public bool TieneRedEyesIsys { get { return AjusteRedEyesIsys.Valor; } set { AjusteRedEyesIsys.Valor = value; } }

		/// <summary>
		/// Las operaciones de edición avanzada, null mientras no se han establecido.
		/// </summary>
		public AjusteContraste AjusteContraste { get { return (AjusteContraste)Buscar(TipoOpAjusteImagen.Contraste); } }
		public AjusteDensidad AjusteDensidad { get { return (AjusteDensidad)Buscar(TipoOpAjusteImagen.Densidad); } }
		public AjusteFlash AjusteFlash { get { return (AjusteFlash)Buscar(TipoOpAjusteImagen.Flash); } }
		public AjusteBalance AjusteBalance { get { return (AjusteBalance)Buscar(TipoOpAjusteImagen.Balance); } }
		public AjusteSaturacion AjusteSaturacion { get { return (AjusteSaturacion)Buscar(TipoOpAjusteImagen.Saturacion); } }

		public bool TieneContraste { get { return AjusteContraste != null; } }
		public bool TieneDensidad { get { return AjusteDensidad != null; } }
		public bool TieneFlash { get { return AjusteFlash != null; } }
		public bool TieneBalance { get { return AjusteBalance != null; } }
		public bool TieneSaturacion { get { return AjusteSaturacion != null; } }

		/// <summary>
		/// Pone la operación en lugar de la de su tipo.
		/// </summary>
		public void EstablecerOp(OpAjuste op)
		{
			OpAjuste actual = Buscar(op.Tipo);
			if (actual != null)
				operaciones[operaciones.IndexOf(actual)] = op;
			else
				operaciones.Add(op);
		}

		public void QuitarRedEyes()
		{
			AjusteRedEyes.Desactivar();
		}

		public void CopiarDe(OpsAjusteImagen otra)
		{
			operaciones.Clear();
			foreach (OpAjuste op in otra.operaciones)
				operaciones.Add(op.Duplicar());
			RequierePluginIsys = otra.RequierePluginIsys;
			TieneMejoraAutomaticaDesactivada = otra.TieneMejoraAutomaticaDesactivada;
		}

		/// <summary>
		/// Sin operaciones activas.
		/// </summary>
		public void Restaurar()
		{
			operaciones.Clear();
			operaciones.AddRange(new OpAjuste[] { new AjusteGrayScale(), new AjusteSepiaScale(), new AjusteAutoColorLevel(false),
				new AjustePerfectlyClear(false), new AjusteRedEyesIsys(false), new AjusteRedEyes() });
			RequierePluginIsys = false;
			TieneMejoraAutomaticaDesactivada = false;
		}

		private OpAjuste Buscar(TipoOpAjusteImagen tipo)
		{
			foreach (OpAjuste op in operaciones)
				if (op.Tipo == tipo)
					return op;
			return null;
		}
	}

}

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Las operaciones de un paso de edición avanzada, que AjusteImagen.AplicarAjustes pone en
	/// la imagen.
	/// </summary>
	public class ParametrosAjusteImagen
	{
		private readonly OpsAjusteImagen operaciones = new OpsAjusteImagen();
		private readonly ArrayList establecidas = new ArrayList();

		public OpsAjusteImagen Operaciones { get { return operaciones; } }

		public void EstablecerOp(OpAjuste op)
		{
			operaciones.EstablecerOp(op);
			establecidas.Add(op);
		}

		internal ICollection Establecidas { get { return establecidas; } }
	}

	/// <summary>
	/// Cómo se proyecta una imagen en su marco: escala (en %, sobre la que rellena el marco),
	/// ángulo, opacidad, desplazamiento y operaciones de ajuste.
	/// </summary>
	public class AjusteImagen
	{
		private float escala;
		private float angulo;
		private float opacidad;
		private SizeF desplazamiento;
		private readonly OpsAjusteImagen operaciones = new OpsAjusteImagen();

		public AjusteImagen()
		{
			Restaurar();
		}

		public AjusteImagen(AjusteImagen otro)
		{
			CopiarDe(otro);
		}

		/// <summary>
		/// Escala en %, 100 rellena el marco.
		/// </summary>
		public float Escala { get { return escala; } set { escala = value; } }
		/// <summary>
		/// Ángulo en grados.
		/// </summary>
		public float Angulo { get { return angulo; } set { angulo = value; } }
		/// <summary>
		/// Opacidad en %, 100 opaca.
		/// </summary>
		public float Opacidad { get { return opacidad; } set { opacidad = value; } }
		public SizeF Desplazamiento { get { return desplazamiento; } set { desplazamiento = value; } }
		public OpsAjusteImagen Operaciones { get { return operaciones; } }

		public bool TieneGrayScale { get { return operaciones.TieneGrayScale; } set { operaciones.TieneGrayScale = value; } }
		public bool TieneSepiaScale { get { return operaciones.TieneSepiaScale; } set { operaciones.TieneSepiaScale = value; } }

		/// <summary>
		/// Sin cambios: la imagen rellena el marco tal cual.
		/// </summary>
		public bool EsNeutro
		{
			get { return escala == 100f && angulo == 0f && opacidad == 100f && desplazamiento.IsEmpty && !operaciones.RequiereAplicar; }
		}

		/// <summary>
		/// La imagen se puede proyectar tal cual con transformaciones (sin operaciones sobre
		/// sus píxeles).
		/// </summary>
		public bool EsVectorial
		{
			get { return !operaciones.RequiereAplicar; }
		}

		/// <summary>
		/// Parte del área de relleno que queda a la vista con la escala: a 200 % la mitad
		/// central de cada lado.
		/// </summary>
		public RectangleF ObtenerArea(RectangleF areaRelleno)
		{
			float factor = escala > 0 ? 100f / escala : 1f;
			SizeF tamaño = new SizeF(areaRelleno.Width * factor, areaRelleno.Height * factor);
			return new RectangleF(areaRelleno.X + (areaRelleno.Width - tamaño.Width) / 2f,
				areaRelleno.Y + (areaRelleno.Height - tamaño.Height) / 2f, tamaño.Width, tamaño.Height);
		}

		/// <summary>
		/// Pone las operaciones establecidas en los parámetros (cada una en lugar de la de su
		/// tipo) y su uso del plug-in ISYS.
		/// </summary>
		public void AplicarAjustes(ParametrosAjusteImagen parametros)
		{
			foreach (OpAjuste op in parametros.Establecidas)
				operaciones.EstablecerOp(op.Duplicar());
			operaciones.RequierePluginIsys = parametros.Operaciones.RequierePluginIsys;
		}

		public AjusteImagen Duplicar()
		{
			return new AjusteImagen(this);
		}

		public void CopiarDe(AjusteImagen otro)
		{
			if (otro == null)
				throw new ArgumentNullException("otro");
			escala = otro.escala;
			angulo = otro.angulo;
			opacidad = otro.opacidad;
			desplazamiento = otro.desplazamiento;
			operaciones.CopiarDe(otro.operaciones);
		}

		/// <summary>
		/// Vuelve al ajuste neutro.
		/// </summary>
		public void Restaurar()
		{
			escala = 100f;
			angulo = 0f;
			opacidad = 100f;
			desplazamiento = SizeF.Empty;
			operaciones.Restaurar();
		}

		/// <summary>
		/// El ángulo llevado a [0, 360): -90 da 270 y 450 da 90.
		/// </summary>
		public static float NormalizarAngulo(float angulo)
		{
			angulo %= 360f;
			return angulo < 0 ? angulo + 360f : angulo;
		}
	}
}
