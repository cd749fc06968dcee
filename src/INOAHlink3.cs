/*
 * Declares the managed side of a dual COM interface that extends INOAHlink2, along with enums that
 * its methods use for error codes, LED commands, memory spaces and MPEG options. Nothing here has
 * a body: each call goes through the runtime to the COM object, and the marshaling attributes
 * convert the arguments, for example managed strings to BSTRs and byte arrays in both directions.
 * Many methods take a one-byte hNOAHlink by value. Login takes that byte by reference, so the
 * server can write a value back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
    /// <summary>
    /// ComImport with this Guid means the runtime supplies no implementation. Casting a COM object
    /// to this type queries it for this interface ID. The dual flags allow both vtable calls and
    /// late-bound calls by DispId. For a ComImport interface, the order of declaration fixes the
    /// vtable slot order, so reordering, inserting or removing members shifts every later slot and
    /// calls the wrong native function.
    /// </summary>
    [ComImport, Guid("872D44B5-695C-43CD-A995-5ABDF84EB4C5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INOAHlink3 : INOAHlink2
    {
        /// <summary>
        /// DispId -4 is the standard enumerator ID. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, so foreach can be used on the object. The marshaler is
        /// named by its full assembly string and is loaded when the call is made. Because of `new`,
        /// this member takes a slot in this interface rather than only hiding the base declaration.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Option, Resampling and Override are passed by value. hNOAHlink is in/out, so the caller
        /// supplies a byte and reads the value the server writes back.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Login([In] MPEG_Options Option, [In] int Resampling, [In] int Override, [In, Out] ref byte hNOAHlink);
        /// <summary>
        /// Logout and LogoutQuiet at 0x2c have the same signature but different DispIds, so
        /// late-bound callers must use the right ID for each.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Logout([In] byte hNOAHlink);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ErrorString([In] Interface_errors hr);
        /// <summary>
        /// SpecialName makes this the getter of an ErrorString property indexed by an
        /// Interface_errors value. The returned BSTR is converted to a managed string.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// Only a setter is declared for DispId 7 in this interface, so PowerSaveIdleTime cannot be
        /// read back through it.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PowerSaveIdleTime([In] byte hNOAHlink, [In] int p1);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearEventLog();
        /// <summary>
        /// All seven results are out parameters, and the call takes no handle.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResourceFileName([In] byte hNOAHlink);
        /// <summary>
        /// This shares DispId 14 with get_ResourceFileName above, so together they form a single
        /// ResourceFileName property indexed by the handle.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ResourceFileName([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumberOfTasks();
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateCurrentDriver();
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchProperties();
        /// <summary>
        /// TaskNumber is the only input. Every other value comes back through an out parameter,
        /// including Name, whose BSTR is converted to a managed string.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [MarshalAs(UnmanagedType.BStr)] out string Name);
        /// <summary>
        /// psaData is ref, so the array goes to the server and the reference the caller holds can
        /// be replaced by the array that comes back. Read psaData after the call instead of relying
        /// on the original array.
        /// </summary>
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DownloadMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
        /// <summary>
        /// No handle is passed here. psaData is out, so any array the caller held beforehand is not
        /// sent.
        /// </summary>
        [DispId(0x16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UploadMemory([In] MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AllocateMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
        /// <summary>
        /// psaCommand travels both ways by reference, while psaReply is filled by the server.
        /// </summary>
        [DispId(0x18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
        /// <summary>
        /// Returns a byte that the server produces, not an HRESULT. Failures still come through the
        /// COM error path.
        /// </summary>
        [DispId(0x19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
        /// <summary>
        /// BlockNo is the only input besides the handle and file name. Every description of the
        /// block, plus its data, comes back through out parameters.
        /// </summary>
        [DispId(0x1a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReadBinaryImageFile([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr)] out string LinkDateTime, [MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
        [DispId(0x1b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearLog();
        [DispId(0x1c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SystemPowerOff([In] byte hNOAHlink);
        [DispId(0x1d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLED([In] byte hNOAHlink, [In] INDICATOR_ID IndicatorID, [In] LED_COMMAND LEDCommand, [In] int Pattern);
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr)] out string KernelVersion, [MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName, out ConnectStatusEnum ConnectionStatus);
        [DispId(0x1f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
        [DispId(0x20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearPeakProcessingLoad();
        [DispId(0x21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rescan();
        [DispId(0x23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetTaskMailboxID([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string MailboxName);
        [DispId(0x24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DebugLogin();
        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DebugLogout();
        /// <summary>
        /// psaData is passed by reference as in DownloadMemory. The player state, the number of
        /// free buffer words and the bytes decoded are returned together from the same call.
        /// </summary>
        [DispId(0x26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
        [DispId(0x27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] PLAYER_INPUT InputLeft, [In] PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] PLAYER_INPUT InputRight, [In] PLAYER_OUTPUT OutputRight, [In] PLAYER_STATE NewState, [In] int Mute);
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
        [DispId(0x29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr)] out string BD_Addr, out int Reserved);
        [DispId(0x2a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReadRegistrySetting([In] byte hNOAHlink);
        /// <summary>
        /// The getter and setter for NOAHlinkTimeout share DispId 0x2b, forming one int property
        /// indexed by the handle.
        /// </summary>
        [DispId(0x2b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_NOAHlinkTimeout([In] byte hNOAHlink);
        [DispId(0x2b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_NOAHlinkTimeout([In] byte hNOAHlink, [In] int pVal);
        [DispId(0x2c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogoutQuiet([In] byte hNOAHlink);
        /// <summary>
        /// The first three parameters have the same types as Login's, but here the handle comes
        /// last and is passed by value.
        /// </summary>
        [DispId(0x2e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CleanUpResources([In] MPEG_Options Reserved_1, [In] int Reserved_2, [In] int Reserved_3, [In] byte hNOAHlink);
        /// <summary>
        /// The out flag comes before the handle. Parameter order must match the COM signature
        /// exactly, even though this differs from the other methods.
        /// </summary>
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGeneralDownloadedFlag(out int GeneralDownloadedFlag_in, [In] byte hNOAHlink);
        [DispId(0x30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGeneralDownloadedFlag([In] int GeneralDownloadedFlag_in, [In] byte hNOAHlink);
        /// <summary>
        /// PowerOffTimeout, HIPowerOn and NLPowerOn are each a get/set pair on one DispId (0x31, 50
        /// and 0x33), holding a byte value per handle.
        /// </summary>
        [DispId(0x31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        byte get_PowerOffTimeout([In] byte hNOAHlink);
        [DispId(0x31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PowerOffTimeout([In] byte hNOAHlink, [In] byte pVal);
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        byte get_HIPowerOn([In] byte hNOAHlink);
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_HIPowerOn([In] byte hNOAHlink, [In] byte pVal);
        [DispId(0x33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        byte get_NLPowerOn([In] byte hNOAHlink);
        [DispId(0x33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_NLPowerOn([In] byte hNOAHlink, [In] byte pVal);
    }

    /// <summary>
    /// The codes are grouped into contiguous ranges, and the FIRST/LAST members mark their
    /// boundaries. get_ErrorString takes one of these values as its index.
    /// </summary>
    public enum Interface_errors
    {
        /// <summary>
        /// E_FIRST and E_LAST are 32 apart: -2147215616 + 32 = -2147215584. The named codes fill
        /// the values in between.
        /// </summary>
        INOAHlink_E_FIRST = -2147215616,
        INOAHlink_E_NOT_LOGGED_IN = -2147215615,
        INOAHlink_E_IN_USE = -2147215614,
        INOAHlink_E_NO_CHANNEL_DRV = -2147215613,
        INOAHlink_E_CHANNEL_NOT_FOUND = -2147215612,
        INOAHlink_E_CHANNEL_CREATE = -2147215611,
        INOAHlink_E_NOAHlink_NOT_FOUND = -2147215610,
        INOAHlink_E_LOGIN_OVERRIDE = -2147215609,
        INOAHlink_E_WRITE_ERROR = -2147215608,
        INOAHlink_E_TIMEOUT = -2147215607,
        INOAHlink_E_INVALID_HEADER = -2147215606,
        INOAHlink_E_UNEXPECTED_HEADER = -2147215605,
        INOAHlink_E_RANGE_ERROR = -2147215604,
        INOAHlink_E_CH_BREAK = -2147215603,
        INOAHlink_E_CH_FRAMING_ERROR = -2147215602,
        INOAHlink_E_CH_IO_DEVICE_ERROR = -2147215601,
        INOAHlink_E_CH_UNSUP_MODE = -2147215600,
        INOAHlink_E_CH_BUFFER_OVERRUN = -2147215599,
        INOAHlink_E_CH_BUFFER_OVERFLOW = -2147215598,
        INOAHlink_E_CH_PARITY_ERROR = -2147215597,
        INOAHlink_E_CH_TX_BUFFER_FULL = -2147215596,
        INOAHlink_E_CH_UNKNOWN_ERROR = -2147215595,
        INOAHlink_E_EVENT_OVERFLOW = -2147215594,
        INOAHlink_E_NESTING_ERROR = -2147215593,
        INOAHlink_E_NO_LOCAL_COM_FOUND = -2147215592,
        INOAHlink_E_FILE_NOT_FOUND = -2147215591,
        INOAHlink_E_INVALID_FILE = -2147215590,
        INOAHlink_E_BT_DEV_INQ_TIMEOUT = -2147215589,
        INOAHlink_E_CH_DRV_CREATE = -2147215588,
        INOAHlink_E_DGA_DRV_CREATE = -2147215587,
        INOAHlink_E_DGA_HW = -2147215586,
        INOAHlink_E_BT_CONNECT_ERROR = -2147215585,
        INOAHlink_E_LAST = -2147215584,
        /// <summary>
        /// NACK_FIRST is E_FIRST + 256 (-2147215616 + 256 = -2147215360), so the NACK range does
        /// not overlap the E_ range.
        /// </summary>
        INOAHlink_E_NACK_FIRST = -2147215360,
        INOAHlink_E_NACK_InvalidCommand = -2147215359,
        INOAHlink_E_NACK_InvalidHeader = -2147215358,
        INOAHlink_E_NACK_TooLongPayload = -2147215357,
        INOAHlink_E_NACK_TooShortPayload = -2147215356,
        INOAHlink_E_NACK_InvalidHandle = -2147215355,
        INOAHlink_E_NACK_ReceiverTaskNotFound = -2147215354,
        INOAHlink_E_NACK_CommandTimeout = -2147215353,
        INOAHlink_E_NACK_JobTimeout = -2147215352,
        INOAHlink_E_NACK_DataRangeError = -2147215351,
        INOAHlink_E_NACK_OutOfMemory = -2147215350,
        INOAHlink_E_NACK_WrongPassword = -2147215349,
        INOAHlink_E_NACK_NotReady = -2147215348,
        INOAHlink_E_NACK_UserMsgNotRead = -2147215347,
        INOAHlink_E_NACK_NoData = -2147215346,
        INOAHlink_E_NACK_MultiCmdNotDefined = -2147215345,
        INOAHlink_E_NACK_SemaphoreNotFound = -2147215344,
        INOAHlink_E_NACK_SemaphoreError = -2147215343,
        INOAHlink_E_NACK_ExceptionError = -2147215342,
        INOAHlink_E_NACK_MailBoxError = -2147215341,
        INOAHlink_E_NACK_LoginOverrideMisused = -2147215340,
        INOAHlink_E_NACK_NameInUse = -2147215339,
        INOAHlink_E_NACK_NoFreeDynTask = -2147215338,
        INOAHlink_E_NACK_TaskCreateError = -2147215337,
        INOAHlink_E_NACK_TaskNotStarted = -2147215336,
        INOAHlink_E_NACK_NoFreeDynMailbox = -2147215335,
        INOAHlink_E_NACK_MailBoxCreateError = -2147215334,
        INOAHlink_E_NACK_MailBoxNameInUse = -2147215333,
        INOAHlink_E_NACK_OutOfTableEntries = -2147215332,
        INOAHlink_E_NACK_IllegalSpace = -2147215331,
        INOAHlink_E_NACK_IllegalSize = -2147215330,
        INOAHlink_E_NACK_IllegalAlignment = -2147215329,
        INOAHlink_E_NACK_ChecksumError = -2147215328,
        INOAHlink_E_NACK_IN_USE = -2147215327,
        INOAHlink_E_NACK_InvalidTaskReply = -2147215326,
        /// <summary>
        /// NACK_LAST is NACK_FIRST + 37, while InvalidTaskReply is NACK_FIRST + 34. A range check
        /// against NACK_LAST also accepts the two unnamed values between them.
        /// </summary>
        INOAHlink_E_NACK_LAST = -2147215323,
        /// <summary>
        /// User_1 is NACK_FIRST + 128 and User_Last is User_1 + 127, which reserves 128 codes:
        /// -2147215232 through -2147215105.
        /// </summary>
        INOAHlink_E_NACK_User_1 = -2147215232,
        INOAHlink_E_NACK_User_Last = -2147215105,
        /// <summary>
        /// The IGENERAL codes begin one above NACK_User_Last (-2147215105 + 1 = -2147215104) and
        /// run consecutively to -2147215096.
        /// </summary>
        IGENERAL_SEND_USER = -2147215104,
        IGENERAL_DELAY = -2147215103,
        IGENERAL_MULTICMD_IS_ACTIVE = -2147215102,
        IGENERAL_CANNOT_USE_IN_MULTICMD = -2147215101,
        IGENERAL_MULTICMD_IS_NOT_ACTIVE = -2147215100,
        IGENERAL_INVALID_START_ADDRESS = -2147215099,
        IGENERAL_PROTOCOL_INVALID_SIDE = -2147215098,
        IGENERAL_INVALID_ID = -2147215097,
        IGENERAL_INVALID_MEM_TYPE = -2147215096
    }

    /// <summary>
    /// Passed to SetLED as the LEDCommand argument. The explicit values travel as integers across
    /// COM, so changing them changes what the server receives.
    /// </summary>
    public enum LED_COMMAND
    {
        LED_PATTERN = 0,
        LED_DEFAULT = 1,
        LED_ENABLE = 2
    }

    /// <summary>
    /// Selects the memory space for DownloadMemory, UploadMemory and AllocateMemory, and is
    /// returned by ReadBinaryImageFile. The values 0 through 3 must stay fixed for the same reason.
    /// </summary>
    public enum MemoryType
    {
        P_MEMORY = 0,
        X_MEMORY = 1,
        Y_MEMORY = 2,
        Flash_MEMORY = 3
    }

    /// <summary>
    /// Passed as the first argument to Login and to CleanUpResources.
    /// </summary>
    public enum MPEG_Options
    {
        MPEG_None = 0,
        MPEG_Layer2 = 1,
        MPEG_Layer3 = 2
    }
}
