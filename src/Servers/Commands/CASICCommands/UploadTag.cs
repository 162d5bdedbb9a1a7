using System;

namespace SensorHub.Servers.Commands.CASICCommands
{
    /// <summary>
    /// A data upload: its business type, collection interval (minutes) and time (yyyyMMddHHmmss),
    /// and its value as hex text, Len bytes long.
    /// </summary>
    public class UploadTag : Tag
    {
        public String Oid { get; set; }
        public int Len { get; set; }
        public String DataValue { get; set; }
        public int BizType { get; set; }
        public int CollectInter { get; set; }
        public String CollectTime { get; set; }
    }
}
