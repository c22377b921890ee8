/*
 * Prices and describes a single-sheet composition product. Sheet limits are fixed at one, and the
 * paper size comes from the composition's width and height. ImportePedido asks ValorPrecio for a
 * unit price by copy count and combines it with ValorInicial, the first INITIAL_VALUE entry of
 * DeskPriceList. The paper surface is read from the composition's paper id.
 */
using System;
namespace iDeskAlbum.Operacion
{
	using fenvavik.ProductModel;
	using fenvavik.ProductModel.Products;
	using Fenvavik.IOF;

	public sealed class ProductoIDeskComposer : ProductoIDesk
	{
		#region Constructors

		public ProductoIDeskComposer(Composition deskProduct, Price[] deskPriceList, bool cript, string cryptWord)
            : base(WorkTypeIOF.ImageAlbum, deskProduct, deskPriceList, cript, cryptWord)
		{
		}

		#endregion


		////////////////////////////////////
		#region Propiedades

		public Composition CompositionProduct
		{
			// Casts DeskProduct back to Composition, so it throws InvalidCastException if the base
			// holds another product type.
			get { return (Composition) DeskProduct; }
		}


		public override int HojasMinimo
		{
			get { return 1; }
		}


		public override int HojasMaximo
		{
			get { return 1; }
		}


		public override System.Drawing.SizeF PaperSize
		{
			get { return new System.Drawing.SizeF(CompositionProduct.Width, CompositionProduct.Height); }
		}


		/// <summary>
		/// Devuelve el valor inicial
		/// </summary>
		public override decimal ValorInicial
		{
			get
			{
				if (DeskPriceList.Length > 0)
				{
					for (int i = 0; i < DeskPriceList.Length; i++)
					{
						if (DeskPriceList[i].BillingMode == enumBilling.INITIAL_VALUE)
						{
							// Only the first INITIAL_VALUE entry counts, and its text is parsed,
							// so non-numeric text throws FormatException.
							return decimal.Parse(DeskPriceList[i].PriceValue);
						}
					}
				}
				return 0m;
			}
		}

		#endregion


		////////////////////////////////////
		#region Métodos públicos

		/// <summary>
		/// Devuelve el importe del producto
		/// </summary>
		public override decimal ImportePedido(int totalHojas, int numeroCopias)
		{
			bool existeRango;
			decimal precioUnitario = ValorPrecio(numeroCopias, out existeRango);
			// Se sale si el pedido supera el máximo del rango de precios
			if (! existeRango)
				return 0m;
			
			decimal precio = 0;
			// A zero unit price charges the initial value per copy, otherwise once; e.g. initial
			// 5, unit 2, 3 copies gives 5 + 6 = 11, while unit 0 gives 5 * 3 = 15.
			if (precioUnitario == 0)
				precio = ValorInicial * numeroCopias;
			else
				precio = ValorInicial + precioUnitario *numeroCopias;
			return precio;
		}

		#endregion


		////////////////////////////////////
		#region Métodos privados

		/// <summary>
		/// Devuelve el valor del precio
		/// </summary>
		private decimal ValorPrecio(int numeroCopias, out bool existeRango)
		{
			if (DeskPriceList.Length < 1)
			{
				existeRango = false;
				return 0;
			}
			
			// Sentinels ensure the first priced range becomes both the lowest start and the
			// highest end.
			int minimo = int.MaxValue;
			Price precioMinimo = null;
			int maximo = int.MinValue;
			Price precioMaximo = null;

			foreach (Price precio in DeskPriceList)
			{
				// Se ignora si es precio inicial
				if (precio.BillingMode != fenvavik.ProductModel.enumBilling.INITIAL_VALUE)
				{
					int desde = precio.PriceFrom;
					// A negative start counts as 0 and an end of 0 or less means no upper limit,
					// so From 10, To 0 covers 10 copies and up.
					desde = desde < 0 ? 0 : desde;
					int hasta = precio.PriceTo;
					hasta = hasta > 0 ? hasta : int.MaxValue;

					// Comprobar si el pedido está dentro de los rangos, si lo está se la devuelve
					if (numeroCopias >= desde && numeroCopias <= hasta)
					{
						existeRango = true;
						return precio.PriceNumericalValue;
					}
					if (desde <= minimo)
					{
						minimo = desde;
						precioMinimo = precio;
					}
					if (hasta >= maximo)
					{
						maximo = hasta;
						precioMaximo = precio;
					}
				}
				else
				{
					// An initial-value entry with 0/0 bounds yields a zero unit price, but only if
					// no earlier range matched.
					if (precio.PriceFrom == 0 && precio.PriceTo == 0)
					{
						existeRango = true;
						return 0;
					}
				}
			}

			// Si no coincide con alguno de los rangos devuelvo el mas ajustado
			if (numeroCopias < minimo && precioMinimo != null)
			{
				existeRango = true;
				return precioMinimo.PriceNumericalValue;
			}
			if (numeroCopias > maximo && precioMaximo != null)
			{
				existeRango = true;
				return precioMaximo.PriceNumericalValue;
			}
			// Reached with no priced ranges or for a gap between ranges, e.g. 15 copies with 5-10
			// and 20-30, so ImportePedido returns 0.
			existeRango = false;
			return 0m;
		}


		public override string ModalidadMaquetacion
		{
			get { return String.Empty; }
		}

		public override PaperSurfaceIOF PaperSurfaceIOF
		{
			get
			{
				// Falls back to Undefined when the paper id text cannot be read as a surface.
				return LectorPaperSurfaceIOF.Leer(this.CompositionProduct.IDPapel.ToString(), PaperSurfaceIOF.Undefined);
			}
		}

		#endregion
	}
}
