using System.Windows.Forms;

namespace GardeRio.Components
{
    // Estructura para el evento DEV_BROADCAST_HDR
    internal struct DEV_BROADCAST_HDR {
        public uint dbch_size;
        public DeviceType dbch_devicetype;
        /// <summary>
        /// Unused, but kept so the layout and dbch_size match the native header.
        /// </summary>
        uint dbch_reserved;
    }
}
