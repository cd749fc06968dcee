namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
	/// <summary>
	/// Diese Enumeration gibt den Typ der verwendeteten Batterie an.
	/// </summary>
	public enum BatteryType : int
	{
		/// <summary>
		/// Zero is btAlkaline, the value a default-initialised BatteryType holds.
		/// </summary>
		btAlkaline = 0x0, 
			btRechargeable = 0x1 		
	}
}
