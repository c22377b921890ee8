/*
 * Holds the data for a language-change event: a control passed in as parent and a language string,
 * both fixed at construction and exposed through read-only properties.
 */
using System;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Summary description for iDeskToolbarLanguageChangedEventArgs.
	/// </summary>
	public class iDeskToolbarLanguageChangedEventArgs : System.EventArgs
	{
		private string language;
		private System.Windows.Forms.Control parent;

		public iDeskToolbarLanguageChangedEventArgs(System.Windows.Forms.Control parent, string language)
		{
			this.parent = parent;
			this.language = language;
		}

		public System.Windows.Forms.Control Parent
		{
			get { return (this.parent); }
		}
		public string Language
		{
			get { return (this.language); }
		}
	}

}
