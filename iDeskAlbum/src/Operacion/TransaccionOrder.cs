/*
 * Wraps an Order for one job so that a render attempt can be committed or rolled back. The
 * constructor takes a snapshot of the order's frame list, job list, job and frame counts, and
 * price. Confirmar clears the status of the job whose number matches jobNumber. Abortar writes the
 * snapshot back onto the order and then marks that job as failed with the given status. Both
 * methods look the job up in the order's current job list and change no job if none has that
 * number.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using fenvavik.OrderModel;

namespace iDeskAlbum.Operacion
{
	/// <summary>
	/// Summary description for TransaccionOrder.
	/// </summary>
	public sealed class TransaccionOrder
	{
		private Order order;
		/// <summary>
		/// Values captured at construction and written back by Abortar.
		/// </summary>
		private Frame[] frameList;
		private Job[] jobList;
		private int numberOfJobs;
		private int numberOfFrames;
		private double orderPriceAmount;
		/// <summary>
		/// Number of the job this transaction affects, matched against Job.JobNumber.
		/// </summary>
		private int jobNumber;
		private string carpetaSalida;

		public TransaccionOrder(Order order, int jobNumber, string carpetaSalida)
		{
			this.Comenzar(order, jobNumber, carpetaSalida);
		}

		private void Comenzar(Order order, int jobNumber, string carpetaSalida)
		{
			// Only the order is validated; the job number and folder are stored as given.
			if (order == null)
				throw new ArgumentNullException("order");

			this.order = order;
			this.frameList = this.order.FrameList;
			this.jobList = this.order.JobList;
			this.numberOfJobs = this.order.NumberOfJobs;
			this.numberOfFrames = this.order.NumberOfFrames;
			this.orderPriceAmount = this.order.OrderPriceAmount;
			this.jobNumber = jobNumber;
			this.carpetaSalida = carpetaSalida;
		}

		public void Confirmar()
		{
			Job job;

			// On success the job's status id is reset to 0 and its message is emptied.
			if (this.ObtenerJobAfectado(out job))
			{
				job.StatusID = 0;
				job.StatusMessage = string.Empty;
			}
		}

		private void AlmacenarOrder()
		{
			string archivo = Path.Combine(this.carpetaSalida, "order_dump_xml.fenvavik");
			XmlTextWriter escritor = new XmlTextWriter(archivo, System.Text.Encoding.UTF8);
			escritor.Formatting = Formatting.Indented;
			try
			{
				XmlSerializer serializador = new XmlSerializer(typeof (Order));
				serializador.Serialize(escritor, this.order);
			}
			catch(Exception ex)
			{
				string errorMessage = ex.Message;
			}
			finally
			{
				escritor.Close();
			}
		}


		public void Abortar(int jobStatus)
		{
			// The snapshot is restored before the lookup, so the job is searched for in the
			// restored list.
			this.order.FrameList = frameList;
			this.order.JobList = jobList;
			this.order.NumberOfJobs = numberOfJobs;
			this.order.NumberOfFrames = numberOfFrames;
			this.order.OrderPriceAmount = orderPriceAmount;

			Job job;
			if (this.ObtenerJobAfectado(out job))
			{
				// Records the caller's status code with a fixed message and clears the spool file.
				job.StatusID = jobStatus;
				job.StatusMessage = "Render failed";
				job.SpoolFile = string.Empty;
			}
		}

		private bool ObtenerJobAfectado(out Job job)
		{
			// Returns the first job with a matching number, reading order.JobList at the time of
			// the call.
			foreach(Job currentJob in order.JobList)
			{
				if (currentJob.JobNumber == this.jobNumber)
				{
					job = currentJob;
					return true;
				}
			}

			job = null;
			return false;
		}
	}
}
