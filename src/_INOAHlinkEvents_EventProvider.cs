/*
 * Bridges .NET event subscriptions to the COM connection point of the event interface on the
 * object the provider was built for. Each add_ advises a new sink helper carrying one handler and
 * keeps it, with its cookie, in m_aEventSinkHelpers. Each remove_ unadvises the first helper
 * holding an equal handler of that event. Init looks up the connection point on the first add_,
 * and it is released, with the list dropped, when the last helper goes, so the next add_ looks it
 * up again. Every add_ and remove_, and the release done by Dispose or the finalizer, locks on the
 * provider itself.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
  internal sealed partial class _INOAHlinkEvents_EventProvider : _INOAHlinkEvents_Event, System.IDisposable
  {
    /// <summary>
    /// Set once by the constructor; only Init uses it, to find the connection point again after
    /// each release.
    /// </summary>
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Sink helpers in subscription order; null until the first add_ and again after the last
    /// remove_, which is the state the remove_ methods test for.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null in the same states as the list; add_ tests it to decide whether Init must run first.
    /// </summary>
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// If FindConnectionPoint throws, neither field is set and the exception leaves add_ after the
    /// lock is released, so the provider stays unsubscribed and a later add_ tries again.
    /// </summary>
    private void Init()
    {
      UCOMIConnectionPoint pCP = null;
      System.Guid riid = typeof(_INOAHlinkEvents).GUID;
      this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
      this.m_ConnectionPoint = pCP;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Only a cast happens here: an object that does not implement UCOMIConnectionPointContainer
    /// fails now with InvalidCastException, and no COM call is made before the first subscription.
    /// </summary>
    public _INOAHlinkEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
    }

    public void add_OnChannelError(_INOAHlinkEvents_OnChannelErrorEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        // A new helper is made per call, so the same handler added twice is advised twice and
        // needs two removals. Advise runs before the list is touched, so if it throws no helper is
        // kept.
        _INOAHlinkEvents_SinkHelper sinkHelper = new _INOAHlinkEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
        // The cookie is what remove_ and ReleaseConnectionPoint hand to Unadvise for this helper.
        sinkHelper.m_dwCookie = pdwCookie;
        sinkHelper.m_OnChannelErrorDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnChannelError(_INOAHlinkEvents_OnChannelErrorEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // With no subscription held there is no list, and nothing to remove.
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        // The count is read once, and the loop breaks right after RemoveAt, so it never indexes
        // the shortened list. Only the first match is removed, and a handler that was never added
        // changes nothing.
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          // Helpers made for other events have this field null and are skipped. Delegate equality
          // compares target and method, so an equal delegate removes the handler even when it is
          // not the same instance.
          if (aEventSinkHelper.m_OnChannelErrorDelegate != null && aEventSinkHelper.m_OnChannelErrorDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            // count is the size before RemoveAt, so a value of 1 means the list is now empty. With
            // one OnPowerOff and one OnBatteryStatus handler, count is 2 when either is removed,
            // and the connection point stays held.
            if (count <= 1)
            {
              // Releasing the connection point and clearing both fields returns the provider to
              // its state after construction, so the next add_ calls Init again.
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// This method and the add_ and remove_ pairs below repeat the OnChannelError steps, each
    /// storing or matching only its own event's delegate field on the helper.
    /// </summary>
    public void add_OnUserEvent(_INOAHlinkEvents_OnUserEventEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _INOAHlinkEvents_SinkHelper sinkHelper = new _INOAHlinkEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
        sinkHelper.m_dwCookie = pdwCookie;
        sinkHelper.m_OnUserEventDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnUserEvent(_INOAHlinkEvents_OnUserEventEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnUserEventDelegate != null && aEventSinkHelper.m_OnUserEventDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void add_OnPowerOff(_INOAHlinkEvents_OnPowerOffEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _INOAHlinkEvents_SinkHelper sinkHelper = new _INOAHlinkEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
        sinkHelper.m_dwCookie = pdwCookie;
        sinkHelper.m_OnPowerOffDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnPowerOff(_INOAHlinkEvents_OnPowerOffEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnPowerOffDelegate != null && aEventSinkHelper.m_OnPowerOffDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void add_OnBatteryStatus(_INOAHlinkEvents_OnBatteryStatusEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _INOAHlinkEvents_SinkHelper sinkHelper = new _INOAHlinkEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
        sinkHelper.m_dwCookie = pdwCookie;
        sinkHelper.m_OnBatteryStatusDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnBatteryStatus(_INOAHlinkEvents_OnBatteryStatusEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnBatteryStatusDelegate != null && aEventSinkHelper.m_OnBatteryStatusDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void add_OnSysError(_INOAHlinkEvents_OnSysErrorEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _INOAHlinkEvents_SinkHelper sinkHelper = new _INOAHlinkEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
        sinkHelper.m_dwCookie = pdwCookie;
        sinkHelper.m_OnSysErrorDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnSysError(_INOAHlinkEvents_OnSysErrorEventHandler handler)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _INOAHlinkEvents_SinkHelper aEventSinkHelper = (_INOAHlinkEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (aEventSinkHelper.m_OnSysErrorDelegate != null && aEventSinkHelper.m_OnSysErrorDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// ReleaseConnectionPoint unadvises every helper still kept and releases the connection point;
    /// SuppressFinalize keeps the finalizer from releasing it a second time.
    /// </summary>
    public void Dispose()
    {
      this.ReleaseConnectionPoint();
      System.GC.SuppressFinalize(this);
    }
  }
}
