/*
 * Declares a dual COM interface through which managed code calls an unmanaged driver object:
 * logging in, reading status and logs, moving memory images, starting tasks, driving a player and
 * setting timeouts. The runtime forwards every member to the COM object, so a failing HRESULT
 * surfaces as a managed exception rather than as a return value. Many device calls take a byte as
 * their first argument. That byte is the same kind of value Login writes back through its ref
 * parameter and Logout takes. The interface also behaves as a collection through Count, the
 * default indexer and an enumerator.
 */
namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// The Guid must match the interface identifier the COM server registers, and ComImport means
    /// no managed class implements it. Because the interface is dual, calls go through either the
    /// vtable or IDispatch. Vtable slots follow declaration order, so members must not be
    /// reordered, inserted or removed here.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("4757E000-CF58-11D4-9D21-00D0B76688DD"), ComImport]
    public interface INOAHlink : IEnumerable
    {
        /// <summary>
        /// DispId 0 marks the default member. Each item arrives as a VARIANT unwrapped into an
        /// object, so callers must cast it to the expected type.
        /// </summary>
        [DispId(0)]
        object this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works. The restricted flag hides the member in
        /// type-library browsers, and new replaces the inherited IEnumerable method with this
        /// COM-backed one.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// The byte is passed in and then overwritten by the object, so callers must keep the value
        /// held after the call for later calls that take it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Login([In] Privevex.NOAHlink.Interop.NOAHlinkdrv.MPEG_Options Option, [In] int Resampling, [In] int Override, [Out, In] ref byte hNOAHlink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Logout([In] byte hNOAHlink);
        /// <summary>
        /// C# has no form for a COM property that takes arguments, so the getter appears as a plain
        /// get_ method. It maps an Interface_errors value to its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ErrorString([In] Privevex.NOAHlink.Interop.NOAHlinkdrv.Interface_errors hr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// Getter and setter share DispId 6, acting as the get and put halves of one COM property.
        /// </summary>
        [DispId(6)]
        Privevex.NOAHlink.Interop.NOAHlinkdrv.BatteryType BatteryType { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Only a put accessor is declared for this property, so the value can be set for a given
        /// byte argument but not read back through this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(7)]
        void set_PowerSaveIdleTime([In] byte hNOAHlink, [In] int p1);
        [DispId(8)]
        string SelfTestStatus { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(9)]
        string EventLog { [DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void ClearEventLog();
        [DispId(11)]
        bool IsBatteryLow { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
        /// <summary>
        /// Get and set share DispId 14 and form one property keyed by the byte argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceFileName([In] byte hNOAHlink);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(14)]
        void set_ResourceFileName([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(15)]
        int CurrentChannelIndex { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        int GetNumberOfTasks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void UpdateCurrentDriver();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        int PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchProperties();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out Privevex.NOAHlink.Interop.NOAHlinkdrv.TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [Out, MarshalAs(UnmanagedType.BStr)] out string Name);
        /// <summary>
        /// The byte array crosses as a SAFEARRAY in both directions. Because it is passed by ref,
        /// the object may hand back a different array, so read the variable after the call rather
        /// than an earlier reference to the array.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void DownloadMemory([In] byte hNOAHlink, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
        /// <summary>
        /// Here the array is out only: the object supplies it and the marshaler copies it into a
        /// new managed byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void UploadMemory([In] Privevex.NOAHlink.Interop.NOAHlinkdrv.MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        int AllocateMemory([In] byte hNOAHlink, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
        /// <summary>
        /// psaCommand goes in and may be replaced on return, while the reply arrives as a separate
        /// array created by the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        byte StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
        /// <summary>
        /// Every result comes back through out parameters. The marshaler converts each BSTR to a
        /// managed string and frees the unmanaged copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void ReadBinaryImageFile([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr), In] string FileName, [In] int BlockNo, out Privevex.NOAHlink.Interop.NOAHlinkdrv.MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr), Out] out string LinkDateTime, [Out, MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [Out, MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearLog();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        void SystemPowerOff([In] byte hNOAHlink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        void SetLED([In] byte hNOAHlink, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.INDICATOR_ID IndicatorID, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.LED_COMMAND LEDCommand, [In] int Pattern);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr), Out] out string KernelVersion, [Out, MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [Out, MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr), Out] out string FriendlyName, out Privevex.NOAHlink.Interop.NOAHlinkdrv.ConnectStatusEnum ConnectionStatus);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearPeakProcessingLoad();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        void Rescan();
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        byte GetTaskMailboxID([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr), In] string MailboxName);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        void DebugLogin();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        void DebugLogout();
        /// <summary>
        /// The package array goes in by ref. CurrentState, BufferFreeWords and BytesDecoded hold
        /// values the object writes during the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        void SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        void SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_INPUT InputLeft, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_INPUT InputRight, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_OUTPUT OutputRight, [In] Privevex.NOAHlink.Interop.NOAHlinkdrv.PLAYER_STATE NewState, [In] int Mute);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        void GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr), Out] out string BD_Addr, out int Reserved);
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadRegistrySetting([In] byte hNOAHlink);
        /// <summary>
        /// As with ResourceFileName, this getter and the setter below share DispId 0x2b, making one
        /// property read and written per byte argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2b)]
        int get_NOAHlinkTimeout([In] byte hNOAHlink);
        [DispId(0x2b), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_NOAHlinkTimeout([In] byte hNOAHlink, [In] int pVal);
    }
}
