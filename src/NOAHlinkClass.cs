/*
 * Binds managed code to a COM object whose class id is the Guid on the class, so every extern
 * member forwards to native code instead of running a managed body. Constructing the class makes
 * the runtime create the COM object. Calls go out either through the public virtual members or
 * through the explicit interface implementations. Strings cross as BSTRs, byte arrays as safe
 * arrays and the indexer result as a VARIANT. A byte handle links most device calls: Login passes
 * it by reference so the object can write it back, and later calls pass it in by value. Events
 * come back through the source interface named on the class.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
	/// <summary>
	/// ComImport with extern members means the runtime supplies every body, and the
	/// source-interface string lists event interfaces separated and ended by null characters.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Privevex.NOAHlink.Interop.NOAHlinkdrv._INOAHlinkEvents\0\0"), Guid("B68D3EA1-BC81-11D4-9D21-00D0B76688DD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
	public class NOAHlinkClass : INOAHlink3, NOAHlink, _INOAHlinkEvents_Event, INOAHlink, INOAHlink2
	{
		/// <summary>
		/// DispId -4 is the standard enumerator slot. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach can walk the object. The restricted flag hides
		/// the member from macro and scripting clients.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// The handle goes in and comes back out, so the value the COM object writes replaces the
		/// caller's variable. Other members take that byte by value, which limits it to 0 through
		/// 255.
		/// </summary>
		[DispId(2)]
		public virtual extern void Login([In] MPEG_Options Option, [In] int Resampling, [In] int Override, [In, Out] ref byte hNOAHlink);
		
		/// <summary>
		/// An explicit implementation has no public name: a caller holding the object as INOAHlink
		/// reaches the COM method through that interface's slot, not through the public virtual
		/// member above.
		/// </summary>
		extern void INOAHlink.Login([In] MPEG_Options Option, [In] int Resampling, [In] int Override, [In, Out] ref byte hNOAHlink);
		[DispId(3)]
		public virtual extern void Logout([In] byte hNOAHlink);
		
		extern void INOAHlink.Logout([In] byte hNOAHlink);
		
		/// <summary>
		/// Unlike most members this takes an error enumeration value rather than a handle. The BSTR
		/// result is converted to a managed string by the marshaler.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ErrorString([In] Interface_errors hr);
		/// <summary>
		/// The new name is marshaled as an input BSTR, and a null string crosses as a null BSTR.
		/// </summary>
		[DispId(5)]
		public virtual extern void Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		
		extern void INOAHlink.Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		/// <summary>
		/// This property exists only on the interfaces, with no public counterpart, so a caller
		/// must cast to INOAHlink or INOAHlink2 to read or set it; [param: In] marks the assigned
		/// value as input only.
		/// </summary>
		extern BatteryType INOAHlink.BatteryType
		{
			get;
			[param: In]
			set;
		}
		
		/// <summary>
		/// The handle argument makes this a parameterized property, which C# can only expose as a
		/// plain set_ method; the class shows no matching getter.
		/// </summary>
		[DispId(7)]
		public virtual extern void set_PowerSaveIdleTime([In] byte hNOAHlink, [In] int p1);
		extern string INOAHlink.SelfTestStatus
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		extern string INOAHlink.EventLog
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		[DispId(10)]
		public virtual extern void ClearEventLog();
		
		extern void INOAHlink.ClearEventLog();
		extern bool INOAHlink.IsBatteryLow
		{
			get;
		}
		/// <summary>
		/// All seven results are out parameters written by the COM method. A failing HRESULT is
		/// turned into an exception by default interop, so the caller should read these variables
		/// only after a normal return.
		/// </summary>
		[DispId(12)]
		public virtual extern void GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
		
		extern void INOAHlink.GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
		/// <summary>
		/// Like BatteryType, this index is reachable only through the interfaces, not as a public
		/// member of the class.
		/// </summary>
		extern int INOAHlink.CurrentChannelIndex
		{
			get;
			[param: In]
			set;
		}
		/// <summary>
		/// The getter and setter share DispId 14 because they are two accessors of one property
		/// that takes the handle as its argument.
		/// </summary>
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ResourceFileName([In] byte hNOAHlink);
		[DispId(14)]
		public virtual extern void set_ResourceFileName([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
		[DispId(16)]
		public virtual extern int GetNumberOfTasks();
		
		extern int INOAHlink.GetNumberOfTasks();
		[DispId(17)]
		public virtual extern void UpdateCurrentDriver();
		
		extern void INOAHlink.UpdateCurrentDriver();
		[DispId(18)]
		public virtual extern int PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
		
		extern int INOAHlink.PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
		[DispId(19)]
		public virtual extern void LaunchProperties();
		
		extern void INOAHlink.LaunchProperties();
		/// <summary>
		/// One call fills ten out values, including the task name as a BSTR; TaskNumber is the only
		/// input and no handle is passed.
		/// </summary>
		[DispId(20)]
		public virtual extern void GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [MarshalAs(UnmanagedType.BStr)] out string Name);
		
		extern void INOAHlink.GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [MarshalAs(UnmanagedType.BStr)] out string Name);
		/// <summary>
		/// With no MarshalAs the array crosses as a safe array. Passing it by ref lets the COM
		/// object hand back a different array, so the caller should read the variable again after
		/// the call rather than keep the old reference.
		/// </summary>
		[DispId(21)]
		public virtual extern void DownloadMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
		
		extern void INOAHlink.DownloadMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
		/// <summary>
		/// Unlike DownloadMemory this takes no handle, and the data comes back only through the out
		/// array, which the marshaler builds from the safe array the COM object fills.
		/// </summary>
		[DispId(22)]
		public virtual extern void UploadMemory([In] MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
		
		extern void INOAHlink.UploadMemory([In] MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
		[DispId(23)]
		public virtual extern int AllocateMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
		
		extern int INOAHlink.AllocateMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
		
		/// <summary>
		/// The command goes in by ref and the reply comes out as a separate array. Both cross as
		/// byte safe arrays, so the reply is a new managed array and never the command buffer.
		/// </summary>
		[DispId(24)]
		public virtual extern void SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
		
		extern void INOAHlink.SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
		
		/// <summary>
		/// Returns a single byte, the same width as the handle and as the mailbox id from
		/// GetTaskMailboxID.
		/// </summary>
		[DispId(25)]
		public virtual extern byte StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
		
		extern byte INOAHlink.StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
		/// <summary>
		/// The file name goes in as a BSTR together with a block number; the other nine values,
		/// including three BSTRs and the data array, come back through out parameters in
		/// declaration order.
		/// </summary>
		[DispId(26)]
		public virtual extern void ReadBinaryImageFile([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr)] out string LinkDateTime, [MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
		
		extern void INOAHlink.ReadBinaryImageFile([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr)] out string LinkDateTime, [MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
		[DispId(27)]
		public virtual extern void ClearLog();
		
		extern void INOAHlink.ClearLog();
		[DispId(28)]
		public virtual extern void SystemPowerOff([In] byte hNOAHlink);
		
		extern void INOAHlink.SystemPowerOff([In] byte hNOAHlink);
		[DispId(29)]
		public virtual extern void SetLED([In] byte hNOAHlink, [In] INDICATOR_ID IndicatorID, [In] LED_COMMAND LEDCommand, [In] int Pattern);
		
		extern void INOAHlink.SetLED([In] byte hNOAHlink, [In] INDICATOR_ID IndicatorID, [In] LED_COMMAND LEDCommand, [In] int Pattern);
		/// <summary>
		/// Four strings and a connection status are returned through out parameters; each BSTR is
		/// converted to a managed string by the marshaler.
		/// </summary>
		[DispId(30)]
		public virtual extern void GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr)] out string KernelVersion, [MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName, out ConnectStatusEnum ConnectionStatus);
		
		extern void INOAHlink.GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr)] out string KernelVersion, [MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName, out ConnectStatusEnum ConnectionStatus);
		[DispId(31)]
		public virtual extern void GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
		
		extern void INOAHlink.GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
		[DispId(32)]
		public virtual extern void ClearPeakProcessingLoad();
		
		extern void INOAHlink.ClearPeakProcessingLoad();
		[DispId(33)]
		public virtual extern void Rescan();
		
		extern void INOAHlink.Rescan();
		
		[DispId(35)]
		public virtual extern byte GetTaskMailboxID([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string MailboxName);
		
		extern byte INOAHlink.GetTaskMailboxID([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string MailboxName);
		[DispId(36)]
		public virtual extern void DebugLogin();
		
		extern void INOAHlink.DebugLogin();
		[DispId(37)]
		public virtual extern void DebugLogout();
		
		extern void INOAHlink.DebugLogout();
		/// <summary>
		/// The data array is passed by ref, so after the call the caller holds whatever array the
		/// COM object left there, along with the state and two counts.
		/// </summary>
		[DispId(38)]
		public virtual extern void SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
		
		extern void INOAHlink.SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
		/// <summary>
		/// Left and right settings are matched by position. The two volumes and Mute are all int,
		/// so swapping them compiles without complaint.
		/// </summary>
		[DispId(39)]
		public virtual extern void SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] PLAYER_INPUT InputLeft, [In] PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] PLAYER_INPUT InputRight, [In] PLAYER_OUTPUT OutputRight, [In] PLAYER_STATE NewState, [In] int Mute);
		
		extern void INOAHlink.SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] PLAYER_INPUT InputLeft, [In] PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] PLAYER_INPUT InputRight, [In] PLAYER_OUTPUT OutputRight, [In] PLAYER_STATE NewState, [In] int Mute);
		[DispId(40)]
		public virtual extern void WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
		
		extern void INOAHlink.WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
		[DispId(41)]
		public virtual extern void GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr)] out string BD_Addr, out int Reserved);
		
		extern void INOAHlink.GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr)] out string BD_Addr, out int Reserved);
		[DispId(42)]
		public virtual extern void ReadRegistrySetting([In] byte hNOAHlink);
		
		extern void INOAHlink.ReadRegistrySetting([In] byte hNOAHlink);
		/// <summary>
		/// The indexer's VARIANT result is converted to object, so callers must cast it to whatever
		/// type the COM object stored.
		/// </summary>
		extern object INOAHlink.this[[In] int Index]
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		
		/// <summary>
		/// Reaches the same enumerator slot through the interface. The custom marshaler again makes
		/// the IEnumVARIANT usable as an IEnumerator.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern IEnumerator INOAHlink.GetEnumerator();
		extern int INOAHlink.Count
		{
			get;
		}
		/// <summary>
		/// Another parameterized property split into get_ and set_ methods that share one DispId;
		/// the handle selects the target and the value is an int.
		/// </summary>
		[DispId(43)]
		public virtual extern int get_NOAHlinkTimeout([In] byte hNOAHlink);
		[DispId(43)]
		public virtual extern void set_NOAHlinkTimeout([In] byte hNOAHlink, [In] int pVal);
		/// <summary>
		/// Takes the handle by value like Logout; its public form is declared here, but only
		/// INOAHlink2, not INOAHlink, also maps it.
		/// </summary>
		[DispId(44)]
		public virtual extern void LogoutQuiet([In] byte hNOAHlink);
		/// <summary>
		/// The first three parameter types match Login's first three, but here the handle comes
		/// last instead of first.
		/// </summary>
		[DispId(46)]
		public virtual extern void CleanUpResources([In] MPEG_Options Reserved_1, [In] int Reserved_2, [In] int Reserved_3, [In] byte hNOAHlink);
		/// <summary>
		/// The out value comes before the handle, the opposite of most members. Arguments are
		/// marshaled by position, so this order must match the COM signature.
		/// </summary>
		[DispId(47)]
		public virtual extern void GetGeneralDownloadedFlag(out int GeneralDownloadedFlag_in, [In] byte hNOAHlink);
		[DispId(48)]
		public virtual extern void SetGeneralDownloadedFlag([In] int GeneralDownloadedFlag_in, [In] byte hNOAHlink);
		/// <summary>
		/// These byte-valued accessor pairs follow the same pattern: one DispId per property, with
		/// the handle as the first argument of both get_ and set_.
		/// </summary>
		[DispId(49)]
		public virtual extern byte get_PowerOffTimeout([In] byte hNOAHlink);
		[DispId(49)]
		public virtual extern void set_PowerOffTimeout([In] byte hNOAHlink, [In] byte pVal);
		[DispId(50)]
		public virtual extern byte get_HIPowerOn([In] byte hNOAHlink);
		[DispId(50)]
		public virtual extern void set_HIPowerOn([In] byte hNOAHlink, [In] byte pVal);
		[DispId(51)]
		public virtual extern byte get_NLPowerOn([In] byte hNOAHlink);
		[DispId(51)]
		public virtual extern void set_NLPowerOn([In] byte hNOAHlink, [In] byte pVal);
		
		/// <summary>
		/// INOAHlink2 repeats INOAHlink's members. Each is bound to INOAHlink2's own slots, so the
		/// same call made through either interface reaches the COM object.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern IEnumerator INOAHlink2.GetEnumerator();
		extern int INOAHlink2.Count
		{
			get;
		}
		
		/// <summary>
		/// Login through INOAHlink2 keeps the same by-reference handle, so the written-back value
		/// reaches the caller exactly as with the public Login.
		/// </summary>
		extern void INOAHlink2.Login([In] MPEG_Options Option, [In] int Resampling, [In] int Override, [In, Out] ref byte hNOAHlink);
		extern void INOAHlink2.Logout([In] byte hNOAHlink);
		extern void INOAHlink2.Rename([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		extern BatteryType INOAHlink2.BatteryType
		{
			get;
			[param: In]
			set;
		}
		extern string INOAHlink2.SelfTestStatus
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string INOAHlink2.EventLog
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern void INOAHlink2.ClearEventLog();
		extern bool INOAHlink2.IsBatteryLow
		{
			get;
		}
		extern void INOAHlink2.GetFreeMem(out int Free32WordBlocks, out int Free128WordBlocks, out int Free512WordBlocks, out int Free2048WordBlocks, out int LargestFreeXBlock, out int LargestFreeYBlock, out int LargestFreePBlock);
		extern int INOAHlink2.CurrentChannelIndex
		{
			get;
			[param: In]
			set;
		}
		extern int INOAHlink2.GetNumberOfTasks();
		extern void INOAHlink2.UpdateCurrentDriver();
		extern int INOAHlink2.PrepareKernelUpgrade([In] byte hNOAHlink, [In] int Size, [In] int Password);
		extern void INOAHlink2.LaunchProperties();
		extern void INOAHlink2.GetTaskInfo([In] int TaskNumber, out byte Priority, out byte InitialPriority, out TaskStatusFlags StatusFlags, out int StackPtr, out int StackBase, out int StackSize, out int EntryPoint, out int X_Memory_Ptr, [MarshalAs(UnmanagedType.BStr)] out string Name);
		extern void INOAHlink2.DownloadMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Address, [In] int Checksum, [In, Out] ref byte[] psaData, [In] int Password);
		extern void INOAHlink2.UploadMemory([In] MemoryType MemType, [In] int Size, [In] int Address, out byte[] psaData);
		extern int INOAHlink2.AllocateMemory([In] byte hNOAHlink, [In] MemoryType MemType, [In] int Circular, [In] int DMA_Access, [In] int Size);
		extern void INOAHlink2.SendUserMsg([In] byte hNOAHlink, [In] byte ReceiverID, [In, Out] ref byte[] psaCommand, out byte[] psaReply);
		extern byte INOAHlink2.StartTask([In] byte hNOAHlink, [In] int SegmentAddr, [In] int EntryPointOffset, [In] int StackSize, [In] byte Priority, [In, MarshalAs(UnmanagedType.BStr)] string TaskAndMailboxName, [In] int StartupInfo);
		extern void INOAHlink2.ReadBinaryImageFile([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int BlockNo, out MemoryType MemType, out int TotalNoOfWords, out int EntryPointOffset, [MarshalAs(UnmanagedType.BStr)] out string LinkDateTime, [MarshalAs(UnmanagedType.BStr)] out string ModuleVersion, [MarshalAs(UnmanagedType.BStr)] out string ModuleName, out int Checksum, out byte[] psaData);
		extern void INOAHlink2.ClearLog();
		extern void INOAHlink2.SystemPowerOff([In] byte hNOAHlink);
		extern void INOAHlink2.SetLED([In] byte hNOAHlink, [In] INDICATOR_ID IndicatorID, [In] LED_COMMAND LEDCommand, [In] int Pattern);
		extern void INOAHlink2.GetSystemInfo([In] byte hNOAHlink, [MarshalAs(UnmanagedType.BStr)] out string KernelVersion, [MarshalAs(UnmanagedType.BStr)] out string KernelBuildTime, [MarshalAs(UnmanagedType.BStr)] out string SerialNo, [MarshalAs(UnmanagedType.BStr)] out string FriendlyName, out ConnectStatusEnum ConnectionStatus);
		extern void INOAHlink2.GetProcessingLoad(out byte CurrentLoadPercent, out byte PeakLoadPercent);
		extern void INOAHlink2.ClearPeakProcessingLoad();
		extern void INOAHlink2.Rescan();
		extern byte INOAHlink2.GetTaskMailboxID([In] byte hNOAHlink, [In, MarshalAs(UnmanagedType.BStr)] string MailboxName);
		extern void INOAHlink2.DebugLogin();
		extern void INOAHlink2.DebugLogout();
		extern void INOAHlink2.SendPlayerPackage([In] byte hNOAHlink, [In, Out] ref byte[] psaData, out PLAYER_STATE CurrentState, out int BufferFreeWords, out int BytesDecoded);
		extern void INOAHlink2.SetPlayerProperties([In] byte hNOAHlink, [In] int VolumeLeft, [In] PLAYER_INPUT InputLeft, [In] PLAYER_OUTPUT OutputLeft, [In] int VolumeRight, [In] PLAYER_INPUT InputRight, [In] PLAYER_OUTPUT OutputRight, [In] PLAYER_STATE NewState, [In] int Mute);
		extern void INOAHlink2.WriteToLog([In, MarshalAs(UnmanagedType.BStr)] string bstr);
		extern void INOAHlink2.GetHardwareInfo(out int FPGAVersion, out int BootloaderVersion, [MarshalAs(UnmanagedType.BStr)] out string BD_Addr, out int Reserved);
		extern void INOAHlink2.ReadRegistrySetting([In] byte hNOAHlink);
		/// <summary>
		/// Same VARIANT-to-object conversion as the INOAHlink indexer.
		/// </summary>
		extern object INOAHlink2.this[[In] int Index]
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		extern void INOAHlink2.LogoutQuiet([In] byte hNOAHlink);
		/// <summary>
		/// Version exists only on INOAHlink2, so a caller must hold the object as that interface to
		/// read it.
		/// </summary>
		extern string INOAHlink2.Version
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// The driver's connection-point events; the runtime serves them through the provider that
		/// _INOAHlinkEvents_Event names.
		/// </summary>
		public virtual extern event _INOAHlinkEvents_OnChannelErrorEventHandler OnChannelError;
		/// <summary>
		/// Adding a handler makes the runtime advise a sink on the COM object's connection point,
		/// and removing it unadvises. Handlers run when the COM object raises the event.
		/// </summary>
		public virtual extern event _INOAHlinkEvents_OnUserEventEventHandler OnUserEvent;
		public virtual extern event _INOAHlinkEvents_OnPowerOffEventHandler OnPowerOff;
		public virtual extern event _INOAHlinkEvents_OnBatteryStatusEventHandler OnBatteryStatus;
		public virtual extern event _INOAHlinkEvents_OnSysErrorEventHandler OnSysError;
	}
}
