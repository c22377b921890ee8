using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;

namespace fenvavik.OrderLabManager
{
	/// <summary>
	/// Checks the open files
	/// </summary>
	public class FileCheck
	{
		public static ArrayList WhoHasThisFileOpen(string fileName)
		{
			ArrayList pids = new ArrayList();

			try
			{
				if( File.Exists("handle.exe")) //See utility
				{
					//build process start up info
					Process p = new Process();
					p.StartInfo.FileName = "handle.exe";
					// Quotes are stripped before wrapping so the path stays one argument; null
					// becomes an empty argument.
					p.StartInfo.Arguments = "\"" + (fileName ?? string.Empty).Replace("\"", string.Empty) + "\"";
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					//start the process
					p.Start();
					//read the console output of the proccess					
					string output = p.StandardOutput.ReadToEnd();
					p.WaitForExit();

					// Captures the digits following "pid:".
					string pat = @"(?<=\s+pid:\s+)\b(\d+)\b(?=\s+)";
					
					// Match the regular expression pattern against a text string.
					foreach( Match m in Regex.Matches(output, pat)) //add them to the collection
					{
						int pid = int.Parse(m.Value);
						pids.Add(pid);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is swallowed and returns the pids gathered so far, possibly none.
				e.ToString();
			}

			return pids;
		}
	}
}
