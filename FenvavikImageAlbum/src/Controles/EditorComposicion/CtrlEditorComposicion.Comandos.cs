/*
 * Runs the composition editor's named commands on the selected figures of the current sheet, with
 * undo and redo. ProcesarComando checks EsComandoHabilitado, then either handles an edit command
 * itself or gets a per-figure change from ObtenerCambio. Every recorded change goes through
 * Modificar, which opens an ActividadEditor on the sheet, runs the change and closes it. The
 * actividades list and the hechas index are the shared undo state: undo steps hechas back, redo
 * steps it forward, and closing a new activity drops whatever had been undone. Drops from the
 * material lists also end in Modificar.
 */
using System;
using System.Collections;
using System.Drawing;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Comandos;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Comandos del editor de composición y su deshacer: cada cambio de la hoja es una actividad
	/// que guarda el diseño de antes y el de después.
	/// </summary>
	public partial class CtrlEditorComposicion
	{
		/// <summary>
		/// Once a 51st activity is closed the oldest is dropped, so at most 50 steps can be undone.
		/// </summary>
		private const int MaximoActividades = 50;

		private readonly ArrayList actividades = new ArrayList();
		/// <summary>Actividades hechas (las siguientes de la lista están deshechas).</summary>
		private int hechas;
		/// <summary>
		/// Set by ComenzarActividad and cleared by FinalizarActividad; while it is null,
		/// FinalizarActividad does nothing.
		/// </summary>
		private ActividadEditor actividadAbierta;
		/// <summary>Marco cuyo texto se está escribiendo: sus cambios siguen en la última actividad.</summary>
		private MarcoTexto marcoTextoEscrito;

		#region Comandos

		public bool EsComandoHabilitado(object comando)
		{
			string descripcion;
			return EsComandoHabilitado(comando, out descripcion);
		}

		/// <summary>Si el comando se puede efectuar; para deshacer y rehacer, la descripción de lo que se desharía o reharía.</summary>
		public bool EsComandoHabilitado(object comando, out string descripcion)
		{
			descripcion = string.Empty;
			if (hoja == null || comando == null)
			{
				return false;
			}
			string nombre = comando.ToString();
			switch (nombre)
			{
				case "EDITAR_DESHACER":
					// Entries before hechas are done, and the one at hechas-1 is the next to undo.
					// Entries from hechas on are undone, and the one at hechas is the next to
					// redo.
					if (hechas == 0 || !((IActividad)actividades[hechas - 1]).PuedeDeshacerse) return false;
					descripcion = ((IActividad)actividades[hechas - 1]).Descripcion;
					return true;
				case "EDITAR_REHACER":
					if (hechas == actividades.Count || !((IActividad)actividades[hechas]).PuedeRehacerse) return false;
					descripcion = ((IActividad)actividades[hechas]).Descripcion;
					return true;
				case "EDITAR_COPIAR":
					return seleccion.Count > 0;
				case "EDITAR_CORTAR":
				case "EDITAR_ELIMINAR":
					return seleccion.Count > 0 && PuedeEditarDiseño;
				case "EDITAR_PEGAR":
					return GestorPortapapeles.ExisteContenido && PuedeEditarDiseño;
				case "SELECCIONAR_TODO":
					return ObtenerFigurasSeleccionables().Length > 0;
			}
			// Photo commands are checked before ObtenerCambio and need no design-edit permission:
			// they are enabled as soon as any selected frame holds an image.
			if (EsComandoFoto(nombre))
			{
				foreach (Figura figura in seleccion)
				{
					MarcoConImagen marco = figura as MarcoConImagen;
					if (marco != null && marco.TieneImagen) return true;
				}
				return false;
			}
			if (ObtenerCambio(nombre) == null)
			{
				return false;
			}
			// Any other known change needs edit permission and a selection. The IGUALAR commands
			// need at least two figures, since the first selected figure supplies the size to
			// copy.
			return PuedeEditarDiseño && seleccion.Count > (nombre.StartsWith("IGUALAR", StringComparison.Ordinal) ? 1 : 0);
		}

		/// <summary>Efectúa el comando (un IdComando o ComandosAlbum, por su nombre) si está habilitado.</summary>
		public bool ProcesarComando(object comando, params object[] parametros)
		{
			if (!EsComandoHabilitado(comando))
			{
				return false;
			}
			// The branch is chosen by the command's ToString, so any command object that yields
			// the same name behaves the same.
			string nombre = comando.ToString();
			switch (nombre)
			{
				// Undo decrements hechas before undoing that entry; redo redoes the entry at
				// hechas before incrementing. Both clear marcoTextoEscrito so that the next typing
				// opens a new activity.
				case "EDITAR_DESHACER":
					((IActividad)actividades[--hechas]).Deshacer();
					marcoTextoEscrito = null;
					NotificarDiseño();
					return true;
				case "EDITAR_REHACER":
					((IActividad)actividades[hechas++]).Rehacer();
					marcoTextoEscrito = null;
					NotificarDiseño();
					return true;
				case "EDITAR_COPIAR":
					Copiar();
					return true;
				case "EDITAR_CORTAR":
					// Cut copies before removing, because Copiar looks up each figure's layer and
					// that lookup finds nothing once the figure is gone.
					Copiar();
					Modificar(nombre, EliminarSeleccion);
					return true;
				case "EDITAR_ELIMINAR":
					Modificar(nombre, EliminarSeleccion);
					return true;
				case "EDITAR_PEGAR":
					Modificar(nombre, Pegar);
					return true;
				case "SELECCIONAR_TODO":
					EstablecerSeleccion(ObtenerFigurasSeleccionables(), false);
					return true;
			}
			// The change is built before the activity opens. The alignment reference and the size
			// to match are therefore taken once from the selection as it stands and do not shift
			// as figures move. The loop runs over a copy of the selection.
			Action<Figura> cambio = ObtenerCambio(nombre);
			Modificar(nombre, delegate
			{
				foreach (Figura figura in seleccion.ToArray())
				{
					cambio(figura);
				}
			});
			return true;
		}

		private static bool EsComandoFoto(string nombre)
		{
			return nombre.StartsWith("ZOOM_", StringComparison.Ordinal) || nombre.StartsWith("MOVER_", StringComparison.Ordinal)
				|| nombre.StartsWith("OPACIDAD_", StringComparison.Ordinal) || nombre == "ROTAR_I" || nombre == "ROTAR_D"
				|| nombre == "SEPIA" || nombre == "GRAYSCALE" || nombre == "QUITAR_EFECTOS" || nombre == ComandosAlbum.QUITAR_FOTO.ToString();
		}

		/// <summary>Cambio que el comando hace a cada figura seleccionada; null si el editor no lo conoce.</summary>
		private Action<Figura> ObtenerCambio(string nombre)
		{
			// Reference for the ALINEAR commands is the whole sheet with one selected figure, and
			// the union of the selected boxes with more. Boxes (10,10,20,20) and (50,30,10,10)
			// give (10,10,50,30), so ALINEAR_E moves both right edges to 60.
			SizeF tamañoHoja = hoja.ObtenerDiseño().Tamaño;
			// Referencia de las alineaciones: lo que ocupa la selección, o la hoja con una sola figura.
			RectangleF referencia = new RectangleF(PointF.Empty, tamañoHoja);
			if (seleccion.Count > 1)
			{
				referencia = ((Figura)seleccion[0]).Caja;
				foreach (Figura figura in seleccion)
				{
					referencia = RectangleF.Union(referencia, figura.Caja);
				}
			}
			// Size copied by the IGUALAR commands: that of the first figure in the selection.
			SizeF igual = (seleccion.Count == 0) ? SizeF.Empty : ((Figura)seleccion[0]).Caja.Size;
			int numero;
			// Numbered commands are parsed from the text after the prefix. BORDES_4 gives a border
			// of 4 x 0.5 = 2 in the figure's current border colour, and OPACIDAD_50 sets opacity
			// 50. A suffix that is not a number falls through to the switch.
			if (nombre.StartsWith("BORDES_", StringComparison.Ordinal) && int.TryParse(nombre.Substring(7), out numero))
			{
				return delegate(Figura f) { PonerBorde(f, f.Estilo.ColorBorde, numero * 0.5f); };
			}
			if (nombre.StartsWith("OPACIDAD_", StringComparison.Ordinal) && int.TryParse(nombre.Substring(9), out numero))
			{
				return CambioFoto(delegate(AjusteImagen a) { a.Opacidad = numero; });
			}
			// Photo changes go through CambioFoto, so frames without an image are left alone.
			// ZOOM_MENOS divides by 1.1 but not below 10, so 100 becomes about 90.9. MOVER shifts
			// the photo by 2 units. SEPIA and GRAYSCALE each toggle their own effect and turn the
			// other one off.
			switch (nombre)
			{
				// La foto dentro de su marco
				case "ZOOM_MAS": return CambioFoto(delegate(AjusteImagen a) { a.Escala *= 1.1f; });
				case "ZOOM_MENOS": return CambioFoto(delegate(AjusteImagen a) { a.Escala = Math.Max(10f, a.Escala / 1.1f); });
				case "ZOOM_TODO": return CambioFoto(delegate(AjusteImagen a) { a.Escala = 100f; a.Desplazamiento = SizeF.Empty; });
				case "ZOOM_ENCAJAR": return delegate(Figura f) { EncajarFoto(f as MarcoConImagen); };
				case "MOVER_O": return CambioFoto(delegate(AjusteImagen a) { a.Desplazamiento += new SizeF(-2f, 0f); });
				case "MOVER_E": return CambioFoto(delegate(AjusteImagen a) { a.Desplazamiento += new SizeF(2f, 0f); });
				case "MOVER_N": return CambioFoto(delegate(AjusteImagen a) { a.Desplazamiento += new SizeF(0f, -2f); });
				case "MOVER_S": return CambioFoto(delegate(AjusteImagen a) { a.Desplazamiento += new SizeF(0f, 2f); });
				case "ROTAR_I": return CambioFoto(delegate(AjusteImagen a) { a.Angulo = Normalizar(a.Angulo - 90f); });
				case "ROTAR_D": return CambioFoto(delegate(AjusteImagen a) { a.Angulo = Normalizar(a.Angulo + 90f); });
				case "SEPIA": return CambioFoto(delegate(AjusteImagen a) { a.TieneSepiaScale = !a.TieneSepiaScale; a.TieneGrayScale = false; });
				case "GRAYSCALE": return CambioFoto(delegate(AjusteImagen a) { a.TieneGrayScale = !a.TieneGrayScale; a.TieneSepiaScale = false; });
				case "QUITAR_EFECTOS": return CambioFoto(delegate(AjusteImagen a) { a.TieneGrayScale = false; a.TieneSepiaScale = false; });
				case "QUITAR_FOTO": return delegate(Figura f) { MarcoConImagen m = f as MarcoConImagen; if (m != null) m.QuitarImagen(); };
				// El marco en la hoja
				case "ALINEAR_N": return delegate(Figura f) { Mover(f, 0f, referencia.Top - f.Caja.Top); };
				case "ALINEAR_S": return delegate(Figura f) { Mover(f, 0f, referencia.Bottom - f.Caja.Bottom); };
				case "ALINEAR_O": return delegate(Figura f) { Mover(f, referencia.Left - f.Caja.Left, 0f); };
				case "ALINEAR_E": return delegate(Figura f) { Mover(f, referencia.Right - f.Caja.Right, 0f); };
				// ALINEAR_H matches the figure centre's Y to the reference's middle, and ALINEAR_V
				// its X. The CENTRAR commands use the whole sheet regardless of selection size.
				case "ALINEAR_H": return delegate(Figura f) { Mover(f, 0f, referencia.Y + referencia.Height / 2f - f.Centro.Y); };
				case "ALINEAR_V": return delegate(Figura f) { Mover(f, referencia.X + referencia.Width / 2f - f.Centro.X, 0f); };
				case "ALINEAR_C": return delegate(Figura f) { Mover(f, referencia.X + referencia.Width / 2f - f.Centro.X, referencia.Y + referencia.Height / 2f - f.Centro.Y); };
				case "CENTRAR_H": return delegate(Figura f) { Mover(f, tamañoHoja.Width / 2f - f.Centro.X, 0f); };
				case "CENTRAR_V": return delegate(Figura f) { Mover(f, 0f, tamañoHoja.Height / 2f - f.Centro.Y); };
				case "CENTRAR": return delegate(Figura f) { Mover(f, tamañoHoja.Width / 2f - f.Centro.X, tamañoHoja.Height / 2f - f.Centro.Y); };
				// Voltear a la derecha o a la izquierda gira el marco (y su foto) un cuarto de vuelta; hacerlo horizontal o vertical solo gira la caja
				case "VOLTEAR_E": return delegate(Figura f) { Voltear(f, 90f); };
				case "VOLTEAR_O": return delegate(Figura f) { Voltear(f, -90f); };
				// VOLTEAR_H swaps only a box that is taller than it is wide, and VOLTEAR_V only
				// one that is wider than tall. A box already lying that way stays as it is, and
				// the photo is not turned.
				case "VOLTEAR_H": return delegate(Figura f) { if (f.Caja.Height > f.Caja.Width) Voltear(f, 0f); };
				case "VOLTEAR_V": return delegate(Figura f) { if (f.Caja.Width > f.Caja.Height) Voltear(f, 0f); };
				case "ROTAR_15": return delegate(Figura f) { f.Angulo = Normalizar(f.Angulo + 15f); };
				case "ROTAR_15N": return delegate(Figura f) { f.Angulo = Normalizar(f.Angulo - 15f); };
				case "ROTAR_45": return delegate(Figura f) { f.Angulo = Normalizar(f.Angulo + 45f); };
				case "ROTAR_90": return delegate(Figura f) { f.Angulo = Normalizar(f.Angulo + 90f); };
				// ENVIAR_ATRAS puts the figure first in its layer's collection and
				// ENVIAR_AL_FRENTE puts it last.
				case "ENVIAR_ATRAS": return delegate(Figura f) { Ordenar(f, true); };
				case "ENVIAR_AL_FRENTE": return delegate(Figura f) { Ordenar(f, false); };
				case "IGUALAR_H": return delegate(Figura f) { f.Caja = new RectangleF(f.Caja.Location, new SizeF(igual.Width, f.Caja.Height)); };
				case "IGUALAR_V": return delegate(Figura f) { f.Caja = new RectangleF(f.Caja.Location, new SizeF(f.Caja.Width, igual.Height)); };
				case "IGUALAR": return delegate(Figura f) { f.Caja = new RectangleF(f.Caja.Location, igual); };
				case "FORMA_RECTANGULO": return delegate(Figura f) { f.ObtenerTema().TipoForma = TipoForma.Rectangulo; };
				case "FORMA_ELIPSE": return delegate(Figura f) { f.ObtenerTema().TipoForma = TipoForma.Elipse; };
				case "QUITAR_BORDES": return delegate(Figura f) { f.Estilo.GrosorBorde = 0f; };
				case "SOMBRA": return delegate(Figura f) { f.Estilo.Sombreado = true; };
				case "QUITAR_SOMBRA": return delegate(Figura f) { f.Estilo.Sombreado = false; };
				case "QUITAR_MASCARA": return delegate(Figura f) { f.ObtenerTema().Mascara.Vaciar(); };
				default: return null;
			}
		}

		/// <summary>
		/// Wraps a photo adjustment so that it reaches only frames that hold an image.
		/// </summary>
		private static Action<Figura> CambioFoto(Action<AjusteImagen> cambio)
		{
			return delegate(Figura f)
			{
				MarcoConImagen marco = f as MarcoConImagen;
				if (marco != null && marco.TieneImagen)
				{
					cambio(marco.Ajuste);
				}
			};
		}

		/// <summary>
		/// Keeps angles in [0, 360): -90 gives 270 and 450 gives 90.
		/// </summary>
		private static float Normalizar(float angulo)
		{
			angulo %= 360f;
			return (angulo < 0f) ? angulo + 360f : angulo;
		}

		private static void Mover(Figura figura, float dx, float dy)
		{
			figura.Caja = new RectangleF(figura.Caja.X + dx, figura.Caja.Y + dy, figura.Caja.Width, figura.Caja.Height);
		}

		/// <summary>Cambia el ancho por el alto de la caja sobre su centro y gira la foto del marco.</summary>
		private static void Voltear(Figura figura, float giroFoto)
		{
			// Swaps width and height around the same centre: a 40x20 box centred at (50, 50)
			// becomes 20x40 with its corner at (40, 30).
			PointF centro = figura.Centro;
			SizeF tamaño = figura.Caja.Size;
			figura.Caja = new RectangleF(centro.X - tamaño.Height / 2f, centro.Y - tamaño.Width / 2f, tamaño.Height, tamaño.Width);
			MarcoConImagen marco = figura as MarcoConImagen;
			if (marco != null && marco.TieneImagen)
			{
				marco.Ajuste.Angulo = Normalizar(marco.Ajuste.Angulo + giroFoto);
			}
		}

		private static void PonerBorde(Figura figura, Color color, float grosor)
		{
			// A fully transparent colour is replaced by black so that the border shows.
			figura.Estilo.ColorBorde = (color.A == 0) ? Color.Black : color;
			figura.Estilo.GrosorBorde = grosor;
		}

		/// <summary>La foto entera a la vista dentro del marco.</summary>
		private void EncajarFoto(MarcoConImagen marco)
		{
			CatalogoImagenes catalogo = hoja.Composicion.CatalogoImagenes;
			// The frame's image must be found in the sheet composition's photo catalogue with a
			// positive pixel size; otherwise nothing changes.
			ArchivoCatalogoImagenes archivo = (marco == null || !marco.TieneImagen || catalogo == null) ? null : catalogo.ObtenerArchivoPorClave(marco.ClaveImagen);
			if (archivo == null || archivo.TamañoPx.Width <= 0 || archivo.TamañoPx.Height <= 0)
			{
				return;
			}
			SizeF foto = new SizeF(archivo.TamañoPx.Width, archivo.TamañoPx.Height);
			// At 90 or 270 degrees the photo lies on its side, so its width and height are swapped
			// before fitting.
			if (((int)Math.Round(marco.Ajuste.Angulo / 90f)) % 2 != 0)
			{
				foto = new SizeF(foto.Height, foto.Width);
			}
			float rellenar = Encajado.EscalarParaRellenar(marco.Caja.Size, foto);
			float encajar = Math.Min(marco.Caja.Width / foto.Width, marco.Caja.Height / foto.Height);
			// Escala is a percentage of the scale that fills the frame, so fit over fill shows the
			// whole photo. If filling needs twice the fit scale, Escala becomes 50. The offset is
			// reset to zero.
			marco.Ajuste.Escala = 100f * encajar / rellenar;
			marco.Ajuste.Desplazamiento = SizeF.Empty;
		}

		/// <summary>La figura al fondo o al frente de su capa.</summary>
		private void Ordenar(Figura figura, bool alFondo)
		{
			// Every figure is taken out and added back, so only the moved figure changes place and
			// the others keep their relative order.
			Capa capa = CapaDe(figura);
			ArrayList resto = new ArrayList();
			foreach (Figura otra in capa.Figuras)
			{
				if (otra != figura) resto.Add(otra);
			}
			foreach (Figura otra in resto)
			{
				capa.Figuras.Quitar(otra);
			}
			capa.Figuras.Quitar(figura);
			if (alFondo) capa.Figuras.Agregar(figura);
			foreach (Figura otra in resto)
			{
				capa.Figuras.Agregar(otra);
			}
			if (!alFondo) capa.Figuras.Agregar(figura);
		}

		#endregion

		#region Edición

		public void AgregarMarcoFoto()
		{
			SizeF tamaño = hoja.ObtenerDiseño().Tamaño;
			// The new frame takes the middle third of the sheet, which on 300 by 210 is (100, 70,
			// 100, 70). It is selected after its activity has closed.
			MarcoFoto marco = new MarcoFoto(NuevaClave("MarcoFoto"),
				new RectangleF(tamaño.Width / 3f, tamaño.Height / 3f, tamaño.Width / 3f, tamaño.Height / 3f));
			Modificar("AGREGAR_MARCO_FOTO", delegate { AgregarFigura(marco, CapasConocidas.Fotos, CapasConocidas.EsCapaDeFotos); });
			SeleccionarMarco(marco);
		}

		public void AgregarMarcoTexto()
		{
			AgregarMarcoTexto(CapasConocidas.Textos, CapasConocidas.EsCapaDeTexto);
		}

		/// <summary>Marco de texto del usuario, encima del diseño de la plantilla.</summary>
		public void AgregarMarcoTextoDeUsuario()
		{
			// The frame goes only into the layer with exactly this key, which is created if the
			// design lacks it.
			AgregarMarcoTexto(CapasConocidas.TextosUsuarioSup, delegate(string clave) { return clave == CapasConocidas.TextosUsuarioSup; });
		}

		private void AgregarMarcoTexto(string claveCapa, Predicate<string> capaAdmitida)
		{
			SizeF tamaño = hoja.ObtenerDiseño().Tamaño;
			// The box is half the sheet wide and a sixth tall and is centred both ways: a top at
			// 5/12 plus half of 1/6 reaches the middle.
			MarcoTexto marco = new MarcoTexto(NuevaClave("MarcoTexto"),
				new RectangleF(tamaño.Width / 4f, tamaño.Height * 5f / 12f, tamaño.Width / 2f, tamaño.Height / 6f), string.Empty);
			if (fuenteMarcosTexto.Length > 0)
			{
				marco.Fuente.Familia = fuenteMarcosTexto;
			}
			Modificar("AGREGAR_MARCO_TEXTO", delegate { AgregarFigura(marco, claveCapa, capaAdmitida); });
			SeleccionarMarco(marco);
		}

		public void EstablecerTextoMarco(string texto)
		{
			MarcoTexto marco = ObtenerMarcoTextoSeleccionado();
			if (marco == null)
			{
				return;
			}
			// Successive text edits on the same frame share one activity. The first edit opens it
			// through Modificar. Later edits set the text and finalise the last activity again
			// with the frame, so one undo restores the text from before the typing.
			// marcoTextoEscrito is set after Modificar because FinalizarActividad clears it.
			if (marco != marcoTextoEscrito || hechas == 0)
			{
				Modificar("TEXTO", delegate { marco.Texto = texto; });
				marcoTextoEscrito = marco;
				return;
			}
			marco.Texto = texto;
			((ActividadEditor)actividades[hechas - 1]).Finalizar(new Figura[] { marco });
			NotificarDiseño();
		}

		public void AplicarEstiloMarcoTexto(string fuente, float tamaño)
		{
			MarcoTexto marco = ObtenerMarcoTextoSeleccionado();
			if (marco != null)
			{
				Modificar("TEXTO_FUENTE", delegate { marco.Fuente.Familia = fuente; marco.Fuente.Tamaño = tamaño; });
			}
		}

		public void AplicarEstiloMarcoTexto(Color color)
		{
			MarcoTexto marco = ObtenerMarcoTextoSeleccionado();
			if (marco != null)
			{
				Modificar("TEXTO_COLOR", delegate { marco.Fuente.Color = color; });
			}
		}

		public void EstablecerColorBordeMarcosSel(Color color)
		{
			Modificar("BORDES_COLOR", delegate
			{
				foreach (Figura figura in seleccion)
				{
					// A frame with no border gets a thickness of 0.5 so that the new colour shows.
					PonerBorde(figura, color, (figura.Estilo.GrosorBorde > 0f) ? figura.Estilo.GrosorBorde : 0.5f);
				}
			});
		}

		/// <summary>Pone la máscara del catálogo a los marcos con imagen seleccionados.</summary>
		public void AplicarMascaraMarcosSel(string claveMascara)
		{
			Modificar("MASCARA", delegate
			{
				foreach (Figura figura in seleccion)
				{
					if (figura is MarcoConImagen)
					{
						figura.ObtenerTema().Mascara.Establecer(claveMascara, claveMascara);
					}
				}
			});
		}

		/// <summary>
		/// Rehace la hoja con el diseño de la plantilla: sus marcos reciben, por orden, las fotos y
		/// los textos que tenía la hoja.
		/// </summary>
		public void AplicarPlantilla(PlantillaAlbum plantilla)
		{
			if (plantilla == null || !PuedeEditarDiseño)
			{
				return;
			}
			Modificar("APLICAR_PLANTILLA", delegate
			{
				// Photo frames with an image and non-empty texts are queued in design order and
				// handed out in that order to the template's photo and text frames. Any left over
				// are not carried over, and template frames that receive nothing keep the
				// template's content.
				Queue fotos = new Queue(), textos = new Queue();
				foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
				{
					MarcoConImagen foto = figura as MarcoConImagen;
					if (foto != null && foto.TieneImagen) fotos.Enqueue(foto);
					MarcoTexto texto = figura as MarcoTexto;
					if (texto != null && texto.TieneTexto) textos.Enqueue(texto.Texto);
				}
				// The template's design is duplicated so that the assignments below leave the
				// template itself unchanged.
				Diseño diseño = plantilla.Diseño.Duplicar();
				foreach (Figura figura in diseño.Figuras)
				{
					MarcoFoto marco = figura as MarcoFoto;
					if (marco != null && fotos.Count > 0)
					{
						MarcoConImagen anterior = (MarcoConImagen)fotos.Dequeue();
						// Only the image key, its angle and the adjustment operations pass to the
						// new frame.
						marco.EstablecerImagen(anterior.ClaveImagen, anterior.Ajuste.Angulo);
						marco.Ajuste.Operaciones.CopiarDe(anterior.Ajuste.Operaciones);
					}
					MarcoTexto texto = figura as MarcoTexto;
					if (texto != null && textos.Count > 0)
					{
						texto.Texto = (string)textos.Dequeue();
					}
				}
				hoja.CambiarDiseño(plantilla, diseño);
			});
		}

		/// <summary>Papel de la hoja (color o textura), que se puede deshacer; un fondo bloqueado no cambia.</summary>
		public void ModificarPapel(CaracteristicasPapel papel)
		{
			if (hoja != null && !hoja.EsFondoBloqueado)
			{
				Modificar("PAPEL", delegate { PonerPapel(papel.Color, papel.Textura); });
			}
		}

		/// <summary>Color del papel de la hoja sin pasar por el deshacer (se cambia a la vez en todas las hojas).</summary>
		public void EstablecerColorFondoPapel(Color color)
		{
			// This change is not recorded for undo, and only the colour is set.
			PonerPapel(color, string.Empty);
			NotificarDiseño();
		}

		/// <summary>Textura del papel de la hoja sin pasar por el deshacer.</summary>
		public void EstablecerTexturaFondoPapel(string textura)
		{
			// Keeps the current paper colour and sets the texture.
			PonerPapel(hoja.ObtenerDiseño().Papel.ColorRelleno, textura);
			NotificarDiseño();
		}

		private void PonerPapel(Color color, string textura)
		{
			hoja.EstablecerColorPapel(color);
			// An empty texture key skips the texture call.
			if (textura.Length > 0)
			{
				hoja.EstablecerTexturaPapel(textura);
			}
		}

		private void Copiar()
		{
			// Each figure's layer key is kept beside it so that Pegar can put the figure back in a
			// layer with the same key.
			Figura[] figuras = (Figura[])seleccion.ToArray(typeof(Figura));
			string[] capas = new string[figuras.Length];
			for (int i = 0; i < figuras.Length; i++)
			{
				capas[i] = CapaDe(figuras[i]).Clave;
			}
			GestorPortapapeles.Copiar(figuras, capas);
		}

		private void EliminarSeleccion()
		{
			foreach (Figura figura in seleccion)
			{
				CapaDe(figura).Figuras.Quitar(figura);
			}
		}

		/// <summary>Pega lo copiado en su capa; lo que ya está en la hoja se pega con otra clave, algo desplazado.</summary>
		private void Pegar()
		{
			ArrayList pegadas = new ArrayList();
			for (int i = 0; i < GestorPortapapeles.Cuenta; i++)
			{
				string claveCapa;
				Figura figura = GestorPortapapeles.ObtenerFigura(i, out claveCapa);
				// A key that already exists on the sheet is replaced by a fresh one built from the
				// figure's type. The copy is also moved 5 units right and down, so pasting over
				// its source does not land exactly on top.
				if (hoja.ObtenerDiseño().Figuras.Buscar(figura.Clave) != null)
				{
					figura.Clave = NuevaClave(figura.TipoFigura);
					Mover(figura, 5f, 5f);
				}
				AgregarFigura(figura, claveCapa, delegate(string clave) { return clave == claveCapa; });
				pegadas.Add(figura);
			}
			EstablecerSeleccion((Figura[])pegadas.ToArray(typeof(Figura)), false);
		}

		private void AgregarFigura(Figura figura, string claveCapa, Predicate<string> capaAdmitida)
		{
			Diseño diseño = hoja.ObtenerDiseño();
			Capa destino = null;
			// Of the layers the predicate accepts, the last one found receives the figure. If none
			// is accepted, a new layer with claveCapa is appended.
			foreach (Capa capa in diseño.Capas)
			{
				if (capaAdmitida(capa.Clave))
				{
					destino = capa;
				}
			}
			if (destino == null)
			{
				destino = new Capa(claveCapa);
				diseño.Capas.Agregar(destino);
			}
			destino.Figuras.Agregar(figura);
			MarcoComposicion marco = figura as MarcoComposicion;
			if (marco != null)
			{
				// Composition frames are linked to this sheet once they are in its design.
				marco.EnlazarHoja(hoja);
			}
		}

		private string NuevaClave(string prefijo)
		{
			ColeccionFiguras figuras = hoja.ObtenerDiseño().Figuras;
			int numero = 1;
			// Takes the first free number from 1: with MarcoFoto1 and MarcoFoto2 in use, the new
			// key is MarcoFoto3.
			while (figuras.Buscar(prefijo + numero) != null)
			{
				numero++;
			}
			return prefijo + numero;
		}

		private Capa CapaDe(Figura figura)
		{
			foreach (Capa capa in hoja.ObtenerDiseño().Capas)
			{
				if (capa.Figuras.Contiene(figura)) return capa;
			}
			// Null when the figure is in no layer of the design.
			return null;
		}

		private Figura[] ObtenerFigurasSeleccionables()
		{
			ArrayList figuras = new ArrayList();
			foreach (Capa capa in hoja.ObtenerDiseño().Capas)
			{
				// Only figures of layers that EsCapaSeleccionable accepts are collected, in layer
				// order.
				if (EsCapaSeleccionable(capa))
				{
					foreach (Figura figura in capa.Figuras)
					{
						figuras.Add(figura);
					}
				}
			}
			return (Figura[])figuras.ToArray(typeof(Figura));
		}

		#endregion

		#region Arrastrar y soltar

		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			base.OnDragOver(e);
			// Copy is offered only when a sheet is loaded and the data has a format named after a
			// TipoDatoDragAndDrop member, as CtrlListaMaterial sets it.
			e.Effect = (hoja != null && ObtenerTipoDato(e.Data) != null) ? System.Windows.Forms.DragDropEffects.Copy : System.Windows.Forms.DragDropEffects.None;
		}

		/// <summary>
		/// Lo que sueltan las listas de material: fotos en el marco bajo el cursor (o en el papel si
		/// es la capa activa), una plantilla en la hoja, una textura en el papel, un clipart encima y
		/// una máscara en el marco bajo el cursor.
		/// </summary>
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			base.OnDragDrop(e);
			string tipo = ObtenerTipoDato(e.Data);
			if (hoja == null || tipo == null)
			{
				return;
			}
			object dato = e.Data.GetData(tipo);
			ItemCatalogoMaterial material = dato as ItemCatalogoMaterial;
			// The drop point arrives in screen coordinates. It is turned into client and then
			// paper coordinates to find the frame under the cursor, which may be null.
			MarcoConImagen marco = BuscarFigura(ProyectarPapel(PointToClient(new Point(e.X, e.Y)))) as MarcoConImagen;
			switch ((TipoDatoDragAndDrop)Enum.Parse(typeof(TipoDatoDragAndDrop), tipo))
			{
				case TipoDatoDragAndDrop.Fotos:
					string[] claves = dato as string[];
					// Only the first photo key is used.
					if (claves == null || claves.Length == 0) return;
					if (marco != null)
					{
						Modificar("ASIGNAR_FOTO", delegate
						{
							// In simultaneous adjustment mode the photo is passed to
							// hoja.EstablecerFotoEnTodos instead of the frame under the cursor;
							// otherwise that frame gets it unrotated.
							if (EsModoAjusteSimultaneo) hoja.EstablecerFotoEnTodos(claves[0], true);
							else marco.EstablecerImagen(claves[0], 0f);
						});
						SeleccionarMarco(marco);
					}
					else if (papelSeleccionado && !hoja.EsFondoBloqueado)
					{
						Modificar("PAPEL", delegate { hoja.EstablecerImagenPapel(claves[0], 0f, 100f); });
					}
					break;
				case TipoDatoDragAndDrop.Plantilla:
					AplicarPlantilla(dato as PlantillaAlbum);
					break;
				case TipoDatoDragAndDrop.Fondo:
				case TipoDatoDragAndDrop.Textura:
					if (material != null && !hoja.EsFondoBloqueado) ModificarPapel(new CaracteristicasPapel(hoja.TemaSeleccionado, material.Clave));
					break;
				case TipoDatoDragAndDrop.Clipart:
					if (material != null && PuedeEditarDiseño) Modificar("AGREGAR_CLIPART", delegate { hoja.AgregarClipart(material.Clave); });
					break;
				case TipoDatoDragAndDrop.Mascara:
					if (material != null && marco != null && PuedeEditarDiseño)
					{
						// The frame is selected first because AplicarMascaraMarcosSel works on the
						// selection.
						SeleccionarMarco(marco);
						AplicarMascaraMarcosSel(material.Clave);
					}
					break;
			}
		}

		private static string ObtenerTipoDato(System.Windows.Forms.IDataObject datos)
		{
			// The first enum member, in declaration order, whose format is present decides the
			// type.
			foreach (string tipo in Enum.GetNames(typeof(TipoDatoDragAndDrop)))
			{
				if (datos.GetDataPresent(tipo)) return tipo;
			}
			return null;
		}

		#endregion

		#region Deshacer

		/// <summary>Olvida lo que se podía deshacer y rehacer.</summary>
		public void VaciarDeshacer()
		{
			actividades.Clear();
			hechas = 0;
			// Also clears the typing link so that the next text edit opens a fresh activity.
			marcoTextoEscrito = null;
		}

		/// <summary>Cambia la hoja dentro de una actividad que se puede deshacer y avisa del cambio.</summary>
		private void Modificar(string descripcion, Action cambio)
		{
			// Without a sheet nothing runs and no activity is recorded.
			if (hoja == null)
			{
				return;
			}
			ComenzarActividad(descripcion);
			cambio();
			FinalizarActividad();
		}

		/// <summary>Guarda la hoja antes de un cambio (la herramienta de selección, al empezar a mover).</summary>
		internal void ComenzarActividad(string descripcion)
		{
			// Visible inside the assembly so that the selection tool can open an activity when a
			// move starts, move figures with MoverSeleccion, and close it with FinalizarActividad.
			// Modificar does the same around a single change.
			actividadAbierta = (hoja == null) ? null : new ActividadEditor(descripcion, hoja);
		}

		/// <summary>Cierra la actividad abierta como la última hecha y avisa del cambio.</summary>
		internal void FinalizarActividad()
		{
			if (actividadAbierta == null)
			{
				return;
			}
			// The activity records the selection at closing time. Undone entries from hechas on
			// are discarded: with 5 entries and hechas 3, two are removed and the new one becomes
			// the fourth, with hechas 4.
			actividadAbierta.Finalizar((Figura[])seleccion.ToArray(typeof(Figura)));
			actividades.RemoveRange(hechas, actividades.Count - hechas);
			actividades.Add(actividadAbierta);
			// Beyond MaximoActividades the oldest entry is removed, and hechas is then set to the
			// new count.
			if (actividades.Count > MaximoActividades)
			{
				actividades.RemoveAt(0);
			}
			hechas = actividades.Count;
			actividadAbierta = null;
			marcoTextoEscrito = null;
			NotificarDiseño();
		}

		internal void MoverSeleccion(SizeF desplazamiento)
		{
			// Moves without recording anything or raising AlModificarDiseño; the move becomes
			// undoable only when the open activity is closed.
			foreach (Figura figura in seleccion)
			{
				Mover(figura, desplazamiento.Width, desplazamiento.Height);
			}
			ColocarPaletas();
			Invalidate();
		}

		private void NotificarDiseño()
		{
			// Runs after every recorded change and after undo and redo. Listeners of
			// AlModificarDiseño are told last, after the repaint has been requested.
			DepurarSeleccion();
			ColocarPaletas();
			Invalidate();
			if (AlModificarDiseño != null)
			{
				AlModificarDiseño(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
