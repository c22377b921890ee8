/*
 * Holds the data of one order line as settable properties, with a copy constructor that duplicates
 * another Job. Reflection first copies every writable public property, so both arrays are briefly
 * shared with the source; the frame and variant arrays are then replaced by fresh arrays.
 */
using System;
using System.Reflection;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Trabajo (linea) del pedido: un producto con sus imagenes (FramesJobList) y opciones.
	/// </summary>
	[Serializable]
	public class Job
	{
		/// <summary>Estados de trabajo que lo dejan fuera del pedido.</summary>
		public enum enumOrderStatus
		{
			ORDERSTATUS_CANCEL = 5,
			ORDERSTATUS_REMOVED = 6
		}

		public Job()
		{
		}

		// Constructor de copia
		public Job(Job job)
		{
			// A null source leaves every property at its default, the same as the parameterless
			// constructor.
			if (job != null)
			{
				// Properties without a setter are skipped. Strings and numbers are copied
				// directly.
				foreach (PropertyInfo p in typeof(Job).GetProperties())
					if (p.CanWrite)
						p.SetValue(this, p.GetValue(job, null), null);
				// The check keeps a null list null, since Array.ConvertAll throws on a null array.
				// Each frame gets its own new FramesJob built from the original element.
				if (job.FramesJobList != null)
					this.FramesJobList = Array.ConvertAll(job.FramesJobList, f => new FramesJob(f));
				// Clone gives a new array, but it holds the same VariantsJob references, so a
				// change to a variant object shows in both jobs.
				if (job.VariantsJobList != null)
					this.VariantsJobList = (VariantsJob[])job.VariantsJobList.Clone();
			}
		}

		public ulong JobID { get; set; }
		public ulong OrderID { get; set; }
		public int JobNumber { get; set; }
		public int StatusID { get; set; }
		public string StatusMessage { get; set; }
		/// <summary>PRINT, ALBUM, GIFT o COMPOSITION.</summary>
		public string WorkType { get; set; }
		public string LocalProductCode { get; set; }
		public string LocalProductCodeDescription { get; set; }
		public string LocalVariantCode { get; set; }
		public string LocalVariantCodeDescription { get; set; }
		public string ProductInvoiceCode { get; set; }
		public string ProductGroup { get; set; }
		public string ProductAdjust { get; set; }
		public int PaperSurfaceID { get; set; }
		public int PrintWidth { get; set; }
		public int PrintHeight { get; set; }
		public uint BorderWidth { get; set; }
		public int BorderColor { get; set; }
		public int PrintsRequested { get; set; }
		public int JobQuantity { get; set; }
		public double JobPriceAmount { get; set; }
		public double JobWeight { get; set; }
		public int ListCount { get; set; }
		public int PrintedSheets { get; set; }
		public string PrintedSheetSize { get; set; }
		public string RenderMode { get; set; }
		public string SpoolFile { get; set; }
		public string WorkPath { get; set; }
		public string ProjectTitle { get; set; }
		public string ProjectSubTitle { get; set; }
		public FramesJob[] FramesJobList { get; set; }
		public VariantsJob[] VariantsJobList { get; set; }
	}
}
