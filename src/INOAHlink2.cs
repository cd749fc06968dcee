/*
 * Declares a managed view of a COM dual interface through which callers drive a NOAHlink driver
 * object. Callers log in to obtain a byte handle, then pass that handle to many of the calls for
 * configuration, memory transfer, task control, messaging and a player. No logic runs here: each
 * member is an InternalCall stub that the runtime routes to the COM object, marshaling strings as
 * BSTRs and byte arrays as SAFEARRAYs. Declaration order and DispIds must match the native type
 * library, because early-bound calls use vtable slots and late-bound calls use the DispIds.
 */
namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines FDual (0x40) and FDispatchable (0x1000), so the object is
    /// reachable both through its vtable and through IDispatch. A ComImport interface's vtable
    /// holds only the members it declares itself, so the base interface adds nothing to these
    /// slots. Inserting or reordering members here would route calls to the wrong native function.
    /// </summary>
    [ComImport, Guid("DF490A00-F931-4652-80B2-A6F14C0A8E83"), TypeLibType((short) 0x1040)]
    public interface INOAHlink2 : INOAHlink
    {
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the object
        /// directly. The element comes back as a VARIANT converted to object, so callers must cast
        /// it.
        /// </summary>
        [DispId(0)]
        object this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and TypeLibFunc 1 marks the member restricted. The custom
        /// marshaler wraps the native IEnumVARIANT as an IEnumerator, which is what lets foreach
        /// walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The handle is passed by reference in both directions, so the driver can write back the
        /// byte that later calls such as Logout, Rename and SetLED take as hNOAHlink.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Login([In] MPEG_Options Option, [In] int Resampling, [In] int Override, [In, Out] ref byte hNOAHlink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Logout([In] byte hNOAHlink);
        /// <summary>
        /// SpecialName with a get_ prefix marks a COM property that takes an argument. C# cannot
        /// declare such a property, so it appears as a plain method keyed by the error value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)] [return: MarshalAs(UnmanagedType.BStr)]
        string get_ErrorString([In] Interface_errors hr);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(6)]
        BatteryType BatteryType { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Only the setter of this indexed property is declared, so the idle time cannot be read
        /// back through this interface.
        /// </summary>
        [DispId(7), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_PowerSaveIdleTime([In] byte hNOAHlink, [In] int p1);
        [DispId(8)]
        string SelfTestStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(8)] get; }
        [DispId(9)]
        string EventLog { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearEventLog();
        [DispId(11)]
        bool IsBatteryLow { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        /// <summary>
        /// All seven results come back through out parameters: free block counts for the 32-, 128-,
        /// 512- and 2048-word sizes, and the largest free X, Y and P blocks. Nothing is passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
        /// <summary>
        /// The getter and setter share DispId 14 because they are the two halves of one
        /// parameterized property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceFileName([In] byte hNOAHlink);
        [SpecialName, DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void set_ResourceFileName([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(15)]
        int CurrentChannelIndex { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(15)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        int GetNumberOfTasks();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateCurrentDriver();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        int PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchProperties();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [MarshalAs(UnmanagedType.BStr)] out string Name);
        /// <summary>
        /// Arrays in COM interop marshal as SAFEARRAYs by default. Because psaData is passed by
        /// ref, it may refer to a different array on return.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void DownloadMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
        /// <summary>
        /// Unlike DownloadMemory, this call takes no handle. Size and Address select the range, and
        /// the callee supplies the returned array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void UploadMemory([In] MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        int AllocateMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
        /// <summary>
        /// ReceiverID is a byte, so receiver identifiers range from 0 to 255. The command goes in
        /// as a ref array, and the reply comes back as a separate array created by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        byte StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
        /// <summary>
        /// One call reads the single block selected by BlockNo and returns its metadata and data
        /// together. The out strings arrive as BSTRs, which the marshaler converts to managed
        /// strings and frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void ReadBinaryImageFile([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr)] out string LinkDateTime, [MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearLog();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void SystemPowerOff([In] byte hNOAHlink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        void SetLED([In] byte hNOAHlink, [In] INDICATOR_ID IndicatorID, [In] LED_COMMAND LEDCommand, [In] int Pattern);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr)] out string KernelVersion, [MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName, out ConnectStatusEnum ConnectionStatus);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        void GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearPeakProcessingLoad();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        void Rescan();
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        byte GetTaskMailboxID([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string MailboxName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        void DebugLogin();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        void DebugLogout();
        /// <summary>
        /// A single call both sends a package and reports the player state, free buffer words and
        /// bytes decoded. A caller can therefore check BufferFreeWords before sending the next
        /// package.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        void SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] PLAYER_INPUT InputLeft, [In] PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] PLAYER_INPUT InputRight, [In] PLAYER_OUTPUT OutputRight, [In] PLAYER_STATE NewState, [In] int Mute);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        void GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr)] out string BD_Addr, out int Reserved);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        void ReadRegistrySetting([In] byte hNOAHlink);
        /// <summary>
        /// Like ResourceFileName, the timeout is one parameterized property split into get_ and
        /// set_ methods under the same DispId, 0x2b.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        int get_NOAHlinkTimeout([In] byte hNOAHlink);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        void set_NOAHlinkTimeout([In] byte hNOAHlink, [In] int pVal);
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
        void LogoutQuiet([In] byte hNOAHlink);
        /// <summary>
        /// Declared last, so it occupies the final vtable slot of this interface. Any new member
        /// belongs after it.
        /// </summary>
        [DispId(0x2d)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x2d)] get; }
    }
}
