using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
    /// <summary>
    /// The driver's event source interface. Its IID is the one _INOAHlinkEvents_EventProvider
    /// hands to FindConnectionPoint, and the driver calls these members by DispId, so neither may
    /// change.
    /// </summary>
    [ComImport, Guid("4757E001-CF58-11D4-9D21-00D0B76688DD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _INOAHlinkEvents
    {
        [DispId(1)]
        void OnChannelError([In] int nError, [In, MarshalAs(UnmanagedType.BStr)] string strError);
        [DispId(2)]
        void OnUserEvent([In] byte byEvent, [In] int nCurr, [In] int nData, [In] int nMin, [In] int nMax);
        [DispId(3)]
        void OnPowerOff([In] PowerOffSource Source);
        [DispId(4)]
        void OnBatteryStatus([In] int nVolts, [In] int nPerCent, [In] int nLevel, [In, MarshalAs(UnmanagedType.BStr)] string strDescript);
        [DispId(5)]
        void OnSysError([In] NOAHlinkEvents SysEvent, [In] int ErrorNumber, [In, MarshalAs(UnmanagedType.BStr)] string ErrorString);
    }

    /// <summary>
    /// The .NET events of _INOAHlinkEvents. A runtime finds the provider that serves them through
    /// ComEventInterface, and the provider subscribes one sink helper per handler.
    /// </summary>
    [ComEventInterface(typeof(_INOAHlinkEvents), typeof(_INOAHlinkEvents_EventProvider)), ComVisible(false)]
    public interface _INOAHlinkEvents_Event
    {
        event _INOAHlinkEvents_OnChannelErrorEventHandler OnChannelError;
        event _INOAHlinkEvents_OnUserEventEventHandler OnUserEvent;
        event _INOAHlinkEvents_OnPowerOffEventHandler OnPowerOff;
        event _INOAHlinkEvents_OnBatteryStatusEventHandler OnBatteryStatus;
        event _INOAHlinkEvents_OnSysErrorEventHandler OnSysError;
    }

    public delegate void _INOAHlinkEvents_OnChannelErrorEventHandler(int nError, string strError);
    public delegate void _INOAHlinkEvents_OnUserEventEventHandler(byte byEvent, int nCurr, int nData, int nMin, int nMax);
    public delegate void _INOAHlinkEvents_OnPowerOffEventHandler(PowerOffSource Source);
    public delegate void _INOAHlinkEvents_OnBatteryStatusEventHandler(int nVolts, int nPerCent, int nLevel, string strDescript);
    public delegate void _INOAHlinkEvents_OnSysErrorEventHandler(NOAHlinkEvents SysEvent, int ErrorNumber, string ErrorString);
}
