using System.Windows.Forms;
using System.Xml.Serialization;

namespace QuadaLor.ViesusProcessing.Forms
{
    /// <summary>
    /// Event handler for Config Changes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="config"></param>
    public delegate void ConfigChangedEventHandler(object sender, ViesusConfig config);
}
