/*
 * Loads a product catalog from a folder of XML files and answers lookups over it. Load builds the
 * file paths, copies the two language-code files into a Localization folder under the second data
 * folder, and reads the relations through CatalogRelations. It then deserializes each product,
 * price and folder array. Finally it indexes prices by PriceID, and albums, prints, compositions
 * and gifts by CodigoProducto, in hashtables. The query methods read only these fields, so Load
 * must complete first; before that, GetProductPrices and the Exist methods work on null tables.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace fenvavik.Catalog {
	public class XmlCatalog {
		private String catalogfolder = "";
		private String relationfilename = "";
		private String albumsfilename = "";
		private String printsfilename = "";
		private String compositionsfilename = "";
		private String giftsfilename = "";
		private String pricesfilename = "";
		private String folderstructsfilename = "";

		private String folderstructslangcodesfilename = "";
		private String productslangcodesfilename = "";

		private CatalogRelations relations = null;

		private Album[] albums = null;
		private Print[] prints = null;
		private Composition[] compositions = null;
		private Gift[] gifts = null;
		private Price[] prices = null;
		private FolderStruct[] folderstructs = null;

		private ObjectLangCode[] foldersLangCode = null;
		private ObjectLangCode[] productsLangCode = null;

		private System.Collections.Hashtable albumHash = null;
		private System.Collections.Hashtable compositionHash = null;
		private System.Collections.Hashtable giftHash = null;
		private System.Collections.Hashtable printHash = null;
		private System.Collections.Hashtable pricesHash = null;

		public XmlCatalog() {
		}

		/// <summary>
		/// Returns null both when the file is absent and when opening or deserializing it throws,
		/// since the exception is caught and data keeps its null value. Callers cannot tell a
		/// missing file from a malformed one, and Load treats either as an empty list.
		/// </summary>
		private object ReadDataFromFile(String filename, Type objecttype) {
			object data = null;

			try {
				if (File.Exists(filename)) {
					using (FileStream filestream = new FileStream(filename, FileMode.Open)) {
						System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(objecttype);
						data = serializer.Deserialize(filestream);
						filestream.Close();
					}
				}
			} catch (Exception e) {
				e.ToString();
			}

			return data;
		}

		/// <summary>
		/// Either returns true or throws: any exception is logged with the catalog folder and
		/// rethrown, so ret is never returned as false. Fields assigned before a failure keep their
		/// new values.
		/// </summary>
		public bool Load(String catalogfolder, String ideskdatafolder) {
			bool ret = false;

			try {
				this.catalogfolder = catalogfolder;

				this.relationfilename = Path.Combine(catalogfolder, "Relations.xml");
				this.albumsfilename = System.IO.Path.Combine(catalogfolder, "Album.xml");
				this.printsfilename = System.IO.Path.Combine(catalogfolder, "Print.xml");
				this.compositionsfilename = System.IO.Path.Combine(catalogfolder, "Composition.xml");
				this.giftsfilename = System.IO.Path.Combine(catalogfolder, "Gift.xml");
				this.pricesfilename = System.IO.Path.Combine(catalogfolder, "Prize.xml");
				this.folderstructsfilename = System.IO.Path.Combine(catalogfolder, "FolderStruct.xml");
				this.folderstructslangcodesfilename = System.IO.Path.Combine(catalogfolder, "FolderStructsLangCodes.xml");
				this.productslangcodesfilename = System.IO.Path.Combine(catalogfolder, "ProductsLangCodes.xml");

				#region Multiidioma
				// The language-code files are copied, overwriting any existing copy, into
				// Config\Localization under ideskdatafolder, and the directory is created first if
				// needed. A failing copy aborts Load before any catalog data is parsed.
				if (File.Exists(folderstructslangcodesfilename)) {
					String idfilename;

					idfilename = Path.Combine(ideskdatafolder, @"Config\Localization\FolderStructsLangCodes.xml");
					if (!Directory.Exists(Path.GetDirectoryName(idfilename)))
						Directory.CreateDirectory(Path.GetDirectoryName(idfilename));
					File.Copy(folderstructslangcodesfilename, idfilename, true);
				}

				if (File.Exists(productslangcodesfilename)) {
					String idfilename;

					idfilename = Path.Combine(ideskdatafolder, @"Config\Localization\ProductsLangCodes.xml");
					if (!Directory.Exists(Path.GetDirectoryName(idfilename)))
						Directory.CreateDirectory(Path.GetDirectoryName(idfilename));
					File.Copy(productslangcodesfilename, idfilename, true);
				}
				#endregion

				// A fresh CatalogRelations replaces any earlier one on each Load; GetProductPrices
				// later filters its ProductPrizes table.
				this.relations = new CatalogRelations();
				this.relations.ReadXml(this.relationfilename);

				this.albums = (Album[])ReadDataFromFile(this.albumsfilename, typeof(Album[]));
				this.prints = (Print[])ReadDataFromFile(this.printsfilename, typeof(Print[]));
				this.compositions = (Composition[])ReadDataFromFile(this.compositionsfilename, typeof(Composition[]));
				this.gifts = (Gift[])ReadDataFromFile(this.giftsfilename, typeof(Gift[]));
				this.prices = (Price[])ReadDataFromFile(this.pricesfilename, typeof(Price[]));
				this.folderstructs = (FolderStruct[])ReadDataFromFile(this.folderstructsfilename, typeof(FolderStruct[]));
				// The language codes are deserialized from the catalog folder files, not from the
				// copies made above.
				this.foldersLangCode = (ObjectLangCode[])ReadDataFromFile(this.folderstructslangcodesfilename, typeof(ObjectLangCode[]));
				this.productsLangCode = (ObjectLangCode[])ReadDataFromFile(this.productslangcodesfilename, typeof(ObjectLangCode[]));

				// Each array with a null value gets an empty table, so lookups return null instead
				// of failing. Hashtable.Add throws on a duplicate or null key, so two prices
				// sharing a PriceID, or two products of one kind sharing a CodigoProducto, make
				// Load log and rethrow.
				if (this.prices != null) {
					pricesHash = new System.Collections.Hashtable(this.prices.Length);
					foreach (Price price in this.prices)
						pricesHash.Add(price.PriceID, price);
				} else
					pricesHash = new System.Collections.Hashtable();

				if (this.albums != null) {
					albumHash = new System.Collections.Hashtable(this.albums.Length);
					foreach (Album album in this.albums)
						albumHash.Add(album.CodigoProducto, album);
				} else
					albumHash = new System.Collections.Hashtable();

				if (this.compositions != null) {
					compositionHash = new System.Collections.Hashtable(this.compositions.Length);
					foreach (Composition product in this.compositions)
						compositionHash.Add(product.CodigoProducto, product);
				} else
					compositionHash = new System.Collections.Hashtable();

				if (this.gifts != null) {
					giftHash = new System.Collections.Hashtable(this.gifts.Length);
					foreach (Gift product in this.gifts)
						giftHash.Add(product.CodigoProducto, product);
				} else
					giftHash = new System.Collections.Hashtable();

				if (this.prints != null) {
					printHash = new System.Collections.Hashtable(this.prints.Length);
					foreach (Print print in this.prints)
						printHash.Add(print.CodigoProducto, print);
				} else
					printHash = new System.Collections.Hashtable();

				ret = true;
			} catch (Exception ex) {
				fenvavik.utils.Diagnostic.IxTrace.WriteLog(String.Format("Error Leyendo el catalogo descargado. No se ha podido leer correctamente el ficheor {0}. ¿Formato del XML incorrecto? Detalle: {1}", catalogfolder, ex.ToString()));
				throw ex;
			}

			return ret;
		}

		public Price[] GetProductPrices(uint productID) {
			Price[] pricearray = null;
			// The filter is built from the number, e.g. productID 42 gives "IdProduct=42"; every
			// matching relation row yields one slot in the result.
			CatalogRelations.ProductPrizesRow[] productpricerows = (CatalogRelations.ProductPrizesRow[])relations.ProductPrizes.Select(String.Format("IdProduct={0}", productID));
			// With no matching row the method returns null, not an empty array.
			if (productpricerows != null && productpricerows.Length > 0) {
				pricearray = new Price[productpricerows.Length];
				for (int index = 0; index < productpricerows.Length; index++) {
					CatalogRelations.ProductPrizesRow pricerow = productpricerows[index];

					// The Hashtable indexer returns null for an absent key, so a relation row
					// whose IdPrize has no loaded price leaves a null element at that index.
					pricearray[index] = (Price)pricesHash[pricerow.IdPrize];
				}
			}

			return pricearray;
		}

		/// <summary>
		/// Both properties hand out the stored arrays themselves; they are null when the file was
		/// missing or unreadable.
		/// </summary>
		public ObjectLangCode[] FoldersLangCode {
			get { return this.foldersLangCode; }
		}
		public ObjectLangCode[] ProductsLangCode {
			get { return this.productsLangCode; }
		}

		/********************************************************
		 * Album
		 */
		public Album[] Albums {
			get { return this.albums; }
		}

		/// <summary>
		/// False for both a null array and an empty one.
		/// </summary>
		public bool HasAlbums() {
			if (this.albums != null && this.albums.Length > 0)
				return true;

			return false;
		}
		/// <summary>
		/// True only when a product with this code was loaded from the albums file, because an
		/// absent key reads as null.
		/// </summary>
		public bool ExistAlbum(String codigoproducto) {
			return (albumHash[codigoproducto] != null);
		}
		/// <summary>
		/// The &amp;&amp; short-circuits, so the folder check runs only for a code that is present
		/// and its cast never meets a null entry. For an album with IdCarpeta 7, passing 7 gives
		/// true and passing 3 gives false.
		/// </summary>
		public bool ExistAlbum(String codigoproducto, int idCarpeta) {
			return albumHash[codigoproducto] != null && ExistAlbumCollection(codigoproducto, idCarpeta);
		}

		private bool ExistAlbumCollection(String codigoproducto, int idCarpeta) {
			// Entries are read back as Product to compare IdCarpeta; the same comparison is
			// repeated for compositions and gifts.
			return ((Product)albumHash[codigoproducto]).IdCarpeta == idCarpeta ? true : false;
		}

		/********************************************************
		 * Print
		 */
		public Print[] Prints {
			get { return this.prints; }
		}

		public bool HasPrints() {
			if (this.prints != null && this.prints.Length > 0)
				return true;

			return false;
		}
		/// <summary>
		/// Prints offer only the lookup by code, with no check against a folder.
		/// </summary>
		public bool ExistPrint(String codigoproducto) {
			return (printHash[codigoproducto] != null);
		}

		/********************************************************
		 * Composition
		 */
		public Composition[] Compositions {
			get { return this.compositions; }
		}

		public bool HasCompositions() {
			if (this.compositions != null && this.compositions.Length > 0)
				return true;

			return false;
		}
		public bool ExistComposition(String codigoproducto) {
			return (compositionHash[codigoproducto] != null);
		}
		/// <summary>
		/// Same two-step check as the album overload, against the compositions table.
		/// </summary>
		public bool ExistComposition(String codigoproducto, int idCarpeta) {
			return (compositionHash[codigoproducto] != null && ExistCompositionCollection(codigoproducto, idCarpeta));
		}
		private bool ExistCompositionCollection(String codigoproducto, int idCarpeta) {
			return ((Product)compositionHash[codigoproducto]).IdCarpeta == idCarpeta ? true : false;
		}

		/********************************************************
		 * Gift
		 */
		public Gift[] Gifts {
			get { return this.gifts; }
		}

		public bool HasGifts() {
			if (this.gifts != null && this.gifts.Length > 0)
				return true;

			return false;
		}
		public bool ExistGift(String codigoproducto) {
			return (giftHash[codigoproducto] != null);
		}
		/// <summary>
		/// Same two-step check, against the gifts table.
		/// </summary>
		public bool ExistGift(String codigoproducto, int idCarpeta) {
			return (giftHash[codigoproducto] != null && ExistGiftCollection(codigoproducto, idCarpeta));
		}
		private bool ExistGiftCollection(String codigoproducto, int idCarpeta) {
			return ((Product)giftHash[codigoproducto]).IdCarpeta == idCarpeta ? true : false;
		}

		/********************************************************
		 * Prices
		 */
		public Price[] Prices {
			get { return this.prices; }
		}

		public bool HasPrices() {
			if (this.prices != null && this.prices.Length > 0)
				return true;

			return false;
		}

		/// <summary>
		/// The folder structures are exposed only as an array; Load builds no lookup table for
		/// them.
		/// </summary>
		public bool HasFolderstructs() {
			if (this.folderstructs != null && this.folderstructs.Length > 0)
				return true;

			return false;
		}

		public FolderStruct[] FolderStructs {
			get { return this.folderstructs; }
		}
	}
}
