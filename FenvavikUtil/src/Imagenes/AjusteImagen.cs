using System;
using System.Collections;
using System.Drawing;
using Fenvavik.Util.Imagenes.Ajustes;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Lista de las operaciones de ajuste de una imagen.
	/// </summary>
	public class ListaOpAjusteImagen
	{
		protected readonly ArrayList operaciones = new ArrayList();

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
	/// automática de color, Perfectly Clear y ojos rojos.
	/// </summary>
	public class OpsAjusteImagen : ListaOpAjusteImagen
	{
		private readonly AjusteGrayScale grayScale = new AjusteGrayScale();
		private readonly AjusteSepiaScale sepiaScale = new AjusteSepiaScale();
		private readonly AjusteAutoColorLevel autoColorLevel = new AjusteAutoColorLevel(false);
		private readonly AjustePerfectlyClear perfectlyClear = new AjustePerfectlyClear(false);
		private readonly AjusteRedEyesIsys redEyesIsys = new AjusteRedEyesIsys(false);
		private readonly AjusteRedEyes redEyes = new AjusteRedEyes();
		private bool requierePluginIsys;
		private bool mejoraAutomaticaDesactivada;

		public OpsAjusteImagen()
		{
			operaciones.AddRange(new OpAjuste[] { grayScale, sepiaScale, autoColorLevel, perfectlyClear, redEyesIsys, redEyes });
		}

		public AjusteGrayScale AjusteGrayScale { get { return grayScale; } }
		public AjusteSepiaScale AjusteSepiaScale { get { return sepiaScale; } }
		public AjusteAutoColorLevel AjusteAutoColorLevel { get { return autoColorLevel; } }
		public AjustePerfectlyClear AjustePerfeclyClear { get { return perfectlyClear; } }
		public AjusteRedEyesIsys AjusteRedEyesIsys { get { return redEyesIsys; } }
		public AjusteRedEyes AjusteRedEyes { get { return redEyes; } }

		public bool TieneGrayScale { get { return grayScale.Valor; } set { grayScale.Valor = value; } }
		public bool TieneSepiaScale { get { return sepiaScale.Valor; } set { sepiaScale.Valor = value; } }
		public bool TieneAutoColorLevel { get { return autoColorLevel.Valor; } set { autoColorLevel.Valor = value; } }
		public bool TienePerfectlyClear { get { return perfectlyClear.Valor; } set { perfectlyClear.Valor = value; } }
		public bool TieneRedEyesIsys { get { return redEyesIsys.Valor; } set { redEyesIsys.Valor = value; } }

		/// <summary>
		/// Las operaciones se aplican con el plug-in ISYS.
		/// </summary>
		public bool RequierePluginIsys { get { return requierePluginIsys; } set { requierePluginIsys = value; } }

		/// <summary>
		/// El usuario ha quitado la mejora automática que se aplica al producir.
		/// </summary>
		public bool TieneMejoraAutomaticaDesactivada { get { return mejoraAutomaticaDesactivada; } set { mejoraAutomaticaDesactivada = value; } }

		public void QuitarRedEyes()
		{
			redEyes.Desactivar();
		}

		public void CopiarDe(OpsAjusteImagen otra)
		{
			TieneGrayScale = otra.TieneGrayScale;
			TieneSepiaScale = otra.TieneSepiaScale;
			TieneAutoColorLevel = otra.TieneAutoColorLevel;
			TienePerfectlyClear = otra.TienePerfectlyClear;
			TieneRedEyesIsys = otra.TieneRedEyesIsys;
			redEyes.Establecer(otra.redEyes.Marco, otra.redEyes.Regiones);
			requierePluginIsys = otra.requierePluginIsys;
			mejoraAutomaticaDesactivada = otra.mejoraAutomaticaDesactivada;
		}

		public void Restaurar()
		{
			foreach (OpAjuste op in operaciones)
				op.Desactivar();
			requierePluginIsys = false;
			mejoraAutomaticaDesactivada = false;
		}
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
