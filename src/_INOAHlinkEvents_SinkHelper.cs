namespace Privevex.NOAHlink.Interop.NOAHlinkdrv {
    #region Eventinterfaces

    /// <summary>
    ///Sink helper is a helper object that provides an implementation for the source 
    ///interface _INOAHlinkEvents and adapts received native events to managed .NET delegate. This object 
    ///does not need to be exposed to the user.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _INOAHlinkEvents_SinkHelper : _INOAHlinkEvents
    {
        /// <summary>
        /// Each field holds at most one delegate chain; a null field means the matching native
        /// event is received but dropped.
        /// </summary>
        public _INOAHlinkEvents_OnChannelErrorEventHandler m_OnChannelErrorDelegate = null;
        public _INOAHlinkEvents_OnUserEventEventHandler m_OnUserEventDelegate = null;
        public _INOAHlinkEvents_OnPowerOffEventHandler m_OnPowerOffDelegate = null;
        public _INOAHlinkEvents_OnBatteryStatusEventHandler m_OnBatteryStatusDelegate = null;
        public _INOAHlinkEvents_OnSysErrorEventHandler m_OnSysErrorDelegate = null;

        /// <summary>
        /// Zero until a connection point subscribes this sink; keep the value returned there, since
        /// the same cookie is what ends the subscription.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Event handler method that invokes method of the same signature passed in via 
        /// the m_OnChannelErrorDelegate delegate.
        /// </summary>
        public void OnChannelError(int nError, string strError)
        {
            // The null check keeps an unset handler from throwing back into the native caller; any
            // exception a handler throws is not caught here.
            if (m_OnChannelErrorDelegate != null) m_OnChannelErrorDelegate(nError, strError);
        }
        /// <summary>
        /// Event handler method that invokes method of the same signature passed in via 
        /// the m_OnUserEventDelegate delegate.
        /// </summary>
        public void OnUserEvent(byte byEvent, int nCurr, int nData, int nMin, int nMax)
        {
            if (m_OnUserEventDelegate != null) m_OnUserEventDelegate(byEvent, nCurr, nData, nMin, nMax);
        }
        /// <summary>
        /// Event handler method that invokes method of the same signature passed in via 
        /// the m_OnPowerOffDelegate delegate.
        /// </summary>
        public void OnPowerOff(PowerOffSource Source)
        {
            // Source arrives as the native enum value and is passed on unchecked.
            if (m_OnPowerOffDelegate != null) m_OnPowerOffDelegate(Source);
        }
        /// <summary>
        /// Event handler method that invokes method of the same signature passed in via 
        /// the m_OnBatteryStatusDelegate delegate.
        /// </summary>
        public void OnBatteryStatus(int nVolts, int nPerCent, int nLevel, string strDescript)
        {
            if (m_OnBatteryStatusDelegate != null) m_OnBatteryStatusDelegate(nVolts, nPerCent, nLevel, strDescript);
        }
        /// <summary>
        /// Event handler method that invokes method of the same signature passed in via 
        /// the m_OnSysErrorDelegate delegate.
        /// </summary>
        public void OnSysError(NOAHlinkEvents SysEvent, int ErrorNumber, string ErrorString)
        {
            if (m_OnSysErrorDelegate != null) m_OnSysErrorDelegate(SysEvent, ErrorNumber, ErrorString);
        }

        /// <summary>
        /// Internal so only this assembly creates the sink and hands it to the native source; the
        /// public delegate fields are filled before it is subscribed.
        /// </summary>
        internal _INOAHlinkEvents_SinkHelper()
        {
        }
    }
    #endregion
}
