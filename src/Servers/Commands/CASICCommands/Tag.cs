namespace SensorHub.Servers.Commands.CASICCommands
{
    /// <summary>
    /// A tag of a device's message, handed to the handler that takes it.
    /// </summary>
    public abstract class Tag
    {
    }
}
