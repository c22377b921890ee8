using System;
using System.Collections;
using System.IO;

using Fenvavik.IOF;
using Fenvavik.Util.Traza;
using fenvavik.OrderModel;

namespace iDeskAlbum.Operacion
{
	/// <summary>
	/// Writes the produced job into iDesk's order (the Order the host gave the editor): each
	/// rendered file becomes a frame, each sheet a print of the job, a frame numbered after the
	/// order's highest as iDesk numbers them (a print's FrameInternalID is the frame number). The
	/// lists are replaced, not changed in place, so that TransaccionOrder can put the previous
	/// ones back on abort.
	/// </summary>
	public sealed class EditorIOFIDesk : EmisorTraza, IEditorIOF
	{
		private Modelo modelo;

		public EditorIOFIDesk(IContextoTraza traza, Modelo modelo) : base(traza)
		{
			if (modelo == null)
				throw new ArgumentNullException("modelo");

			this.modelo = modelo;
		}

		private Order ObtenerOrder()
		{
			return modelo.ObtenerOrder();
		}

		private Job[] ObtenerJobs()
		{
			Job[] jobs = ObtenerOrder().JobList;
			return jobs == null ? new Job[0] : jobs;
		}

		private Frame[] ObtenerFrames()
		{
			Frame[] frames = ObtenerOrder().FrameList;
			return frames == null ? new Frame[0] : frames;
		}

		private Job BuscarJob(ulong jobId)
		{
			foreach (Job job in ObtenerJobs())
			{
				if (job.JobID == jobId)
					return job;
			}
			return null;
		}

		#region IEditorIOF

		public int Contar_Jobs()
		{
			return ObtenerJobs().Length;
		}

		public bool Obtener_JobNumber(ulong jobId, out int jobNumber)
		{
			Job job = BuscarJob(jobId);
			jobNumber = job == null ? 0 : job.JobNumber;
			return job != null;
		}

		/// <summary>
		/// Removes the job's prints (and, if asked, their files and the job's spool file from the
		/// output folder), so the job can be produced again. Frames no job prints any more leave
		/// the order with them: the order is sent as it is when it is not registered on line.
		/// </summary>
		public void Vaciar_Job(ulong jobId, string carpetaSalida, bool borrarArchivos)
		{
			Job job = BuscarJob(jobId);
			if (job == null)
				return;

			if (borrarArchivos && job.FramesJobList != null)
			{
				foreach (FramesJob print in job.FramesJobList)
				{
					foreach (Frame frame in ObtenerFrames())
					{
						if ((ulong)frame.FrameNumber == print.FrameInternalID)
							BorrarArchivo(carpetaSalida, frame.ImageName);
					}
				}
			}
			if (borrarArchivos)
				BorrarArchivo(carpetaSalida, job.SpoolFile);
			job.FramesJobList = new FramesJob[0];
			Order order = ObtenerOrder();
			fenvavik.OrderManager.OrderManager.purgue(ref order);
			order.NumberOfFrames = order.FrameList.Length;
			Traza.RegistrarSucesoF(AmbitoTraza.Modelo, "Job [{0}] emptied", job.JobNumber);
		}

		public int Agregar_Frame(string imageId, string imageName, long fileSize, bool imageEncrypted, string crc32)
		{
			Order order = ObtenerOrder();
			Frame[] frames = ObtenerFrames();

			Frame frame = new Frame();
			frame.FrameNumber = 1;
			foreach (Frame otro in frames)
			{
				frame.FrameNumber = Math.Max(frame.FrameNumber, otro.FrameNumber + 1);
			}
			frame.FrameID = (ulong)frame.FrameNumber;
			frame.ImageID = imageId;
			frame.ImageName = imageName;
			frame.FileSize = fileSize;
			frame.ImageEncrypted = imageEncrypted;
			frame.CRC32 = crc32;

			Frame[] nuevos = new Frame[frames.Length + 1];
			frames.CopyTo(nuevos, 0);
			nuevos[frames.Length] = frame;
			order.FrameList = nuevos;
			order.NumberOfFrames = nuevos.Length;
			return frame.FrameNumber;
		}

		public void Agregar_Print(int jobNumber, ProductAdjustIOF productAdjust, int frameNumber, string coverRef, int printsRequested)
		{
			foreach (Job job in ObtenerJobs())
			{
				if (job.JobNumber != jobNumber)
					continue;

				FramesJob print = new FramesJob();
				print.JobInternalID = job.JobID;
				print.FrameInternalID = (ulong)frameNumber;
				print.PrintsRequested = printsRequested;
				print.ProductAdjust = productAdjust.ToString().ToUpper();

				FramesJob[] prints = job.FramesJobList == null ? new FramesJob[0] : job.FramesJobList;
				FramesJob[] nuevos = new FramesJob[prints.Length + 1];
				prints.CopyTo(nuevos, 0);
				nuevos[prints.Length] = print;
				job.FramesJobList = nuevos;
				return;
			}
			throw new ArgumentException(string.Format("The job [{0}] does not exist", jobNumber), "jobNumber");
		}

