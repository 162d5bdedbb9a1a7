using System;
using System.Collections.Generic;

namespace SensorHub.Servers.Commands.CASICCommands
{
    /// <summary>
    /// Base of the tag handlers: isThisTag picks the tags a handler takes, and resolve fills
    /// DataList with readings or Data with the payload.
    /// </summary>
    public abstract class TagHandler
    {
        public int Interval { get; set; }
        public String CollecTime { get; set; }
        public List<Object> DataList { get; set; }
        public String Data { get; set; }

        public abstract bool isThisTag(Tag tag);

        public abstract void resolve(Tag tag, CasicSession session);
    }
}
