/*
 * ItemMosaico pairs a key with the object it shows and a selection flag. ColeccionItemsMosaico
 * keeps the items in display order and calls the owning mosaic's Actualizar after each change so
 * paging and drawing stay current. The event argument types and delegates carry what CtrlMosaico
 * reports to its listeners.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Fenvavik.Controles.Mosaico
{
	/// <summary>Elemento del mosaico: una clave y el objeto que muestra.</summary>
	public class ItemMosaico
	{
		private readonly object clave;
		private readonly object objeto;

		public ItemMosaico(object clave, object objeto)
		{
			this.clave = clave;
			this.objeto = objeto;
		}

		public object Clave { get { return clave; } }
		public object Objeto { get { return objeto; } }
		/// <summary>
		/// Setting this field directly neither repaints nor raises SeleccionModificada.
		/// </summary>
		public bool Seleccionado;
	}

	/// <summary>Elementos de un mosaico, en el orden en que se muestran.</summary>
	public class ColeccionItemsMosaico
	{
		private readonly ArrayList items = new ArrayList();
		private readonly CtrlMosaico mosaico;

		internal ColeccionItemsMosaico(CtrlMosaico mosaico)
		{
			this.mosaico = mosaico;
		}

		public int Cuenta { get { return items.Count; } }

		public ItemMosaico this[int indice] { get { return (ItemMosaico)items[indice]; } }

		public bool Contiene(object clave)
		{
			return Buscar(clave) != null;
		}

		/// <summary>
		/// This is a linear search using static Equals, so a null key matches an item with a null
		/// key. Keys may repeat, and the first match wins.
		/// </summary>
		public ItemMosaico Buscar(object clave)
		{
			foreach (ItemMosaico item in items)
				if (Equals(item.Clave, clave)) return item;
			return null;
		}

		/// <summary>
		/// ArrayList.Sort is not stable, so equal items may swap. The first visible index is kept,
		/// so the same page slot may show different items.
		/// </summary>
		public void OrdenarItems(IComparer comparador)
		{
			items.Sort(comparador);
			mosaico.Actualizar();
		}

		/// <summary>
		/// Actualizar then resets the first visible index to 0, since (0 - 1) / perPage truncates
		/// to 0.
		/// </summary>
		public void Vaciar()
		{
			items.Clear();
			mosaico.Actualizar();
		}

		/// <summary>
		/// Reached through CtrlMosaico.AgregarItem. There is no duplicate-key check, and each add
		/// repaints.
		/// </summary>
		internal void Agregar(ItemMosaico item)
		{
			items.Add(item);
			mosaico.Actualizar();
		}
	}

	public enum EstiloBordeMarco { Ninguno, Simple, Sombreado }
	public enum ModoSeleccion { Ninguno, UnItem, VariosItems }
	public enum VisibilidadPanel { Ninguno, Seleccionado, Siempre }

	/// <summary>Pintado de un elemento: el mosaico ya ha pintado la celda y el fondo del elemento.</summary>
	public class PintarItemEventArgs : EventArgs
	{
		/// <summary>
		/// The Graphics and brush belong to the current paint pass and are valid only during the
		/// handler.
		/// </summary>
		public PintarItemEventArgs(Graphics graphics, ItemMosaico item, Rectangle rectItem, Font fuenteItem, Brush brushFuenteItem)
		{
			Graphics = graphics;
			Item = item;
			RectItem = rectItem;
			FuenteItem = fuenteItem;
			BrushFuenteItem = brushFuenteItem;
		}

		public readonly Graphics Graphics;
		public readonly ItemMosaico Item;
		public readonly Rectangle RectItem;
		public readonly Font FuenteItem;
		public readonly Brush BrushFuenteItem;
	}

	public class SeleccionModificadaEventArgs : EventArgs
	{
		/// <summary>
		/// Item's Seleccionado already holds the new state when the event is raised.
		/// </summary>
		public SeleccionModificadaEventArgs(ItemMosaico item)
		{
			Item = item;
		}

		/// <summary>El elemento cuya selección cambió.</summary>
		public readonly ItemMosaico Item;
	}

	/// <summary>Si hay páginas antes y después de la que se muestra.</summary>
	public class HabilitarScrollEventArgs : EventArgs
	{
		public HabilitarScrollEventArgs(bool hayPaginaAnterior, bool hayPaginaSiguiente)
		{
			HayPaginaAnterior = hayPaginaAnterior;
			HayPaginaSiguiente = hayPaginaSiguiente;
		}

		public readonly bool HayPaginaAnterior;
		public readonly bool HayPaginaSiguiente;
	}

	public delegate void PintarItemEventHandler(object sender, PintarItemEventArgs e);
	public delegate void SeleccionModificadaEventHandler(object sender, SeleccionModificadaEventArgs e);
	public delegate void HabilitarScrollEventHandler(object sender, HabilitarScrollEventArgs e);
}
