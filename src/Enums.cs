namespace Privevex.NOAHlink.Interop.NOAHlinkdrv
{
    /// <summary>
    /// These enums cross the COM boundary as plain integers. Their members are the driver's, and a
    /// value the driver sends is passed on as it is, named or not.
    /// </summary>
    public enum PowerOffSource
    {
    }

    public enum NOAHlinkEvents
    {
    }

    public enum TaskStatusFlags
    {
    }

    public enum PLAYER_STATE
    {
    }

    public enum PLAYER_INPUT
    {
    }

    public enum PLAYER_OUTPUT
    {
    }
}
