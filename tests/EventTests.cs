/*
 * Tests that values sent by the stub NOAHlinkDriver reach handlers subscribed through the NOAHlink
 * interface, and that removing handlers or disposing stops delivery. Every handler appends a
 * formatted line to the shared calls list, and each test asserts on that list's contents and
 * order. xUnit builds a new class instance for each test, so the driver and the list start fresh
 * every time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Privevex.NOAHlink.Interop.NOAHlinkdrv;
using Stubs;
using Xunit;

namespace Tests
{
    // The events run through the assembly's _INOAHlinkEvents_EventProvider and _INOAHlinkEvents_SinkHelper,
    // as a caller subscribes through the NOAHlink interface. No test removes the very last subscription:
    // the provider then releases its connection point with Marshal.ReleaseComObject, which Mono refuses
    // for an object that is not a COM object.
    public class EventTests
    {
        private readonly NOAHlinkDriver driver = new NOAHlinkDriver("NOAHlink A");
        private readonly List<string> calls = new List<string>();

        /// <summary>
        /// Gives the driver typed as the interface, so += and -= go through the interface's event
        /// accessors.
        /// </summary>
        private NOAHlink Link { get { return driver; } }

        /// <summary>
        /// These are named methods rather than lambdas because a later -= must build a delegate
        /// equal to the one added: same method, same target.
        /// </summary>
        private void Battery(int nVolts, int nPerCent, int nLevel, string strDescript) { calls.Add("battery " + nVolts + " " + nPerCent + " " + nLevel + " " + strDescript); }
        private void PowerOff(PowerOffSource Source) { calls.Add("power off " + (int) Source); }
        private void SysError(NOAHlinkEvents SysEvent, int ErrorNumber, string ErrorString) { calls.Add("sys error " + (int) SysEvent + " " + ErrorNumber + " " + ErrorString); }

        [Fact]
        public void EachEventReachesTheHandlerOfItsKindWithTheSentValues()
        {
            Link.OnChannelError += (nError, strError) => calls.Add("channel error " + nError + " " + strError);
            Link.OnUserEvent += (byEvent, nCurr, nData, nMin, nMax) => calls.Add("user event " + byEvent + " " + nCurr + " " + nData + " " + nMin + " " + nMax);
            Link.OnPowerOff += PowerOff;
            Link.OnBatteryStatus += Battery;
            Link.OnSysError += SysError;

            driver.SendChannelError(7, "framing");
            driver.SendUserEvent(2, 10, 20, 0, 99);
            driver.SendPowerOff((PowerOffSource) 1);
            driver.SendBatteryStatus(1200, 80, 3, "good");
            driver.SendSysError((NOAHlinkEvents) 4, 5, "overflow");

            // The list is checked right after the last send, so every handler must already have
            // run. The expected order matches the order of the sends.
            Assert.Equal(new[] { "channel error 7 framing", "user event 2 10 20 0 99", "power off 1", "battery 1200 80 3 good", "sys error 4 5 overflow" }, calls);
        }

        [Fact]
        public void RemovingOneSubscriptionStopsOnlyThatHandler()
        {
            Link.OnBatteryStatus += Battery;
            Link.OnPowerOff += PowerOff;
            // Battery is removed while PowerOff stays subscribed, so a subscription remains
            // active.
            Link.OnBatteryStatus -= Battery;

            driver.SendBatteryStatus(1200, 80, 3, "good");
            driver.SendPowerOff((PowerOffSource) 1);

            Assert.Equal(new[] { "power off 1" }, calls);
        }

        [Fact]
        public void RemovingAHandlerThatWasNeverAddedChangesNothing()
        {
            Link.OnBatteryStatus += Battery;
            // A new lambda is a separate delegate that matches nothing added, so this removal has
            // no effect.
            Link.OnBatteryStatus -= (nVolts, nPerCent, nLevel, strDescript) => calls.Add("other");
            // OnPowerOff has no subscription at all here.
            Link.OnPowerOff -= PowerOff;

            driver.SendBatteryStatus(1200, 80, 3, "good");

            Assert.Equal(new[] { "battery 1200 80 3 good" }, calls);
        }

        [Fact]
        public void AHandlerAddedTwiceIsCalledTwiceAndOnceAfterOneRemoval()
        {
            Link.OnSysError += SysError;
            Link.OnSysError += SysError;
            driver.SendSysError((NOAHlinkEvents) 1, 2, "a");
            // Only one of the two identical entries is removed. So "a" is logged twice and "b"
            // once.
            Link.OnSysError -= SysError;
            driver.SendSysError((NOAHlinkEvents) 1, 2, "b");

            Assert.Equal(new[] { "sys error 1 2 a", "sys error 1 2 a", "sys error 1 2 b" }, calls);
        }

        [Fact]
        public void DisposingTheDriverEndsEverySubscription()
        {
            Link.OnBatteryStatus += Battery;
            Link.OnPowerOff += PowerOff;

            // No -= is used. Dispose alone has to end both subscriptions.
            driver.Dispose();
            driver.SendBatteryStatus(1200, 80, 3, "good");
            driver.SendPowerOff((PowerOffSource) 1);

            Assert.Empty(calls);
        }

        [Fact]
        public void AProviderThatIsNeverDisposedEndsItsSubscriptionsWhenCollected()
        {
            // NoInlining keeps the provider local to the callee's frame, so nothing here still
            // references it when the collection runs.
            SubscribeThroughAProviderThatIsThenDropped();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // PowerOff would log "power off 1" if the dropped provider's subscription had outlived
            // its finalizer.
            driver.SendPowerOff((PowerOffSource) 1);

            Assert.Empty(calls);
        }

        // A second provider over the same driver, made as the runtime makes one, and dropped undisposed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeThroughAProviderThatIsThenDropped()
        {
            // Reads the provider type from the event interface's ComEventInterfaceAttribute and
            // constructs it with the driver as its only argument.
            ComEventInterfaceAttribute source = (ComEventInterfaceAttribute) typeof(_INOAHlinkEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            ((_INOAHlinkEvents_Event) Activator.CreateInstance(source.EventProvider, driver)).OnPowerOff += PowerOff;
        }
    }
}
