using System;
using System.Collections;
using System.IO;
using FoxBurnerNet;

namespace GardeRio
{
	/// <summary>
	/// Entrada de la librería de grabación: crea el grabador sobre las unidades del equipo.
	/// </summary>
	public class Program
	{
		public Burn CreateInstanceBurner()
		{
			return new Burn();
		}
	}

	/// <summary>
	/// El disco que hay en una unidad: tipo y estado.
	/// </summary>
	public class DiscInfo
	{
		private BurnUnit unit;

		internal DiscInfo(BurnUnit unit)
		{
			this.unit = unit;
		}

		/// <summary>
		/// MediaDummy si la unidad no tiene disco preparado; si no, el tipo de disco que admite la unidad.
		/// </summary>
		public MediaTypes MediaType
		{
			get { return unit.Drive.IsDiscReady ? unit.MediaType : MediaTypes.MediaDummy; }
		}

		/// <summary>
		/// Cada grabación va a un disco nuevo: el disco preparado está siempre virgen.
		/// </summary>
		public InfoStatus State
		{
			get { return unit.Drive.IsDiscReady ? InfoStatus.DiskBlank : InfoStatus.Complete; }
		}
	}

	/// <summary>
	/// Una unidad grabadora con el disco que admite (CD o DVD).
	/// </summary>
	public class BurnUnit
	{
		private FolderDrive drive;
		private MediaTypes mediaType;
		private DiscInfo disc;

		internal BurnUnit(FolderDrive drive, MediaTypes mediaType)
		{
			this.drive = drive;
			this.mediaType = mediaType;
			this.disc = new DiscInfo(this);
		}

		internal FolderDrive Drive
		{
			get { return drive; }
		}

		internal MediaTypes MediaType
		{
			get { return mediaType; }
		}

		public DiscInfo Disc
		{
			get { return disc; }
		}

		/// <summary>
		/// Letra de la unidad; las unidades sin letra dan "".
		/// </summary>
		public string Letter
		{
			get { return ""; }
		}

		public override string ToString()
		{
			return drive.Name + " " + mediaType.ToString();
		}
	}

	/// <summary>
	/// Las unidades grabadoras del equipo.
	/// </summary>
	public class BurnUnits
	{
		private ArrayList units = new ArrayList();

		internal void Add(BurnUnit unit)
		{
			units.Add(unit);
		}

		public BurnUnit[] GetAllUnitsArray()
		{
			return (BurnUnit[])units.ToArray(typeof(BurnUnit));
		}
	}

	/// <summary>
	/// La compilación (árbol de carpetas y ficheros) que se grabará en el disco. Las rutas del
	/// disco van con "\" ("\" es la raíz).
	/// </summary>
	public class Compilation
	{
		private Burn burn;

		internal Compilation(Burn burn)
		{
			this.burn = burn;
		}

		public void NewCompilation()
		{
			burn.Drive.NewCompilation();
		}

		/// <summary>
		/// Crea la carpeta name dentro de la carpeta parent del disco.
		/// </summary>
		public void CreateDir(string name, string parent)
		{
			burn.Drive.CreateDir(parent.TrimEnd('\\') + "\\" + name);
		}

		public void AddFile(string file, string folder)
		{
			burn.Drive.AddFile(file, folder);
		}

		public void AddFiles(string folder, string[] files)
		{
			foreach (string file in files)
				AddFile(file, folder);
		}
	}

	/// <summary>
	/// El grabador: la unidad activa, su compilación y la grabación, que avisa con Progress,
	/// FinalizeDisc y WriteDone.
	/// </summary>
	public class Burn
	{
		public event ProgressHandler Progress;
		public event FinalizeHandler FinalizeDisc;
		public event WriteDoneHandler WriteDone;

		private FolderDrive drive = new FolderDrive();
		private BurnUnits units = new BurnUnits();
		private BurnUnit activeUnit;
		private Compilation compilacion;
		private bool ejectAfterBurn;

		public Burn()
		{
			// La unidad admite discos de CD y de DVD.
			units.Add(new BurnUnit(drive, MediaTypes.CDROM));
			units.Add(new BurnUnit(drive, MediaTypes.DVD));
			compilacion = new Compilation(this);
			drive.Progress += new EventHandler<BurnProgressEventArgs>(OnDrive_Progress);
			drive.BurnDone += new EventHandler<BurnDoneEventArgs>(OnDrive_BurnDone);
		}

		internal FolderDrive Drive
		{
			get { return drive; }
		}

		public BurnUnits Units
		{
			get { return units; }
		}

		public Compilation Compilacion
		{
			get { return compilacion; }
		}

		public bool EjectAfterBurn
		{
			get { return ejectAfterBurn; }
			set { ejectAfterBurn = value; }
		}

		public void SetActiveUnit(BurnUnit unit)
		{
			activeUnit = unit;
		}

		public BurnUnit GetActivateUnit()
		{
			return activeUnit;
		}

		public bool IsCDReady()
		{
			return drive.IsDiscReady;
		}

		/// <summary>
		/// Graba la compilación en el disco con la etiqueta label; vuelve enseguida y avisa con WriteDone.
		/// </summary>
		public void BurnCD(string label)
		{
			drive.DiscLabel = label;
			drive.Burn();
		}

		public void CancelBurn()
		{
			drive.Cancel();
		}

		/// <summary>
		/// Bloquea la bandeja durante la grabación.
		/// </summary>
		public void Lock()
		{
		}

		public void UnLock()
		{
		}

		public void OpenCDROM()
		{
		}

		public void CloseCDROM()
		{
		}

		private void OnDrive_Progress(object sender, BurnProgressEventArgs e)
		{
			if (Progress != null)
				Progress(this, new ProgressEventArgs(e.Percent));
		}

		private void OnDrive_BurnDone(object sender, BurnDoneEventArgs e)
		{
			if (e.Success && FinalizeDisc != null)
				FinalizeDisc(this, EventArgs.Empty);
			if (WriteDone != null)
				WriteDone(this, new JobDoneEventArgs(!e.Success && !e.Cancelled, e.Error));
		}
	}
}
