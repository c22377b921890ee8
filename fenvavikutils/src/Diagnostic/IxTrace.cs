/*
 * Keeps one process-wide table of named Tracer objects and routes log, error and exception
 * messages to them. The "Log", "Error" and "Exception" tracers are created on first use, each with
 * its own format and encryption flag. The write, add, remove and clear methods all take the static
 * lock sync before touching the table. A write that the tracer reports as done raises TracerTrace,
 * and a newly created tracer raises TracerAdded. LoadNormalData and LoadEncryptedData read a trace
 * file back as lines.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Collections;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Static Logger and Tracer
	/// </summary>
	public class IxTrace : IDisposable
	{
		/// <summary>
		/// All state is static, so creating an instance resets the shared basePath to the directory
		/// of the assembly that called this constructor, for every caller.
		/// </summary>
		public IxTrace()
		{
			basePath=Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
		}

		// Event handlers
		private static IxTraceEventHandler TracerTraceHandler;
		private static IxTraceAddedEventHandler TracerAddedHandler;

		// tracer keys
		private static string EXCEPTION_TRACER="Exception";
		/// <summary>
		/// Keys for the built-in tracers in tracers, also passed to event handlers. If a tracer is
		/// added with Add("Log") before first use, WriteLog writes to that tracer instead of
		/// creating its own.
		/// </summary>
		private static string LOG_TRACER="Log";
		private static string ERROR_TRACER="Error";

		// tracer formats
		private static TraceFormat defaultFormat=TraceFormat.Excel;
		/// <summary>
		/// Each format is read only when its built-in tracer is first created by GetLogTracer,
		/// GetErrorTracer or GetExceptionTracer, so later changes do not affect a tracer that
		/// already exists. defaultFormat is used by Add and GetTracer.
		/// </summary>
		private static TraceFormat logFormat=TraceFormat.Excel;
		private static TraceFormat errorFormat=TraceFormat.Excel;
		private static TraceFormat exceptionFormat=TraceFormat.Text;

		// tracers collection
		private static Hashtable tracers=new Hashtable();
		/// <summary>
		/// Defaults copied into each Tracer when it is constructed. maxsize is 1024*1024 =
		/// 1,048,576.
		/// </summary>
		private static TraceLevel maxlevel=TraceLevel.Verbose;
		private static int maxsize=1024*1024;
		private static int maxfiles=10;
		/// <summary>
		/// The one lock object used by every Monitor.Enter here. Monitor is reentrant, so a
		/// TracerTrace handler that traces again on the same thread does not block on it.
		/// </summary>
		private static object sync=new object();
		/// <summary>
		/// Directory used for tracers created without an explicit path. The instance constructor
		/// and the BasePath setter overwrite it.
		/// </summary>
		private static string basePath=Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
		
		/// <summary>
		/// encrypt is the default for the Add overloads that take no enc argument. The other three
		/// flags belong to the built-in tracers, and GetTracer also uses encryptEx.
		/// </summary>
		private static bool encrypt=false;
		private static bool encryptEx=false;
		private static bool encryptError=false;
		private static bool encryptLog=false;

		/// <summary>
		/// Finalizing any instance closes and empties the shared table, which affects every caller,
		/// not only this object.
		/// </summary>
		~IxTrace()
		{
			Clear();
		}

		#region Get/Set properties

		public static string BasePath {
			get { return basePath; }
			set { basePath=value; }
		}

		public static int MaxFiles {
			get { return maxfiles; }
			set { maxfiles=value; }
		}

		public static int MaxSize {
			get { return maxsize; }
			set { maxsize=value; }
		}

		/// <summary>
		/// Besides setting the default for new tracers, the setter pushes the level into every
		/// tracer already in the table. MaxSize, MaxFiles and the formats only affect tracers
		/// created afterwards.
		/// </summary>
		public static TraceLevel MaxLevel {
			get { return maxlevel; }
			set {
				maxlevel=value;
				foreach(Tracer tracer in tracers.Values)
					tracer.MaxLevel=value;
			}
		}

		public static TraceFormat DefaultFormat {
			get { return defaultFormat; }
			set { defaultFormat=value; }
		}

		public static TraceFormat LogFormat {
			get { return logFormat; }
			set { logFormat=value; }
		}

		public static TraceFormat ErrorFormat {
			get { return errorFormat; }
			set { errorFormat=value; }
		}

		public static TraceFormat ExceptionFormat {
			get { return exceptionFormat; }
			set { exceptionFormat=value; }
		}

		/// <summary>
		/// Write-only. It sets the Add default and the three built-in flags together, and tracers
		/// that already exist keep the setting they were created with.
		/// </summary>
		public static bool EncryptAll {
			set { encrypt=value; EncryptLog=value; EncryptError=value; EncryptEx=value; }
		}

		public static bool Encrypt {
			get { return encrypt; }
			set { encrypt=value; }
		}

		public static bool EncryptLog {
			get { return encryptLog; }
			set { encryptLog=value; }
		}

		public static bool EncryptError {
			get { return encryptError; }
			set { encryptError=value; }
		}

		public static bool EncryptEx {
			get { return encryptEx; }
			set { encryptEx=value; }
		}
		#endregion Get/Set properties

		#region Events

		/// <summary>
		/// Synchronized on static accessors locks on the type object, which is a different lock
		/// from sync.
		/// </summary>
		public static event IxTraceEventHandler TracerTrace {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { TracerTraceHandler+=value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { TracerTraceHandler-=value; }
		}
		
		public static event IxTraceAddedEventHandler TracerAdded {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { TracerAddedHandler+=value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { TracerAddedHandler-=value; }
		}

		/// <summary>
		/// Handlers run synchronously with the tracer as sender. When called from the write methods
		/// they run while sync is held.
		/// </summary>
		public static void SendEvent_TracerTrace(String key,Tracer tracer)
		{
			if(TracerTraceHandler!=null)
				TracerTraceHandler(tracer,new IxTraceEventArgs(key,tracer));
		}

		public static void SendEvent_TracerAdded(String key,Tracer tracer)
		{
			if(TracerAddedHandler!=null)
				TracerAddedHandler(tracer,new IxTraceEventArgs(key,tracer));
		}
		#endregion Events

		#region Static functions

		/// <summary>
		/// GetLogTracer creates the Log tracer if it is missing, so this call can raise
		/// TracerAdded.
		/// </summary>
		public static string GetLogTracerPath()
		{
			Tracer tracer=GetLogTracer();
			if(tracer!=null)
				return tracer.FilePath;

			return "";
		}

		/// <summary>
		/// FileShare.ReadWrite allows reading a file that a tracer still holds open for writing.
		/// Splitting only on '\n' keeps any '\r', so "a\r\nb\n" gives "a\r", "b" and "". Any
		/// failure, such as a missing file, returns null.
		/// </summary>
		public static string[] LoadNormalData(string filepath)
		{
			string[] lines=null;
			FileStream fs=null;
			StreamReader sr=null;

			try {
				fs=File.Open(filepath,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
				sr=new StreamReader(fs);
				string text=sr.ReadToEnd();
				lines=text.Split(new char[] {'\n'});
			} catch {
			} finally {
				try {
					// Closing the reader also closes fs, so the second close that follows does
					// nothing further.
					if(sr!=null)
						sr.Close();
				} catch {
				}

				if(fs!=null)
					fs.Close();
			}

			return lines;
		}

		/// <summary>
		/// Works like LoadNormalData, but the bytes pass through a DES decryptor built with a fixed
		/// key and IV. Only data encrypted with that same key and IV decodes.
		/// </summary>
		public static string[] LoadEncryptedData(string filepath)
		{
			string[] lines=null;
			CryptoStream cs=null;
			FileStream fs=null;
			StreamReader sr=null;
			DES des=null;

			try {
				fs=File.Open(filepath,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);

				des=new DESCryptoServiceProvider();
				des.Key=System.Text.Encoding.ASCII.GetBytes("CHANGEME");
				des.IV=System.Text.Encoding.ASCII.GetBytes("CHANGEME");

				cs=new CryptoStream(fs,des.CreateDecryptor(),CryptoStreamMode.Read);
				sr=new StreamReader(cs);

				string text=sr.ReadToEnd();
				lines=text.Split(new char[] {'\n'});
			} catch(Exception ex) {
				// On any failure the reason goes to System.Diagnostics.Trace and null is returned,
				// so partly read text is discarded.
				Trace.WriteLine("No se puede desencriptar trazas. Motivo: "+ex.ToString());
			} finally {
				// The crypto stream, reader, file and DES object are released in that order, each
				// in its own try, so one failing close does not skip the rest. des.Clear wipes the
				// key material.
				try {
					if(cs!=null)
						cs.Close();
				} catch {

				}

				try {
					if(sr!=null)
						sr.Close();
				} catch {

				}

				try {
					if(fs!=null)
						fs.Close();
				} catch {

				}

				try {
					if(des!=null)
						des.Clear();
				} catch {
				}
			}

			return lines;
		}
		#endregion

		#region Write Exception methods

		/// <summary>
		/// These overloads fill in an empty message, TraceLevel.Exception, TraceType.Exception and
		/// no dialog.
		/// </summary>
		public static void WriteException(Exception ex)
		{
			WriteException("",ex,TraceLevel.Exception,TraceType.Exception,false);
		}

		public static void WriteException(Exception ex,bool showdialog)
		{
			WriteException("",ex,TraceLevel.Exception,TraceType.Exception,showdialog);
		}

		public static void WriteException(string appmessage,Exception ex)
		{
			WriteException(appmessage,ex,TraceLevel.Exception,TraceType.Exception,false);
		}

		public static void WriteException(string appmessage,Exception ex,bool showdialog)
		{
			WriteException(appmessage,ex,TraceLevel.Exception,TraceType.Exception,showdialog);
		}

		public static void WriteException(string appmessage,Exception ex,TraceLevel tracelevel,bool showdialog)
		{
			WriteException(appmessage,ex,tracelevel,TraceType.Exception,showdialog);
		}

		/// <summary>
		/// Writes to the Exception tracer, creating it if needed, and raises TracerTrace only when
		/// WriteException returns true. The dialog is shown while sync is still held, so other
		/// threads that trace wait until ExceptionForm.Show returns.
		/// </summary>
		public static void WriteException(string appmessage,Exception ex,TraceLevel tracelevel,TraceType tracetype,bool showdialog)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer=GetExceptionTracer();
				if(tracer!=null && tracer.WriteException(appmessage,ex,tracelevel,tracetype))
					SendEvent_TracerTrace(EXCEPTION_TRACER,tracer);
				
				if(showdialog)
					ExceptionForm.Show(ex,"Exception: "+appmessage);
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write Exception methods

		#region WriteLog automatic methods

		/// <summary>
		/// The defaults are Verbose, Normal and empty source fields.
		/// </summary>
		public static void WriteLog(string message)
		{
			WriteLog(message,TraceLevel.Verbose,TraceType.Normal,"","","");
		}

		public static void WriteLog(string message,TraceLevel tracelevel)
		{
			WriteLog(message,tracelevel,TraceType.Normal,"","","");
		}

		public static void WriteLog(string message,TraceLevel tracelevel,TraceType tracetype)
		{
			WriteLog(message,tracelevel,tracetype,"","","");
		}

		public static void WriteLog(string message,TraceLevel tracelevel,TraceType tracetype,string filename,string functionname,string classname)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer=GetLogTracer();
				if(tracer!=null && tracer.Write(message,tracelevel,tracetype,filename,functionname,classname))
					SendEvent_TracerTrace(LOG_TRACER,tracer);
			} finally {
				Monitor.Exit(sync);
			}
		}

		/// <summary>
		/// Makes two separate locked calls, so another thread's entry can land between the Log line
		/// and the Error line. TraceType defaults to Error here, not Normal.
		/// </summary>
		public static void WriteLogAndError(string message)
		{
			WriteLog(message,TraceLevel.Verbose,TraceType.Error,"","","");
			WriteError(message,TraceLevel.Verbose,TraceType.Error,"","","");
		}

		public static void WriteLogAndError(string message,TraceLevel tracelevel)
		{
			WriteLog(message,tracelevel,TraceType.Error,"","","");
			WriteError(message,tracelevel,TraceType.Error,"","","");
		}

		public static void WriteLogAndError(string message,TraceLevel tracelevel,TraceType tracetype)
		{
			WriteLog(message,tracelevel,tracetype,"","","");
			WriteError(message,tracelevel,tracetype,"","","");
		}

		public static void WriteLogAndError(string message,TraceLevel tracelevel,TraceType tracetype,string filename,string functionname,string classname)
		{
			WriteLog(message,tracelevel,tracetype,filename,functionname,classname);
			WriteError(message,tracelevel,tracetype,filename,functionname,classname);
		}
		
		#endregion WriteLogAndError automatic methods

		#region WriteError automatic methods

		public static void WriteError(string message)
		{
			WriteError(message,TraceLevel.Verbose,TraceType.Error,"","","");
		}

		public static void WriteError(string message,TraceLevel tracelevel)
		{
			WriteError(message,tracelevel,TraceType.Error,"","","");
		}

		public static void WriteError(string message,TraceLevel tracelevel,TraceType tracetype)
		{
			WriteError(message,tracelevel,tracetype,"","","");
		}

		/// <summary>
		/// Same flow as WriteLog, but the target is the Error tracer with its own format and
		/// encryption flag.
		/// </summary>
		public static void WriteError(string message,TraceLevel tracelevel,TraceType tracetype,string filename,string functionname,string classname)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer=GetErrorTracer();
				if(tracer!=null && tracer.Write(message,tracelevel,tracetype,filename,functionname,classname))
					SendEvent_TracerTrace(ERROR_TRACER,tracer);
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion WriteError automatic methods

		#region Write to a tracer key

		public static void Write(string tracername,string message)
		{
			Write(tracername,message,TraceLevel.Verbose,TraceType.Normal,"","","");
		}

		public static void Write(string tracername,string message,TraceLevel tracelevel)
		{
			Write(tracername,message,tracelevel,TraceType.Normal,"","","");
		}
		
		public static void Write(string tracername,string message,TraceLevel tracelevel,TraceType tracetype)
		{
			Write(tracername,message,tracelevel,tracetype,"","","");
		}

		/// <summary>
		/// A name that is not in the table is ignored and no tracer is created, unlike
		/// Write(String, Tracer). A null name makes Hashtable.ContainsKey throw
		/// ArgumentNullException.
		/// </summary>
		public static void Write(string tracername,string message,TraceLevel tracelevel,TraceType tracetype,string filename,string functionname,string classname)
		{
			Monitor.Enter(sync);

			try {
				if(tracers.ContainsKey(tracername)) {
					Tracer tracer=(Tracer)tracers[tracername];
					if(tracer!=null && tracer.Write(message,tracelevel,tracetype,filename,functionname,classname))
						SendEvent_TracerTrace(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write to a tracer key

		#region Write an exception to a tracer key

		/// <summary>
		/// Exceptions sent to a named tracer default to TraceType.Error, whereas WriteException
		/// uses TraceType.Exception.
		/// </summary>
		public static void Write(string tracername,Exception ex)
		{
			Write(tracername,"",ex,TraceLevel.Exception,TraceType.Error,false);
		}

		public static void Write(string tracername,Exception ex,bool showdialog)
		{
			Write(tracername,"",ex,TraceLevel.Exception,TraceType.Error,showdialog);
		}

		public static void Write(string tracername,String appmessage,Exception ex)
		{
			Write(tracername,appmessage,ex,TraceLevel.Exception,TraceType.Error,false);
		}

		public static void Write(string tracername,String appmessage,Exception ex,bool showdialog)
		{
			Write(tracername,appmessage,ex,TraceLevel.Exception,TraceType.Error,showdialog);
		}

		public static void Write(string tracername,String appmessage,Exception ex,TraceLevel tracelevel,bool showdialog)
		{
			Write(tracername,appmessage,ex,tracelevel,TraceType.Error,showdialog);
		}

		/// <summary>
		/// The dialog is shown even when tracername is not found, and it has no "Exception: "
		/// caption prefix.
		/// </summary>
		public static void Write(string tracername,String appmessage,Exception ex,TraceLevel tracelevel,TraceType tracetype,bool showdialog)
		{
			Monitor.Enter(sync);

			try {
				if(tracers.ContainsKey(tracername)) {
					Tracer tracer=(Tracer)tracers[tracername];
					if(tracer!=null && tracer.WriteException(appmessage,ex,tracelevel,tracetype))
						SendEvent_TracerTrace(tracername,tracer);
				}				
			
				if(showdialog)
					ExceptionForm.Show(ex);
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write an exception to a tracer key

		#region Write an exception to a set of tracer keys

		public static void Write(string[] tracernames,Exception ex)
		{
			Write(tracernames,"",ex,TraceLevel.Exception,TraceType.Error,false);
		}

		public static void Write(string[] tracernames,Exception ex,bool showdialog)
		{
			Write(tracernames,"",ex,TraceLevel.Exception,TraceType.Error,showdialog);
		}

		public static void Write(string[] tracernames,String appmessage,Exception ex)
		{
			Write(tracernames,appmessage,ex,TraceLevel.Exception,TraceType.Error,false);
		}

		public static void Write(string[] tracernames,String appmessage,Exception ex,bool showdialog)
		{
			Write(tracernames,appmessage,ex,TraceLevel.Exception,TraceType.Error,showdialog);
		}

		public static void Write(string[] tracernames,String appmessage,Exception ex,TraceLevel tracelevel,bool showdialog)
		{
			Write(tracernames,appmessage,ex,tracelevel,TraceType.Error,showdialog);
		}

		/// <summary>
		/// Each name is looked up separately. Unknown names are skipped, and a name repeated in the
		/// array is written once per occurrence.
		/// </summary>
		public static void Write(string[] tracernames,String appmessage,Exception ex,TraceLevel tracelevel,TraceType tracetype,bool showdialog)
		{
			Monitor.Enter(sync);

			try {
				foreach(string tracername in tracernames) {
					if(tracers.ContainsKey(tracername)) {
						Tracer tracer=(Tracer)tracers[tracername];
						if(tracer!=null && tracer.WriteException(appmessage,ex,tracelevel,tracetype))
							SendEvent_TracerTrace(tracername,tracer);
					}
				}
				
				if(showdialog)
					ExceptionForm.Show(ex);
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write an exception to a set of tracer keys

		#region Write to all existing tracers

		public static void WriteAll(string message)
		{
			WriteAll(message,TraceLevel.Verbose,TraceType.Normal,"","","");
		}

		public static void WriteAll(string message,TraceLevel tracelevel)
		{
			WriteAll(message,tracelevel,TraceType.Normal,"","","");
		}

		public static void WriteAll(string message,TraceLevel tracelevel,TraceType tracetype)
		{
			WriteAll(message,tracelevel,tracetype,"","","");
		}

		/// <summary>
		/// TracerTrace handlers run inside the enumeration of tracers.Keys. If a handler adds or
		/// removes a tracer, the enumerator throws InvalidOperationException.
		/// </summary>
		public static void WriteAll(string message,TraceLevel tracelevel,TraceType tracetype,string filename,string functionname,string classname)
		{
			Monitor.Enter(sync);

			try {
				foreach(string key in tracers.Keys) {
					Tracer tracer=(Tracer)tracers[key];
					if(tracer!=null && tracer.Write(message,tracelevel,tracetype,filename,functionname,classname))
						SendEvent_TracerTrace(key,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write to all existing tracers

		#region Write to the specified tracer

		/// <summary>
		/// Copies text, level, type and source fields from tracerdata into the named tracer, which
		/// GetTracer creates if it is missing.
		/// </summary>
		public static void Write(String tracername,Tracer tracerdata)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer=GetTracer(tracername);
				if(tracer!=null && tracer.Write(tracerdata.TraceText,tracerdata.TraceLevel,tracerdata.TraceType,tracerdata.FileName,tracerdata.FunctionName,tracerdata.ClassName))
					SendEvent_TracerTrace(tracername,tracer);
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Write to the specified tracer

		#region Add or remove a tracer from the collection

		/// <summary>
		/// If the name already exists, nothing changes and no event is raised. The name is also
		/// passed as the folder argument, with "trazas.log" as the file name.
		/// </summary>
		public static void Add(string tracername)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer;
				
				if(!tracers.ContainsKey(tracername)) {
					tracer=new Tracer(basePath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,defaultFormat,encrypt);
					tracers.Add(tracername,tracer);
					SendEvent_TracerAdded(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}

		public static void Add(string tracername,string directorypath)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer;
				
				if(!tracers.ContainsKey(tracername)) {
					tracer=new Tracer(directorypath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,defaultFormat,encrypt);
					tracers.Add(tracername,tracer);
					SendEvent_TracerAdded(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}

		/// <summary>
		/// Here tracername is only the key and folder is given separately, so two keys can point at
		/// the same folder and file.
		/// </summary>
		public static void Add(string tracername,string directorypath,string folder,string filename)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer;
				
				if(!tracers.ContainsKey(tracername)) {
					tracer=new Tracer(directorypath,folder,filename,maxsize,maxfiles,maxlevel,defaultFormat,encrypt);
					tracers.Add(tracername,tracer);
					SendEvent_TracerAdded(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}

		/// <summary>
		/// The maxsize and maxfiles parameters hide the static fields of the same names. The level
		/// and format come from the static defaults.
		/// </summary>
		public static void Add(string tracername,string directorypath,string folder,string filename,int maxsize,int maxfiles)
		{
			Add(tracername,directorypath,folder,filename,maxsize,maxfiles,maxlevel,defaultFormat);
		}


		/// <summary>
		/// The maxlevel parameter hides the static default, and encryption comes from encrypt.
		/// </summary>
		public static void Add(string tracername,string directorypath,string folder,string filename,int maxsize,int maxfiles,TraceLevel maxlevel,TraceFormat formattype)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer;
				
				if(!tracers.ContainsKey(tracername)) {
					tracer=new Tracer(directorypath,folder,filename,maxsize,maxfiles,maxlevel,formattype,encrypt);
					tracers.Add(tracername,tracer);
					SendEvent_TracerAdded(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}

		public static void Add(string tracername,string directorypath,string folder,string filename,int maxsize,int maxfiles,TraceLevel maxlevel,TraceFormat formattype,bool enc)
		{
			Monitor.Enter(sync);

			try {
				Tracer tracer;
				
				if(!tracers.ContainsKey(tracername)) {
					tracer=new Tracer(directorypath,folder,filename,maxsize,maxfiles,maxlevel,formattype,enc);
					tracers.Add(tracername,tracer);
					SendEvent_TracerAdded(tracername,tracer);
				}
			} finally {
				Monitor.Exit(sync);
			}
		}


		/// <summary>
		/// The tracer is dropped from the table without Close being called. If a built-in key is
		/// removed, the next write creates a fresh tracer.
		/// </summary>
		public static bool Remove(string tracername)
		{
			Monitor.Enter(sync);

			try {			
				if(tracers.ContainsKey(tracername)) {
					tracers.Remove(tracername);
					return true;
				}

				return false;
			} finally {
				Monitor.Exit(sync);
			}
		}
		#endregion Add or remove a tracer to the collection

		#region Close all the tracers One by One

		/// <summary>
		/// Closes every tracer and then empties the table. Afterwards the built-in writes recreate
		/// their tracers on demand, while writes to other names are ignored.
		/// </summary>
		public static void Clear()
		{
			Monitor.Enter(sync);

			try {
				if(tracers!=null) {
					foreach(Tracer tracer in tracers.Values)
						if(tracer!=null)
							tracer.Close();
				}

				tracers.Clear();
			} finally {
				Monitor.Exit(sync);
			}
		}
		
		#endregion Close all the tracers One by One

		#region IDisposable interface implementation

		void IDisposable.Dispose()
		{
			Clear();
		}
		#endregion IDisposable interface implementation

		#region Private Functions

		/// <summary>
		/// Every Get helper is called with sync already held. GetTracer creates a missing tracer
		/// under BasePath with defaultFormat and encryptEx, and raises TracerAdded.
		/// </summary>
		private static Tracer GetTracer(string tracername)
		{
			if(tracers.ContainsKey(tracername))
				return (Tracer)tracers[tracername];
			else {
				Tracer tracer=new Tracer(BasePath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,defaultFormat,encryptEx);
				tracers.Add(tracername,tracer);
				SendEvent_TracerAdded(tracername,tracer);
				return tracer;
			}
		}

		/// <summary>
		/// On first use the Exception tracer is created under BasePath with the key as folder,
		/// exceptionFormat and encryptEx.
		/// </summary>
		private static Tracer GetExceptionTracer()
		{
			string tracername=EXCEPTION_TRACER;

			if(tracers.ContainsKey(tracername))
				return (Tracer)tracers[tracername];
			else {
				Tracer tracer=new Tracer(BasePath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,exceptionFormat,encryptEx);
				tracers.Add(tracername,tracer);
				SendEvent_TracerAdded(tracername,tracer);
				return tracer;
			}
		}

		/// <summary>
		/// On first use the Error tracer is created with errorFormat and encryptError.
		/// </summary>
		private static Tracer GetErrorTracer()
		{
			string tracername=ERROR_TRACER;

			if(tracers.ContainsKey(tracername))
				return (Tracer)tracers[tracername];
			else {
				Tracer tracer=new Tracer(BasePath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,errorFormat,encryptError);
				tracers.Add(tracername,tracer);
				SendEvent_TracerAdded(tracername,tracer);
				return tracer;
			}
		}

		/// <summary>
		/// On first use the Log tracer is created with logFormat and encryptLog. This helper never
		/// returns null, so the null checks in its callers never fail.
		/// </summary>
		private static Tracer GetLogTracer()
		{
			string tracername=LOG_TRACER;
			
			if(tracers.ContainsKey(tracername))
				return (Tracer)tracers[tracername];
			else {
				Tracer tracer=new Tracer(BasePath,tracername,"trazas.log",maxsize,maxfiles,maxlevel,logFormat,encryptLog);
				tracers.Add(tracername,tracer);
				SendEvent_TracerAdded(tracername,tracer);
				return tracer;
			}
		}
		#endregion Private Functions
	}
}
