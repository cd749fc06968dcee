namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
	/// <summary>
	/// Diese Enumeration gibt den Verbindungsstatus an.
	/// </summary>
	public enum ConnectStatusEnum : int
	{
		/// <summary>
		/// Zero is csKnown, so a default-initialised status reads as csKnown.
		/// </summary>
		csKnown = 0x0, 
			csConnected = 0x1, 
			csAvailable = 0x2, 
			csUnavailable = 0x3, 
			csInRange = 0x4 		
	}
}
