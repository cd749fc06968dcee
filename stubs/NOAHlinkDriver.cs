// Stand-in for the NOAHlink driver (NOAHlinkdrv, a Windows COM server) and the NOAHlink devices behind
// it, for machines without COM. It is not the driver: each member keeps or gives back plain state, with
// no device protocol, audio or DSP behind it. Its events run through the assembly's own
// _INOAHlinkEvents_EventProvider and _INOAHlinkEvents_SinkHelper, as a runtime does for a COM object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Privevex.NOAHlink.Interop.NOAHlinkdrv;

namespace Stubs
{
    public sealed class NOAHlinkDriver : NOAHlink, UCOMIConnectionPointContainer, IDisposable
    {
        /// <summary>Size of each memory type that AllocateMemory hands out, and of the player's buffer, in words.</summary>
        public const int MemorySize = 0x8000, PlayerBufferWords = 0x1000;

        private sealed class Session
        {
            public int Channel, NOAHlinkTimeout, GeneralDownloadedFlag;
            public byte PowerOffTimeout, HIPowerOn, NLPowerOn;
            public string ResourceFileName = "";
            public PLAYER_STATE PlayerState;
        }

        private sealed class Task
        {
            public string Name;
            public byte Priority, Mailbox;
            public int EntryPointOffset, StackSize;
        }

        private readonly List<string> names;
        private readonly Dictionary<byte, Session> sessions = new Dictionary<byte, Session>();
        private readonly List<Task> tasks = new List<Task>();
        private readonly Dictionary<long, byte> memory = new Dictionary<long, byte>();
        private readonly int[] allocated = new int[4];
        private readonly ConnectionPoint connectionPoint = new ConnectionPoint();
        private string log = "";
        private byte lastHandle;
        private bool batteryLow;
        private _INOAHlinkEvents_Event events;

        public NOAHlinkDriver(params string[] friendlyNames)
        {
            names = new List<string>(friendlyNames);
        }

        private static COMException Error(Interface_errors hr)
        {
            return new COMException(hr.ToString(), (int) hr);
        }

        private Session Held(byte hNOAHlink)
        {
            Session session;
            if (!sessions.TryGetValue(hNOAHlink, out session))
                throw Error(Interface_errors.INOAHlink_E_NOT_LOGGED_IN);
            return session;
        }

        // The NOAHlinks
        public object this[int Index] { get { return names[Index]; } }
        public int Count { get { return names.Count; } }
        public IEnumerator GetEnumerator() { return names.GetEnumerator(); }
        public int CurrentChannelIndex { get; set; }
        public void Rescan() { }

        // Session
        public void Login(MPEG_Options Option, int Resampling, int Override, ref byte hNOAHlink)
        {
            foreach (KeyValuePair<byte, Session> held in sessions)
            {
                if (held.Value.Channel != CurrentChannelIndex)
                    continue;
                if (Override == 0)
                    throw Error(Interface_errors.INOAHlink_E_IN_USE);
                sessions.Remove(held.Key);
                break;
            }
            lastHandle = (byte) (lastHandle % 255 + 1);
            sessions[lastHandle] = new Session { Channel = CurrentChannelIndex };
            hNOAHlink = lastHandle;
        }

        public void Logout(byte hNOAHlink) { Held(hNOAHlink); sessions.Remove(hNOAHlink); }
        public void LogoutQuiet(byte hNOAHlink) { Logout(hNOAHlink); }
        public void CleanUpResources(MPEG_Options Reserved_1, int Reserved_2, int Reserved_3, byte hNOAHlink) { Logout(hNOAHlink); }

        public void SystemPowerOff(byte hNOAHlink)
        {
            Logout(hNOAHlink);
            SendPowerOff(default(PowerOffSource));
        }

        public string get_ErrorString(Interface_errors hr) { return hr.ToString(); }

        // Device information
        public void GetSystemInfo(byte hNOAHlink, out string KernelVersion, out string KernelBuildTime, out string SerialNo, out string FriendlyName, out ConnectStatusEnum ConnectionStatus)
        {
            Session session = Held(hNOAHlink);
            KernelVersion = Version;
            KernelBuildTime = "";
            SerialNo = session.Channel.ToString("D8");
            FriendlyName = names[session.Channel];
            ConnectionStatus = ConnectStatusEnum.csConnected;
        }

