using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Tests.Engine;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	/// <summary>
	/// The gift and composition editors started as WorkFlowNew starts them (OpenGiftEditor,
	/// OpenComposerEditor). Their review views set the sheet viewer's (032's CtrlVisorHojaAlbum)
	/// background to Transparent, which the control must accept (SupportsTransparentBackColor);
	/// tests/parts/album2.props leaves this file out until it does.
	/// </summary>
	public sealed partial class AlbumControllerTests
	{
		[Fact]
		public void ACompositionOpensInTheCompositionEditor()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			iDeskComposerAppearance apariencia = new iDeskComposerAppearance();
			apariencia.CodecsFolder = Carpeta("Codecs");
			apariencia.MaterialFolder = Carpeta("Material");
			apariencia.LogFolder = Carpeta("Logs");
			apariencia.ImagesBasePath = Path.Combine(Data, "Img");
			apariencia.AppearanceBasePath = Data;
			iDeskComposerLocalization localizacion = new iDeskComposerLocalization();
			localizacion.LanguageFolder = Path.Combine(Data, "Config", "Localization");
			localizacion.LanguageCode = "en";
			List<iDeskComposerState> estadosComposicion = new List<iDeskComposerState>();
			using (iDeskComposerControler composicion = new iDeskComposerControler(apariencia, localizacion))
			{
				composicion.StateChanged += delegate (object sender, iDeskComposerStateEventArgs e) { estadosComposicion.Add(e.State); };
				composicion.SetApplicationName("iDesk");
				composicion.Catalog = new InfoPicture[] { Foto(1, "a.jpg", Color.Red) };
				composicion.CatalogPath = Carpeta("catalogo");
				composicion.WorkPath = Carpeta("trabajo");
				composicion.SavePath = Carpeta("guardado");
				composicion.LoadPath = "";
				composicion.CryptWord = "";
				composicion.PriceList = new fenvavik.ProductModel.Price[0];
				composicion.Order = Pedido();
				fenvavik.ProductModel.Products.Composition producto = new fenvavik.ProductModel.Products.Composition();
				producto.Path = prueba.UbicacionPlantilla;
				composicion.Composition = producto;
				composicion.MaterialList = new fenvavik.ProductModel.Material.Material[0];
				composicion.run();

				Assert.True(Esperar(delegate { return VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaEditarComposer; }, 20000));
				Assert.Equal(new[] { iDeskComposerState.Initializing, iDeskComposerState.Composing }, estadosComposicion.ToArray());
			}
			prueba.Dispose();
		}

		[Fact]
		public void AGiftOpensInTheGiftEditor()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			iDeskGiftAppearance apariencia = new iDeskGiftAppearance();
			apariencia.CodecsFolder = Carpeta("Codecs");
			apariencia.MaterialFolder = Carpeta("Material");
			apariencia.LogFolder = Carpeta("Logs");
			apariencia.ImagesBasePath = Path.Combine(Data, "Img");
			apariencia.AppearanceBasePath = Data;
			iDeskGiftLocalization localizacion = new iDeskGiftLocalization();
			localizacion.LanguageFolder = Path.Combine(Data, "Config", "Localization");
			localizacion.LanguageCode = "en";
			List<iDeskGiftState> estadosRegalo = new List<iDeskGiftState>();
			using (iDeskGiftControler regalo = new iDeskGiftControler(apariencia, localizacion))
			{
				regalo.StateChanged += delegate (object sender, iDeskGiftStateEventArgs e) { estadosRegalo.Add(e.State); };
				regalo.SetApplicationName("iDesk");
				regalo.Catalog = new InfoPicture[] { Foto(1, "a.jpg", Color.Red) };
				regalo.CatalogPath = Carpeta("catalogo");
				regalo.WorkPath = Carpeta("trabajo");
				regalo.SavePath = Carpeta("guardado");
				regalo.LoadPath = "";
				regalo.CryptWord = "";
				regalo.PriceList = new fenvavik.ProductModel.Price[0];
				regalo.Order = Pedido();
				fenvavik.ProductModel.Products.Gift producto = new fenvavik.ProductModel.Products.Gift();
				producto.Path = prueba.UbicacionPlantilla;
				regalo.Gift = producto;
				regalo.MaterialList = new fenvavik.ProductModel.Material.Material[0];
				regalo.run();

				Assert.True(Esperar(delegate { return VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaEditarGift; }, 20000));
				Assert.Equal(new[] { iDeskGiftState.Initializing, iDeskGiftState.Composing }, estadosRegalo.ToArray());
			}
			prueba.Dispose();
		}
	}
}
