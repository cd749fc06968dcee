namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
	/// <summary>
	/// Diese Enumeration beschreibt die LEDs des NOAHlink.
	/// </summary>
	public enum INDICATOR_ID : int
	{
		/// <summary>
		/// Zero is SYSTEM_LED, the value a default-initialised INDICATOR_ID holds.
		/// </summary>
		SYSTEM_LED = 0x0, 
			COMM_LED = 0x1, 
			LEFT_COMM_LED = 0x2, 
			RIGHT_COMM_LED = 0x3, 
			RED_LED = 0x4, 
			GREEN_LED = 0x5 		
	}
}