        public void GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, out string BD_Addr, out int Reserved)
        {
            FPGAVersion = BootloaderVersion = Reserved = 0;
            BD_Addr = "00:00:00:00:00:00";
        }

        public string Version { get { return "stand-in"; } }
        public string SelfTestStatus { get { return "OK"; } }
        public BatteryType BatteryType { get; set; }
        public bool IsBatteryLow { get { return batteryLow; } }
        public void GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent) { CurrentLoadPercent = PeakLoadPercent = 0; }
        public void ClearPeakProcessingLoad() { }

        /// <summary>The stand-in keeps no pools of fixed-size blocks: only the largest free blocks tell what remains.</summary>
        public void GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock)
        {
            Free32WordBlocks = Free128WordBlocks = Free512WordBlocks = Free2048WordBlocks = 0;
            LargestFreeXBlock = MemorySize - allocated[(int) MemoryType.X_MEMORY];
            LargestFreeYBlock = MemorySize - allocated[(int) MemoryType.Y_MEMORY];
            LargestFreePBlock = MemorySize - allocated[(int) MemoryType.P_MEMORY];
        }

        // Device settings
        public void Rename(byte hNOAHlink, string bstrName) { names[Held(hNOAHlink).Channel] = bstrName; }
        public int get_NOAHlinkTimeout(byte hNOAHlink) { return Held(hNOAHlink).NOAHlinkTimeout; }
        public void set_NOAHlinkTimeout(byte hNOAHlink, int pVal) { Held(hNOAHlink).NOAHlinkTimeout = pVal; }
        public byte get_PowerOffTimeout(byte hNOAHlink) { return Held(hNOAHlink).PowerOffTimeout; }
        public void set_PowerOffTimeout(byte hNOAHlink, byte pVal) { Held(hNOAHlink).PowerOffTimeout = pVal; }
        public byte get_HIPowerOn(byte hNOAHlink) { return Held(hNOAHlink).HIPowerOn; }
        public void set_HIPowerOn(byte hNOAHlink, byte pVal) { Held(hNOAHlink).HIPowerOn = pVal; }
        public byte get_NLPowerOn(byte hNOAHlink) { return Held(hNOAHlink).NLPowerOn; }
        public void set_NLPowerOn(byte hNOAHlink, byte pVal) { Held(hNOAHlink).NLPowerOn = pVal; }
        public string get_ResourceFileName(byte hNOAHlink) { return Held(hNOAHlink).ResourceFileName; }
        public void set_ResourceFileName(byte hNOAHlink, string pVal) { Held(hNOAHlink).ResourceFileName = pVal; }
        public void GetGeneralDownloadedFlag(out int GeneralDownloadedFlag_in, byte hNOAHlink) { GeneralDownloadedFlag_in = Held(hNOAHlink).GeneralDownloadedFlag; }
        public void SetGeneralDownloadedFlag(int GeneralDownloadedFlag_in, byte hNOAHlink) { Held(hNOAHlink).GeneralDownloadedFlag = GeneralDownloadedFlag_in; }
        public void set_PowerSaveIdleTime(byte hNOAHlink, int p1) { Held(hNOAHlink); }
        public void ReadRegistrySetting(byte hNOAHlink) { Held(hNOAHlink); }
        public void SetLED(byte hNOAHlink, INDICATOR_ID IndicatorID, LED_COMMAND LEDCommand, int Pattern) { Held(hNOAHlink); }
        public void UpdateCurrentDriver() { }

        // Memory and code
        public void ReadBinaryImageFile(byte hNOAHlink, string FileName, int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, out string LinkDateTime, out string ModuleVersion, out string ModuleName, out int Checksum, out byte[] psaData)
        {
            Held(hNOAHlink);
            if (!File.Exists(FileName))
                throw Error(Interface_errors.INOAHlink_E_FILE_NOT_FOUND);
            if (BlockNo != 0)
                throw Error(Interface_errors.INOAHlink_E_RANGE_ERROR);
            psaData = File.ReadAllBytes(FileName);
            MemType = MemoryType.P_MEMORY;
            TotalNoOfWords = psaData.Length;
            EntryPointOffset = Checksum = 0;
            foreach (byte b in psaData)
                Checksum += b;
            LinkDateTime = File.GetLastWriteTime(FileName).ToString("s");
            ModuleVersion = "";
            ModuleName = Path.GetFileName(FileName);
        }

        public int AllocateMemory(byte hNOAHlink, MemoryType MemType, int Circular, int DMA_Access, int Size)
        {
            Held(hNOAHlink);
            int address = allocated[(int) MemType];
            if (Size > MemorySize - address)
                throw Error(Interface_errors.INOAHlink_E_NACK_OutOfMemory);
            allocated[(int) MemType] = address + Size;
            return address;
        }

        public void DownloadMemory(byte hNOAHlink, MemoryType MemType, int Address, int Checksum, ref byte[] psaData, int Password)
        {
            Held(hNOAHlink);
            for (int i = 0; i < psaData.Length; i++)
                memory[((long) MemType << 32) + Address + i] = psaData[i];
        }

        public void UploadMemory(MemoryType MemType, int Size, int Address, out byte[] psaData)
        {
            psaData = new byte[Size];
            for (int i = 0; i < Size; i++)
                memory.TryGetValue(((long) MemType << 32) + Address + i, out psaData[i]);
        }

        public int PrepareKernelUpgrade(byte hNOAHlink, int Size, int Password) { Held(hNOAHlink); return 0; }

        // Tasks and messages
        public byte StartTask(byte hNOAHlink, int SegmentAddr, int EntryPointOffset, int StackSize, byte Priority, string TaskAndMailboxName, int StartupInfo)
        {
            Held(hNOAHlink);
            if (tasks.Exists(t => t.Name == TaskAndMailboxName))
                throw Error(Interface_errors.INOAHlink_E_NACK_NameInUse);
            Task task = new Task { Name = TaskAndMailboxName, Priority = Priority, Mailbox = (byte) (tasks.Count + 1), EntryPointOffset = EntryPointOffset, StackSize = StackSize };
            tasks.Add(task);
            return task.Mailbox;
        }

        public byte GetTaskMailboxID(byte hNOAHlink, string MailboxName)
        {
            Held(hNOAHlink);
            Task task = tasks.Find(t => t.Name == MailboxName);
            if (task == null)
                throw Error(Interface_errors.INOAHlink_E_NACK_ReceiverTaskNotFound);
            return task.Mailbox;
        }

        public int GetNumberOfTasks() { return tasks.Count; }

        public void GetTaskInfo(int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, out string Name)
        {
            if (TaskNumber < 0 || TaskNumber >= tasks.Count)
                throw Error(Interface_errors.INOAHlink_E_RANGE_ERROR);
            Task task = tasks[TaskNumber];
            Priority = InitialPriority = task.Priority;
            StatusFlags = default(TaskStatusFlags);
            StackPtr = StackBase = X_Memory_Ptr = 0;
            StackSize = task.StackSize;
            EntryPoint = task.EntryPointOffset;
            Name = task.Name;
        }

        /// <summary>The stand-in's tasks echo: the reply is the command's bytes.</summary>
        public void SendUserMsg(byte hNOAHlink, byte ReceiverID, ref byte[] psaCommand, out byte[] psaReply)
        {
            Held(hNOAHlink);
            if (!tasks.Exists(t => t.Mailbox == ReceiverID))
                throw Error(Interface_errors.INOAHlink_E_NACK_ReceiverTaskNotFound);
            psaReply = (byte[]) psaCommand.Clone();
        }

        // Audio player
        public void SetPlayerProperties(byte hNOAHlink, int VolumeLeft, PLAYER_INPUT InputLeft, PLAYER_OUTPUT OutputLeft, int VolumeRight, PLAYER_INPUT InputRight, PLAYER_OUTPUT OutputRight, PLAYER_STATE NewState, int Mute)
        {
            Held(hNOAHlink).PlayerState = NewState;
        }

        public void SendPlayerPackage(byte hNOAHlink, ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded)
        {
            CurrentState = Held(hNOAHlink).PlayerState;
            BytesDecoded = psaData.Length;
            BufferFreeWords = Math.Max(0, PlayerBufferWords - (psaData.Length + 1) / 2);
        }

        // Logs
        public void WriteToLog(string bstr) { log += bstr + Environment.NewLine; }
        public string EventLog { get { return log; } }
        public void ClearEventLog() { log = ""; }
        public void ClearLog() { log = ""; }
        public void DebugLogin() { }
        public void DebugLogout() { }
        public void LaunchProperties() { }

        // Events: each add and remove goes to the provider that _INOAHlinkEvents_Event names, made on first use.
        private _INOAHlinkEvents_Event Events
        {
            get
            {
                if (events == null)
                {
                    ComEventInterfaceAttribute source = (ComEventInterfaceAttribute) typeof(_INOAHlinkEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
                    events = (_INOAHlinkEvents_Event) Activator.CreateInstance(source.EventProvider, this);
                }
                return events;
            }
        }

        public event _INOAHlinkEvents_OnChannelErrorEventHandler OnChannelError { add { Events.OnChannelError += value; } remove { Events.OnChannelError -= value; } }
        public event _INOAHlinkEvents_OnUserEventEventHandler OnUserEvent { add { Events.OnUserEvent += value; } remove { Events.OnUserEvent -= value; } }
        public event _INOAHlinkEvents_OnPowerOffEventHandler OnPowerOff { add { Events.OnPowerOff += value; } remove { Events.OnPowerOff -= value; } }
        public event _INOAHlinkEvents_OnBatteryStatusEventHandler OnBatteryStatus { add { Events.OnBatteryStatus += value; } remove { Events.OnBatteryStatus -= value; } }
        public event _INOAHlinkEvents_OnSysErrorEventHandler OnSysError { add { Events.OnSysError += value; } remove { Events.OnSysError -= value; } }

        // What the device sends, to every advised sink.
        public void SendChannelError(int nError, string strError) { foreach (_INOAHlinkEvents sink in connectionPoint.Sinks()) sink.OnChannelError(nError, strError); }
        public void SendUserEvent(byte byEvent, int nCurr, int nData, int nMin, int nMax) { foreach (_INOAHlinkEvents sink in connectionPoint.Sinks()) sink.OnUserEvent(byEvent, nCurr, nData, nMin, nMax); }
        public void SendPowerOff(PowerOffSource Source) { foreach (_INOAHlinkEvents sink in connectionPoint.Sinks()) sink.OnPowerOff(Source); }
        public void SendSysError(NOAHlinkEvents SysEvent, int ErrorNumber, string ErrorString) { foreach (_INOAHlinkEvents sink in connectionPoint.Sinks()) sink.OnSysError(SysEvent, ErrorNumber, ErrorString); }

        /// <summary>The battery counts as low from the status that reports 10 per cent or less.</summary>
        public void SendBatteryStatus(int nVolts, int nPerCent, int nLevel, string strDescript)
        {
            batteryLow = nPerCent <= 10;
            foreach (_INOAHlinkEvents sink in connectionPoint.Sinks())
                sink.OnBatteryStatus(nVolts, nPerCent, nLevel, strDescript);
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_INOAHlinkEvents).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int) 0x80040200));
            ppCP = connectionPoint;
        }

        /// <summary>
        /// This stub throws NotImplementedException, whereas a COM connection point container hands
        /// out an enumerator of its connection points.
        /// </summary>
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        /// <summary>Releasing the driver object disposes its event provider, which ends every subscription.</summary>
        public void Dispose()
        {
            IDisposable provider = events as IDisposable;
            if (provider != null)
                provider.Dispose();
        }

        private sealed class ConnectionPoint : UCOMIConnectionPoint
        {
            private readonly Dictionary<int, _INOAHlinkEvents> sinks = new Dictionary<int, _INOAHlinkEvents>();
            private int lastCookie;

            public List<_INOAHlinkEvents> Sinks() { return new List<_INOAHlinkEvents>(sinks.Values); }

            /// <summary>
            /// This stub casts the sink and throws InvalidCastException for one that lacks
            /// _INOAHlinkEvents, whereas a COM connection point fails Advise with
            /// CONNECT_E_CANNOTCONNECT.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                sinks.Add(++lastCookie, (_INOAHlinkEvents) pUnkSink);
                pdwCookie = lastCookie;
            }

            /// <summary>
            /// This stub ignores an unknown cookie, whereas a COM connection point returns
            /// CONNECT_E_NOCONNECTION for it.
            /// </summary>
            public void Unadvise(int dwCookie) { sinks.Remove(dwCookie); }
            /// <summary>
            /// These three methods throw NotImplementedException in this stub, whereas a COM
            /// connection point gives its interface IID, its container and an enumerator of its
            /// connections.
            /// </summary>
            public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
            public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }
        }
    }
}
