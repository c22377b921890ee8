/*
 * Caches layout for one tab group: four rectangles, all starting as Rectangle.Empty, and a Dirty
 * flag. The class only stores what callers assign. It does no calculation, validation or change
 * tracking of its own.
 */
namespace Infragistics.Win.UltraWinTabbedMdi
{
	internal class TabGroupInfo
	{
		/// <summary>
		/// Starts true, so a new instance reports Dirty until a caller clears it. Assigning a
		/// rectangle never resets this flag; only the Dirty setter changes it.
		/// </summary>
		private bool							dirty = true;
		private System.Drawing.Rectangle		tabGroupArea = System.Drawing.Rectangle.Empty;
		private System.Drawing.Rectangle		tabGroupControlRect = System.Drawing.Rectangle.Empty;
		private System.Drawing.Rectangle		splitterRect = System.Drawing.Rectangle.Empty;
		private System.Drawing.Rectangle		formRect = System.Drawing.Rectangle.Empty;
		
		internal TabGroupInfo( )
		{}

		internal System.Drawing.Rectangle TabGroupArea
		{
			get
			{
				return this.tabGroupArea;
			}
			set
			{
				this.tabGroupArea = value;
			}
		}

		internal System.Drawing.Rectangle TabGroupControlRectangle
		{
			get
			{
				return this.tabGroupControlRect;
			}
			set
			{
				this.tabGroupControlRect = value;
			}
		}
		
		internal System.Drawing.Rectangle SplitterRectangle
		{
			get
			{
				return this.splitterRect;
			}
			set
			{
				this.splitterRect = value;
			}
		}
		
		internal System.Drawing.Rectangle FormRectangle
		{
			get
			{
				return this.formRect;
			}
			set
			{
				this.formRect = value;
			}
		}

		internal bool Dirty 
		{
			get
			{ 
				return this.dirty ; 
			}

			set
			{ 
				this.dirty = value ; 
			}
		}
	}
}