		public int Agregar_Job_ALBUM(ALBUMJobParams parametros)
		{
			return AgregarJob("ALBUM", parametros);
		}

		public int Agregar_Job_COMPOSITION(TemplateJobParams parametros)
		{
			return AgregarJob("COMPOSITION", parametros);
		}

		public int Agregar_Job_GIFT(TemplateJobParams parametros)
		{
			return AgregarJob("GIFT", parametros);
		}

		#endregion

		/// <summary>
		/// A job already in the order (same JobID) is filled again in place and keeps its number;
		/// any other is added at the end.
		/// </summary>
		private int AgregarJob(string workType, TemplateJobParams parametros)
		{
			if (parametros == null)
				throw new ArgumentNullException("parametros");

			Order order = ObtenerOrder();
			Job job = parametros.jobId == JobIOF.IdNulo ? null : BuscarJob(parametros.jobId);
			if (job == null)
			{
				Job[] jobs = ObtenerJobs();
				job = new Job();
				// a new job takes an id of its own in the order: the cart and iDesk tell jobs by it
				ulong idNuevo = 1;
				foreach (Job otro in jobs)
				{
					idNuevo = Math.Max(idNuevo, otro.JobID + 1);
				}
				job.JobID = parametros.jobId == JobIOF.IdNulo ? idNuevo : parametros.jobId;
				job.OrderID = order.OrderID;
				job.JobNumber = jobs.Length + 1;
				job.FramesJobList = new FramesJob[0];

				Job[] nuevos = new Job[jobs.Length + 1];
				jobs.CopyTo(nuevos, 0);
				nuevos[jobs.Length] = job;
				order.JobList = nuevos;
				order.NumberOfJobs = nuevos.Length;
			}
			else
			{
				order.OrderPriceAmount -= job.JobPriceAmount;
			}

			job.WorkType = workType;
			job.LocalProductCode = parametros.localProductCode;
			job.LocalProductCodeDescription = parametros.localProductCodeDescription;
			job.ProductInvoiceCode = parametros.accountingCode;
			job.PaperSurfaceID = (int)parametros.paperSurface;
			job.PrintWidth = (int)Math.Round(parametros.printSizeMm.Width);
			job.PrintHeight = (int)Math.Round(parametros.printSizeMm.Height);
			job.BorderWidth = (uint)Math.Round(parametros.borderWidthMm);
			job.BorderColor = parametros.borderColor.ToArgb();
			job.PrintsRequested = parametros.printsRequested;
			job.JobQuantity = parametros.printsRequested;
			job.JobPriceAmount = (double)parametros.priceAmount;
			job.PrintedSheets = parametros.sheets;
			job.ListCount = parametros.picturesUsed;
			job.SpoolFile = parametros.spoolFile;
			// the job's work folder (its photos; an album's composition): "Your products" edits and removes the job from it
			job.WorkPath = modelo.ObtenerUbicacionCarpetaCatalogo();
			job.RenderMode = parametros.renderMode.ToString();
			job.ProjectTitle = parametros.projectTitle;
			job.ProjectSubTitle = parametros.projectSubTitle;

			ArrayList variantes = new ArrayList();
			if (parametros.productOptions != null)
			{
				foreach (ProductOptionIOF opcion in parametros.productOptions)
				{
					VariantsJob variante = new VariantsJob();
					variante.JobID = job.JobID;
					variante.VariantCode = opcion.code;
					variante.VariantText = opcion.selection;
					variantes.Add(variante);
				}
			}
			job.VariantsJobList = (VariantsJob[])variantes.ToArray(typeof(VariantsJob));

			order.OrderPriceAmount += job.JobPriceAmount;
			Traza.RegistrarSucesoF(AmbitoTraza.Modelo, "Job [{0}] {1} [{2}] added to the order", job.JobNumber, workType, job.LocalProductCode);
			return job.JobNumber;
		}

		private void BorrarArchivo(string carpeta, string nombre)
		{
			if (carpeta == null || nombre == null || nombre.Length < 1)
				return;
			try
			{
				string ubicacion = Path.Combine(carpeta, nombre);
				if (File.Exists(ubicacion))
					File.Delete(ubicacion);
			}
			catch (Exception ex)
			{
				Traza.RegistrarErrorF(AmbitoTraza.Fichero, "Cannot delete [{0}]. {1}", nombre, ex.Message);
			}
		}
	}
}
