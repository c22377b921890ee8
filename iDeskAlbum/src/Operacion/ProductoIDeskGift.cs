/*
 * Describes a single-sheet gift product whose paper size is the gift's width and height, and
 * prices an order from the price list it was built with. ImportePedido charges, per copy, the
 * setup fee from ValorInicial plus the unit price that ValorPrecio picks by copy count. Both read
 * the same DeskPriceList and keep no state of their own between calls.
 */
using Fenvavik.IOF;
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel;
using System.Drawing;

namespace iDeskAlbum.Operacion
{
	public sealed class ProductoIDeskGift : ProductoIDesk
	{

		#region Constructor

		public ProductoIDeskGift(Gift deskProduct, Price[] deskPriceList, bool cript, string cryptWord):
			base(WorkTypeIOF.Gift, deskProduct, deskPriceList, cript, cryptWord)
		{}
		#endregion Constructor

		#region Miembros de ProductoIDeskGift

		public Gift GiftProduct{get{return (Gift)DeskProduct;}}
		public override int HojasMinimo
		{
			get {return 1;}
		}

		public override int HojasMaximo
		{
			get {return 1;}
		}

		public override SizeF PaperSize
		{
			get
			{
				return new SizeF((float)GiftProduct.Width,(float)GiftProduct.Height);
			}
		}

		public override decimal ValorInicial
		{
			get
			{
				// Returns the first setup-fee entry's PriceValue, parsed from text, so later
				// setup-fee entries are ignored. Text that decimal.Parse cannot read throws
				// FormatException, and with no such entry the fee is 0.
				if(DeskPriceList.Length>0)
				{
					for(int i=0;i<DeskPriceList.Length;++i)
					{
						if(DeskPriceList[i].BillingMode==enumBilling.BillingSetupFee)
						{
							return decimal.Parse(DeskPriceList[i].PriceValue);
						}
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Example: setup fee 2, unit price 4, 3 copies gives 2*3 + 4*3 = 18. The setup fee is
		/// multiplied by the copy count, not charged once.
		/// </summary>
		public override decimal ImportePedido(int totalHojas, int numeroCopias)
		{
			bool existeRango;
			decimal valorPrecio=ValorPrecio(numeroCopias,out existeRango);
			decimal importe=(ValorInicial * numeroCopias) + (valorPrecio * numeroCopias);
			return importe;
		}

		/// <summary>
		/// The first non-setup entry whose range holds the count wins. A negative PriceFrom counts
		/// as 0, and a PriceTo of 0 or less means no upper limit. A setup-fee entry with both
		/// bounds 0 stops the search with 0 if it comes before a match.
		/// </summary>
		private decimal ValorPrecio(int numeroCopias, out bool existeRango)
		{
			if (DeskPriceList.Length<1)
			{
				existeRango=false;
				return 0;
			}

			int limiteInferiorMinimo=int.MaxValue;
			Price objetoMinimo=null;
			int limiteSuperiorMaximo=int.MinValue;
			Price objetoMaximo=null;

			foreach (Price objeto in DeskPriceList)
			{			
				if(objeto.BillingMode!=enumBilling.BillingSetupFee)
				{
					int limiteInferior=objeto.PriceFrom;
					limiteInferior=limiteInferior<0?0:limiteInferior;
					int limiteSuperior=objeto.PriceTo;
					limiteSuperior=limiteSuperior>0?limiteSuperior:int.MaxValue;
					if (numeroCopias>=limiteInferior && numeroCopias<=limiteSuperior)
					{
						existeRango=true;
						return objeto.PriceNumericalValue;
					}
					// Ties keep the later entry, because the comparisons use <= and >=.
					if (limiteInferior<=limiteInferiorMinimo)
					{
						limiteInferiorMinimo=limiteInferior;
						objetoMinimo=objeto;
					}
					if (limiteSuperior>=limiteSuperiorMaximo)
					{
						limiteSuperiorMaximo=limiteSuperior;
						objetoMaximo=objeto;
					}
				}
				else if (objeto.PriceFrom==0 && objeto.PriceTo==0)
				{
					existeRango=true;
					return 0;
				}
			}

			// Out-of-range counts clamp to the nearest end. With ranges 1–10 at 5 and 11–50 at 4,
			// a count of 60 returns 4 and a count of 0 returns 5.
			if (numeroCopias<limiteInferiorMinimo && objetoMinimo!=null)
			{
				existeRango=true;
				return objetoMinimo.PriceNumericalValue;
			}
			else if (numeroCopias>limiteSuperiorMaximo && objetoMaximo!=null)
			{
				existeRango=true;
				return objetoMaximo.PriceNumericalValue;
			}
			existeRango=false;
			return 0;
		}

		public override string ModalidadMaquetacion
		{
			get {return string.Empty;}
		}

		public override PaperSurfaceIOF PaperSurfaceIOF
		{
			get
			{
				return LectorPaperSurfaceIOF.Leer(GiftProduct.IDPapel.ToString(),PaperSurfaceIOF.Mate);
			}
		}
		#endregion

	}
}
