using System.Drawing;

namespace Fenvavik.IOF
{
	/// <summary>
	/// Kind of product of a job in the order file. The names of one value are the spellings the
	/// callers use for it: an album is closed-page work, a composition open-page work, a gift a
	/// single piece (the editors' flow asks by those names). Listed so that the name in the
	/// middle of each value, the one ToString gives on Mono, is the one the spool name carries.
	/// </summary>
	public enum WorkTypeIOF
	{
		WTIOF_UNDEFINED = 0,
		WTIOF_ALBUM = 1, ALBUM = 1, PAGINA_CERRADA = 1,
		ImageAlbum = 2, COMPOSITION = 2, PAGINA_ABIERTA = 2,
		Gift = 3, GIFT = 3, MONTAJE_PIEZA = 3,
		FACTURA = 4
	}

	/// <summary>
	/// Paper surface of a print, by the paper id of the catalogue (Undefined when unknown).
	/// </summary>
	public enum PaperSurfaceIOF
	{
		Undefined = 0, S_UNKNOWN = 0,
		Mate = 1
	}

	/// <summary>
	/// How an image fills its print.
	/// </summary>
	public enum ProductAdjustIOF
	{
		Fill
	}

	/// <summary>
	/// Render mode of a job: the products' render mode number (ModalidadRender) as it is.
	/// </summary>
	public enum RenderModeIOF
	{
	}

	public sealed class JobIOF
	{
		/// <summary>
		/// Id of a job that isn't in the order file yet.
		/// </summary>
		public const ulong IdNulo = 0;
	}

	/// <summary>
	/// Paper surface from and to the paper id text of the catalogue ("1").
	/// </summary>
	public sealed class LectorPaperSurfaceIOF
	{
		public static PaperSurfaceIOF Leer(string idPapel, PaperSurfaceIOF predeterminada)
		{
			int id;
			return int.TryParse(idPapel, out id) && id > 0 ? (PaperSurfaceIOF)id : predeterminada;
		}

		public static string ToString(PaperSurfaceIOF superficie)
		{
			return ((int)superficie).ToString();
		}
	}

	/// <summary>
	/// A product variant chosen for a job.
	/// </summary>
	public sealed class ProductOptionIOF
	{
		public string code;
		public string selection;
	}

	/// <summary>
	/// What a composition or gift job writes in the order file; sizes in millimetres.
	/// </summary>
	public class TemplateJobParams
	{
		public ulong jobId;
		public decimal priceAmount;
		public string localProductCode;
		public string localProductCodeDescription;
		public string accountingCode;
		public WorkTypeIOF workType;
		public SizeF printSizeMm;
		public PaperSurfaceIOF paperSurface;
		public bool productGroup;
		public float borderWidthMm;
		public Color borderColor;
		public int printsRequested;
		public string templateRef;
		public string templateCode;
		public int sheets;
		public int picturesUsed;
		public ProductOptionIOF[] productOptions;
		public string projectTitle;
		public string projectSubTitle;
		public string spoolFile;
		public RenderModeIOF renderMode;
	}

	/// <summary>
	/// An album job: the template job and the size, surface and frame of each special page.
	/// </summary>
	public sealed class ALBUMJobParams : TemplateJobParams
	{
		public SizeF liningPrintSizeMm;
		public PaperSurfaceIOF liningPaperSurface;
		public int liningFrameNumber;

		public SizeF coverPrintSizeMm;
		public PaperSurfaceIOF coverPaperSurface;
		public int coverFrameNumber;

		public SizeF backCoverPrintSizeMm;
		public PaperSurfaceIOF backCoverPaperSurface;
		public int backCoverFrameNumber;

		public SizeF frontPagePrintSizeMm;
		public PaperSurfaceIOF frontPagePaperSurface;
		public int frontPageFrameNumber;

		public SizeF backPagePrintSizeMm;
		public PaperSurfaceIOF backPagePaperSurface;
		public int backPageFrameNumber;
	}

	/// <summary>
	/// The order file an album model works on (set on the model; the editing goes through
	/// IEditorIOF).
	/// </summary>
	public sealed class DocumentoIOF
	{
	}

	/// <summary>
	/// Edits the order file of the order being made: its frames (image files), its jobs and the
	/// prints of each job. Frame and job numbers count from 1.
	/// </summary>
	public interface IEditorIOF
	{
		int Contar_Jobs();
		bool Obtener_JobNumber(ulong jobId, out int jobNumber);
		void Vaciar_Job(ulong jobId, string carpetaSalida, bool borrarArchivos);
		int Agregar_Frame(string imageId, string imageName, long fileSize, bool imageEncrypted, string crc32);
		void Agregar_Print(int jobNumber, ProductAdjustIOF productAdjust, int frameNumber, string coverRef, int printsRequested);
		int Agregar_Job_ALBUM(ALBUMJobParams parametros);
		int Agregar_Job_COMPOSITION(TemplateJobParams parametros);
		int Agregar_Job_GIFT(TemplateJobParams parametros);
	}
}
