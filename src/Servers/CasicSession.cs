using log4net;

namespace SensorHub.Servers
{
    /// <summary>
    /// A device's session, with the logger its handlers write to.
    /// </summary>
    public class CasicSession
    {
        public ILog Logger { get; } = LogManager.GetLogger(typeof(CasicSession));
    }
}
