using System.Runtime.InteropServices;

namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
	/// <summary>
	/// Coclass interface of the driver: it carries the GUID of NOAHlinkClass's default interface
	/// INOAHlink3 and no members of its own, and CoClass lets "new NOAHlink()" create a
	/// NOAHlinkClass.
	/// </summary>
	[ComImport, Guid("872D44B5-695C-43CD-A995-5ABDF84EB4C5"), CoClass(typeof(NOAHlinkClass))]
	public interface NOAHlink : INOAHlink3, _INOAHlinkEvents_Event
	{
	}
}
