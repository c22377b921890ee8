using System;
using System.Collections;
using System.IO;

namespace fenvavik.utils.FileManagement
{
	public delegate void OnCopyStartEvent(string source, string destiny);
	public delegate void OnCopyEndEvent(string source, string destiny);
	public delegate void OnCopyLogEvent(string origin, string destiny);
	public delegate void OnCopyProgressEvent(int percent);

	/// <summary>
	/// Whether a file that is already at the destination is replaced.
	/// </summary>
	public enum OverwritePolicy
	{
		Always,
		IfNewer
	}

	/// <summary>
	/// Attributes of the copied files: as at the source, or plain (not read-only) at the destination.
	/// </summary>
	public enum FileAttributesPolicy
	{
		Keep,
		NormalInDestination
	}

	/// <summary>
	/// Names of the copied files: kept as at the source.
	/// </summary>
	public enum RenamePolicy
	{
		DoNotRename
	}

	public enum DriveType
	{
		Fixed,
		Removable,
		CDRom,
		Network
	}

	/// <summary>
	/// A drive of this machine, with its root ("D:\").
	/// </summary>
	public class Unit
	{
		public string DriveLetter;

		/// <summary>
		/// Free and total bytes of the drive.
		/// </summary>
		public ulong FreeSpace;
		public ulong Size;

		/// <summary>
		/// The drive of the letter ("C:"); on a system without drive letters, the root drive.
		/// </summary>
		public static Unit GetUnitByDriveLetter(string driveLetter)
		{
			DriveInfo drive = new DriveInfo(Path.DirectorySeparatorChar == '\\' ? driveLetter : "/");
			Unit unit = new Unit();
			unit.DriveLetter = drive.RootDirectory.FullName;
			unit.FreeSpace = (ulong)drive.AvailableFreeSpace;
			unit.Size = (ulong)drive.TotalSize;
			return unit;
		}

		public static Unit[] GetAvailableUnits(DriveType type)
		{
			ArrayList units = new ArrayList();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
				if (drive.DriveType.ToString() == type.ToString())
				{
					Unit unit = new Unit();
					unit.DriveLetter = drive.RootDirectory.FullName;
					units.Add(unit);
				}
			return (Unit[])units.ToArray(typeof(Unit));
		}
	}

	/// <summary>
	/// Copies a folder tree telling its progress (CopyStart, CopyLog for each file, CopyProgress in
	/// percent of the files, CopyEnd), and measures files and folders.
	/// </summary>
	public class FileManager
	{
		public OverwritePolicy FileOverwritePolicy = OverwritePolicy.Always;
		public FileAttributesPolicy AttributesPolicy = FileAttributesPolicy.Keep;
		public RenamePolicy RenamingPolicy = RenamePolicy.DoNotRename;

		public event OnCopyStartEvent CopyStart;
		public event OnCopyEndEvent CopyEnd;
		public event OnCopyLogEvent CopyLog;
		public event OnCopyProgressEvent CopyProgress;

		public void CopyTree(string source, string destiny)
		{
			if (CopyStart != null)
				CopyStart(source, destiny);

			string root = Path.GetFullPath(source).TrimEnd(Path.DirectorySeparatorChar);
			string[] files = Directory.GetFiles(root, "*", SearchOption.AllDirectories);
			foreach (string dir in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
				Directory.CreateDirectory(Path.Combine(destiny, dir.Substring(root.Length + 1)));
			Directory.CreateDirectory(destiny);

			for (int i = 0; i < files.Length; i++)
			{
				string target = Path.Combine(destiny, files[i].Substring(root.Length + 1));
				if (FileOverwritePolicy == OverwritePolicy.Always || !File.Exists(target) || File.GetLastWriteTimeUtc(files[i]) > File.GetLastWriteTimeUtc(target))
				{
					if (File.Exists(target))
						File.SetAttributes(target, FileAttributes.Normal);
					File.Copy(files[i], target, true);
					if (AttributesPolicy == FileAttributesPolicy.NormalInDestination)
						File.SetAttributes(target, FileAttributes.Normal);
					if (CopyLog != null)
						CopyLog(files[i], target);
				}
				if (CopyProgress != null)
					CopyProgress((i + 1) * 100 / files.Length);
			}

			if (CopyEnd != null)
				CopyEnd(source, destiny);
		}

		public static long FileSize(string filename)
		{
			return new FileInfo(filename).Length;
		}

		/// <summary>
		/// Bytes of the files of the folder and, unless topfolderonly, of its subfolders.
		/// </summary>
		public static ulong DirectorySize(string path, bool topfolderonly)
		{
			return GetDirectorySize(path, !topfolderonly);
		}

		public static ulong GetDirectorySize(string path, bool recursive)
		{
			ulong size = 0;
			foreach (string file in Directory.GetFiles(path, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
				size += (ulong)new FileInfo(file).Length;
			return size;
		}
	}
}
