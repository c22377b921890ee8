using System;
using System.Drawing;
using Fenvavik;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.IOF;
using Fenvavik.Util;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace iDeskAlbum.Operacion
{
    /// <summary>
    /// Producto descargado de iDesk y configurado para imágenes@
    /// </summary>
    public sealed class ProductoIDeskAlbum : ProductoIDesk, Fenvavik.ImageAlbum.Productos.IProductoALBUM
    {
        /// <summary>
        /// Set by ValorPrecio to the range chosen for the last quote; ImportePedido reads it right
        /// after calling ValorPrecio, so the two calls must stay in that order.
        /// </summary>
        private fenvavik.ProductModel.Price selectedPrice = null;

        //--------------------------------------------------------
        public ProductoIDeskAlbum(fenvavik.ProductModel.Products.Album deskProduct,fenvavik.ProductModel.Price[] deskPriceList, bool cript, string cryptWord)
            : base(WorkTypeIOF.WTIOF_ALBUM, deskProduct, deskPriceList, cript, cryptWord)
        {
        }

        //--------------------------------------------------------
        public fenvavik.ProductModel.Products.Album AlbumProduct
        {
            // The cast holds because the constructor only accepts an Album as the desk product.
            get { return (fenvavik.ProductModel.Products.Album)DeskProduct; }
        }

        //--------------------------------------------------------
        public override int HojasMinimo
        {
            get { return AlbumProduct.MinHojas; }
        }

        //--------------------------------------------------------
        public override int HojasMaximo
        {
            get { return AlbumProduct.MaxHojas; }
        }

        //--------------------------------------------------------
        public override int MarcosPorHojaMaximo
        {
            get { return AlbumProduct.MaximoFotosPorHoja; }
        }

        //--------------------------------------------------------
        public override float MediaFotosPorHoja
        {
            get { return AlbumProduct.MediaFotosPorHoja; }
        }

        //--------------------------------------------------------
        public override int MarcosPorHojaMinimo
        {
            get { return AlbumProduct.MinimoFotosPorHoja; }
        }

        //--------------------------------------------------------
        public override SizeF PaperSize
        {
            get { return new SizeF(AlbumProduct.Width, AlbumProduct.Height); }
        }

        //--------------------------------------------------------
        public SizeF TamañoHojas
        {
            get { return new SizeF(AlbumProduct.Width, AlbumProduct.Height); }
        }

        //--------------------------------------------------------
        public PaperSurfaceIOF SuperficieHojas
        {
            get { return PaperSurfaceIOF; }
        }

        //--------------------------------------------------------
        public SizeF TamañoForro
        {
            get { return new SizeF(AlbumProduct.ForroWidth, AlbumProduct.ForroHeight); }
        }

        //--------------------------------------------------------
        public PaperSurfaceIOF SuperficieForro
        {
            get { return PaperSurfaceIOF; }
        }

        //--------------------------------------------------------
        public SizeF TamañoTapa
        {
            get { return new SizeF(AlbumProduct.TapaWidth, AlbumProduct.TapaHeight); }
        }

        //--------------------------------------------------------
        public PaperSurfaceIOF SuperficieTapa
        {
            get { return PaperSurfaceIOF; }
        }

        //--------------------------------------------------------
        public SizeF TamañoContratapa
        {
            get { return new SizeF(AlbumProduct.ContraTapaWidth, AlbumProduct.ContraTapaHeight); }
        }

        //--------------------------------------------------------
        public PaperSurfaceIOF SuperficieContratapa
        {
            get { return PaperSurfaceIOF; }
        }

        //--------------------------------------------------------
        public override PaperSurfaceIOF PaperSurfaceIOF
        {
            get
            {
                // Paper ids that the reader does not recognise fall back to S_UNKNOWN. Sheets,
                // lining, cover and back cover all report this same surface.
                return LectorPaperSurfaceIOF.Leer(AlbumProduct.IDPapel.ToString(), PaperSurfaceIOF.S_UNKNOWN);
            }
        }

        //--------------------------------------------------------
        public override decimal ValorInicial
        {
            get
            {
                // The first RATE entry in the list wins. With no RATE entry, or an empty list, the
                // starting value is 0.
                if (DeskPriceList.Length > 0)
                {
                    foreach (fenvavik.ProductModel.Price price in DeskPriceList)
                    {
                        if (price.BillingMode == fenvavik.ProductModel.enumBilling.RATE)
                        {
                            return decimal.Parse(price.PriceValue);
                        }
                    }
                }

                return 0;
            }
        }

        //--------------------------------------------------------
        public bool EsForroVariable
        {
            get { return AlbumProduct.EsForroVariable; }
        }

        //--------------------------------------------------------
        public float AnchuraMinimaForro
        {
            get { return AlbumProduct.AnchuraMinimaForro; }
        }

        //--------------------------------------------------------
        public bool EsTapaVariable
        {
            get { return AlbumProduct.EsTapaVariable; }
        }

        //--------------------------------------------------------
        public float AnchuraMinimaTapa
        {
            get { return AlbumProduct.AnchuraMinimaTapa; }
        }

        //--------------------------------------------------------
        public bool EsContratapaVariable
        {
            get { return AlbumProduct.EsContratapaVariable; }
        }

        //--------------------------------------------------------
        public float AnchuraMinimaContratapa
        {
            get { return AlbumProduct.AnchuraMinimaContratapa; }
        }

        //--------------------------------------------------------
        public float ParametroLomoA
        {
            get { return AlbumProduct.ParametroLomoA; }
        }

        //--------------------------------------------------------
        public float ParametroLomoB
        {
            get { return AlbumProduct.ParametroLomoB; }
        }

        //--------------------------------------------------------
        public override decimal ImportePedido(int totalHojas, int numeroCopias)
        {
            // Valor que devuelve cuando no existe ningún rango de precios
            bool existeRango;
			decimal ValorCosteFijo;
			// ValorPrecio also stores the matched range in selectedPrice, which the switch below
			// depends on.
			decimal valPrecio = ValorPrecio( totalHojas, numeroCopias, out existeRango, out ValorCosteFijo );

            // With no usable range, only the fixed starting value is charged for each copy.
            if( !existeRango )
                return ValorInicial * numeroCopias;

			// The ranged amount is added on top of the fixed amount. Example: with a fixed value
			// of 10, 2 copies and a UNIT price of 3, the total is 20 + 3*2 = 26.
			decimal ImporteDesglose = ValorInicial * numeroCopias;

			// Tipos de modo de facturación
			// Hay que tener en cuenta que la posición de las páginas de guarda puede
			// variar, y para precios el valor cotizado es del desglose, por lo que solo hay 
			// un precio de referencia
            switch (selectedPrice.BillingMode)
            {
                // AREA charges the price for every sheet of every copy. Example: a price of 0.5
                // with 20 sheets and 2 copies adds 0.5*40 = 20.
                case fenvavik.ProductModel.enumBilling.AREA:
                    if ((selectedPrice != null) && (selectedPrice.PriceFrom <= totalHojas))
                        ImporteDesglose += valPrecio * (totalHojas * numeroCopias);
                    break;

                // UNIT charges the price once per copy, whatever the sheet count.
                case fenvavik.ProductModel.enumBilling.UNIT:
                    if ( selectedPrice.PriceFrom <= totalHojas )
                        ImporteDesglose += valPrecio * numeroCopias;
                    break;

                // LINEAL charges only the sheets from PriceFrom onward, inclusive. Example:
                // PriceFrom 10 with 15 sheets counts 6 sheets per copy.
                case fenvavik.ProductModel.enumBilling.LINEAL:
                    if ((selectedPrice != null) && (selectedPrice.PriceFrom <= totalHojas))
                        ImporteDesglose += valPrecio * ((totalHojas - selectedPrice.PriceFrom + 1) * numeroCopias);
                    break;
            }
			
			// A RATE or other unlisted billing mode adds nothing beyond the fixed part.
			return ImporteDesglose;
        }

		//--------------------------------------------------------
		private ModoFacturacionPorHojas DeterminarModoFacturacion()
		{
			// Tipos de modo de facturación
			// Hay que tener en cuenta que la posición de las páginas de guarda puede
			// variar, y para precios el valor cotizado es del desglose, por lo que solo hay 
			// un precio de referencia

            if (DeskPriceList.Length < 1)
                return ModoFacturacionPorHojas.POR_AREA;

            // Only the first price in the list sets the reported mode, even though the calculation
            // itself uses whichever range matches.
            fenvavik.ProductModel.Price pr = DeskPriceList[0];

			// Al haber restricciones en los precios, la variable sólo nos indicará el tipo para
			// todos los precios, no para cada precio.  Si tiene el mismo modo para todos los precios
			// de rango, se asigna ese modo, si no como no es significativo para el usuario se asignará
			// una modo por defecto, aunque se haga el cálculo con los posibles modos y precios de rango
			// establecidos.
            switch (pr.BillingMode)
            {
                case fenvavik.ProductModel.enumBilling.AREA:
                    return ModoFacturacionPorHojas.POR_AREA;
                case fenvavik.ProductModel.enumBilling.UNIT:
                    return ModoFacturacionPorHojas.POR_HOJAS;
                case fenvavik.ProductModel.enumBilling.LINEAL:
                    return ModoFacturacionPorHojas.LINEAL;
                case fenvavik.ProductModel.enumBilling.RATE:
                    return ModoFacturacionPorHojas.FIJO;
            }

			// Any billing mode not handled above is reported as fixed.
			return ModoFacturacionPorHojas.FIJO;
		}

		/// <summary>
		/// Returns the unit price of the range that covers totalHojas and records that range in
		/// selectedPrice. When totalHojas falls outside every range, the lowest or highest range is
		/// used instead. existeRango is false only when there are no ranged prices at all.
		/// </summary>
		private decimal ValorPrecio( int totalHojas, int numeroCopias, out bool existeRango, out decimal valCosteFijo)
		{
            if (DeskPriceList.Length < 1)
            {
				// Both out parameters have to be assigned on every return path.
				valCosteFijo = 0;
                existeRango = false;
                return 0;
            }

			// Iniciamos variables auxiliares para determinar mínimo y máximo
            int minimo = Int32.MaxValue;
            fenvavik.ProductModel.Price prMin = null;
            
			int maximo = Int32.MinValue;
            fenvavik.ProductModel.Price prMax = null;
			
			//  Obtener el valor del coste fijo
			valCosteFijo = 0;
			
			// The last RATE entry in the list sets valCosteFijo. ValorInicial, by contrast, uses
			// the first one.
			foreach(fenvavik.ProductModel.Price pr in DeskPriceList)
				if ( pr.BillingMode == fenvavik.ProductModel.enumBilling.RATE)
					valCosteFijo = decimal.Parse(pr.PriceValue);

			// Recorremos todos los precios y comprobamos si están dentro del rango
			foreach(fenvavik.ProductModel.Price pr in DeskPriceList)
			{
				// RATE entries are fixed costs, not ranges, so they are never matched against the
				// sheet count.
				if( pr.BillingMode != fenvavik.ProductModel.enumBilling.RATE)
				{
					// Valores del precio para este rango
					int PriceFrom = pr.PriceFrom; PriceFrom = (PriceFrom < 0) ? 0 : PriceFrom;
					// A PriceTo of 0 or less means the range has no upper limit. A negative
					// PriceFrom is treated as 0.
					int PriceTo = pr.PriceTo; PriceTo = (PriceTo > 0 ) ? PriceTo : int.MaxValue;
					
					// Ranges are checked in list order, so where two ranges overlap the first one
					// listed wins.
					if (totalHojas >= PriceFrom &&
						totalHojas <= PriceTo)
                    // Si el número de hojas está dentro del rango,lo retornamos
					{ 
						existeRango = true;
						this.selectedPrice = pr;
						decimal val = decimal.Parse(pr.PriceValue);
						return val;
					}
						

					// Verificamos cuál es el PriceFrom más bajo
					if (PriceFrom <= minimo)
					{
						// Using <= means that when several ranges share the lowest PriceFrom, the
						// later one in the list is kept.
						minimo = PriceFrom;
						prMin = pr;
					}

					// Verificamos cuál es el PriceFrom más alto
					if (PriceTo >= maximo)
					{
						// Using >= means that when several ranges share the highest PriceTo, the
						// later one in the list is kept.
						maximo = PriceTo;
						prMax = pr;
					}
				}
			}

            // Si no está dentro de ningún rango
            if (totalHojas < minimo && prMin != null)
            {
				//Es mas barato
				existeRango = true;
				// Below the smallest range, the lowest range's price is applied.
				this.selectedPrice = prMin;
				return decimal.Parse(prMin.PriceValue);
            }
            else
                if (totalHojas > maximo && prMax != null)
                {
					//Es mas caro
					existeRango = true;
					// Above the largest range, the highest range's price is applied.
					this.selectedPrice = prMax;
					return decimal.Parse(prMax.PriceValue);
                }

            // Si no se han verificado los rangos de precios, o no está en ninguno,
            // retornamos el valor por defecto			 
			existeRango = false;
			// Reached when the count falls in a gap between ranges. selectedPrice keeps whatever
			// value it had from an earlier call.
			return 0;
		}

		//--------------------------------------------------------
		public override string ModalidadMaquetacion
		{
			get { return string.Empty; }
		}
    }
}
