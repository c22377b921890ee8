/*
 * Declares the delegate and event arguments for reporting a device being inserted or removed, plus
 * enums whose values match Windows device-broadcast constants.
 */
namespace GardeRio.Components
{
    internal delegate void DeviceChangeEventHandler(
        object sender,
        DeviceChangeEventArgs ea
        );

    internal class DeviceChangeEventArgs : System.EventArgs
    {
        public DeviceChangeEventType Type;
        public DeviceType DeviceType;
    }

    internal enum DeviceChangeEventType
    {
        DeviceInserted,
        DeviceRemoved,
    }

    /// <summary>
    /// The values match the Windows device type codes, so a raw unsigned code casts straight to a
    /// member.
    /// </summary>
    internal enum DeviceType: uint
    {
        DBT_DEVTYP_OEM         = 0x00000000,
        DBT_DEVTYP_DEVNODE     = 0x00000001,
        DBT_DEVTYP_VOLUME      = 0x00000002,
        DBT_DEVTYP_PORT        = 0x00000003,
        DBT_DEVTYP_NET         = 0x00000004,
    }

    /// <summary>
    /// The values are single bits, so both may be set in one value.
    /// </summary>
    internal enum VolumeChangeFlags: ushort
    {
        DBTF_MEDIA          = 0x0001,
        DBTF_NET            = 0x0002,
    }
    
}
