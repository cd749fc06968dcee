// The caller's part: each step uses the driver through the assembly's interfaces, here on the
// stand-in driver of stubs/, and prints what it gives back.
using System;
using System.Runtime.InteropServices;
using System.Text;
using Privevex.NOAHlink.Interop.NOAHlinkdrv;
using Stubs;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // The driver takes the friendly names of the devices it reports. Their order gives the
            // channel indexes, so "NOAHlink B" is channel 1.
            NOAHlinkDriver driver = new NOAHlinkDriver("NOAHlink A", "NOAHlink B");
            NOAHlink link = driver;

            Console.WriteLine("NOAHlinks found: " + link.Count);
            foreach (object name in link)
                Console.WriteLine("  " + name);

            // Login attaches to the channel chosen here and fills handle through ref; on a fresh
            // driver the first handle is 1.
            link.CurrentChannelIndex = 1;
            byte handle = 0;
            link.Login(MPEG_Options.MPEG_None, 0, 0, ref handle);
            Console.WriteLine("Logged in to " + link[1] + ", handle " + handle);

            string kernel, buildTime, serialNo, friendlyName;
            ConnectStatusEnum status;
            link.GetSystemInfo(handle, out kernel, out buildTime, out serialNo, out friendlyName, out status);
            Console.WriteLine("System info: kernel " + kernel + ", serial " + serialNo + ", name " + friendlyName + ", " + status);

            // Rename writes the name of the handle's channel, so link[1] below shows the new name.
            link.Rename(handle, "Clinic NOAHlink");
            Console.WriteLine("Renamed: " + link[1]);

            link.set_NOAHlinkTimeout(handle, 3000);
            Console.WriteLine("NOAHlinkTimeout: " + link.get_NOAHlinkTimeout(handle));

            _INOAHlinkEvents_OnBatteryStatusEventHandler battery = (volts, perCent, level, text) =>
                Console.WriteLine("OnBatteryStatus: " + volts + " mV, " + perCent + " %, level " + level + ", " + text);
            _INOAHlinkEvents_OnPowerOffEventHandler powerOff = source => Console.WriteLine("OnPowerOff: source " + source);
            link.OnBatteryStatus += battery;
            link.OnPowerOff += powerOff;
            driver.SendBatteryStatus(1200, 80, 3, "battery good");
            // Once removed, the handler gets no more calls, so only the first status prints. The
            // second status still sets IsBatteryLow to true, since 5 per cent is 10 or less.
            link.OnBatteryStatus -= battery;
            driver.SendBatteryStatus(1000, 5, 0, "battery low");
            Console.WriteLine("Battery handler removed; IsBatteryLow: " + link.IsBatteryLow);

            byte[] data = Encoding.ASCII.GetBytes("fitting");
            // Download and upload meet at the same memory type and address 0x100; any byte never
            // written would read back as 0.
            link.DownloadMemory(handle, MemoryType.X_MEMORY, 0x100, 0, ref data, 0);
            byte[] back;
            link.UploadMemory(MemoryType.X_MEMORY, data.Length, 0x100, out back);
            Console.WriteLine("Uploaded: " + Encoding.ASCII.GetString(back));

            byte mailbox = link.StartTask(handle, 0, 0, 256, 5, "Echo", 0);
            byte[] command = Encoding.ASCII.GetBytes("ping"), reply;
            link.SendUserMsg(handle, mailbox, ref command, out reply);
            Console.WriteLine("Task Echo, mailbox " + mailbox + ", replied: " + Encoding.ASCII.GetString(reply));

            try
            {
                // With handle 1, handle + 1 is 2, a handle that no session holds, so Logout throws
                // and its HResult names the error.
                link.Logout((byte) (handle + 1));
            }
            catch (COMException e)
            {
                Console.WriteLine("Logout with a foreign handle: " + link.get_ErrorString((Interface_errors) e.HResult));
            }

            // powerOff is still subscribed, so the power-off event reaches it; Dispose then ends
            // that last subscription.
            link.SystemPowerOff(handle);
            driver.Dispose();
            Console.WriteLine("Powered off and disposed");
        }
    }
}
