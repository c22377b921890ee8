// Stand-in for the Infragistics library, written from our callers: files import this namespace; the status bar is
// the Windows Forms StatusStrip.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	public class UltraStatusBar : StatusStrip
	{
	}
}
