using System.Drawing;

namespace fenvavik.OrderLabManager.Plugin
{
    /// <summary>
    /// Base class of the plug-ins the order lab manager loads.
    /// </summary>
    public abstract class OrderLabManagerPlugin
    {
    }

    /// <summary>
    /// How the order lab manager shows a plug-in: icon, name and version; a destination plug-in
    /// sends the jobs on, a model (IsDestination false) makes them.
    /// </summary>
    public class OrderLabManagerPluginInfo
    {
        public OrderLabManagerPluginInfo(Bitmap icon, string name, string version, bool isDestination)
        {
            Icon = icon;
            Name = name;
            Version = version;
            IsDestination = isDestination;
        }

        public Bitmap Icon { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
        public bool IsDestination { get; private set; }
    }
}
