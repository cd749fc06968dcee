using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
  internal sealed partial class _INOAHlinkEvents_EventProvider
  {
    /// <summary>
    /// C# cannot let the add_ and remove_ methods implement the interface's events, so each event
    /// hands its accessors to them.
    /// </summary>
    event _INOAHlinkEvents_OnChannelErrorEventHandler _INOAHlinkEvents_Event.OnChannelError
    {
      add { this.add_OnChannelError(value); }
      remove { this.remove_OnChannelError(value); }
    }

    event _INOAHlinkEvents_OnUserEventEventHandler _INOAHlinkEvents_Event.OnUserEvent
    {
      add { this.add_OnUserEvent(value); }
      remove { this.remove_OnUserEvent(value); }
    }

    event _INOAHlinkEvents_OnPowerOffEventHandler _INOAHlinkEvents_Event.OnPowerOff
    {
      add { this.add_OnPowerOff(value); }
      remove { this.remove_OnPowerOff(value); }
    }

    event _INOAHlinkEvents_OnBatteryStatusEventHandler _INOAHlinkEvents_Event.OnBatteryStatus
    {
      add { this.add_OnBatteryStatus(value); }
      remove { this.remove_OnBatteryStatus(value); }
    }

    event _INOAHlinkEvents_OnSysErrorEventHandler _INOAHlinkEvents_Event.OnSysError
    {
      add { this.add_OnSysError(value); }
      remove { this.remove_OnSysError(value); }
    }

    /// <summary>
    /// A provider that is never disposed ends its subscriptions when it is collected.
    /// </summary>
    ~_INOAHlinkEvents_EventProvider()
    {
      this.ReleaseConnectionPoint();
    }

    /// <summary>
    /// Dispose and the finalizer call this, so no exception leaves it. Under the same lock as add_
    /// and remove_, every sink helper still subscribed is unadvised and the connection point is
    /// released.
    /// </summary>
    private void ReleaseConnectionPoint()
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
        }
        Marshal.ReleaseComObject(this.m_ConnectionPoint);
      }
      catch (System.Exception)
      {
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
  }
}
