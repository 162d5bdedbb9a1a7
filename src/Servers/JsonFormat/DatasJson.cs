using System;

namespace SensorHub.Servers.JsonFormat
{
    /// <summary>
    /// Base of the JSON data records: the time a value was taken.
    /// </summary>
    public class DatasJson
    {
        public String uptime { get; set; }
    }
}
