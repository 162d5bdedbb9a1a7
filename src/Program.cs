/*
 * Reads uploads from standard input until it ends and turns each into an UploadTag. The first
 * handler whose isThisTag accepts the tag resolves it against one session shared by every line.
 * Each upload prints one JSON array line: a handler that fills DataList gets one timed record per
 * entry, and otherwise Data becomes a single record.
 */
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using SensorHub.Correlator;
using SensorHub.Servers;
using SensorHub.Servers.Commands.CASICCommands;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SensorHub
{
    /// <summary>
    /// Reads uploads from standard input, one a line ("bizType oid collectInter collectTime hexValue"),
    /// resolves each with the handler that takes it and prints its records as a JSON array.
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly));
            CasicSession session = new CasicSession();
            TagHandler[] handlers = { new NoiseTagHandler(), new CorrelatorTagHandler() };
            String line;
            while ((line = Console.ReadLine()) != null)
            {
                // A line with fewer than five space-separated fields makes the indexing below
                // throw, which ends Main. BizType is read as hex, so "15" gives 21, and Len counts
                // bytes, so "00640032" gives 4.
                String[] parts = line.Split(' ');
                UploadTag tag = new UploadTag
                {
                    BizType = Convert.ToInt32(parts[0], 16),
                    Oid = parts[1],
                    CollectInter = int.Parse(parts[2]),
                    CollectTime = parts[3],
                    DataValue = parts[4],
                    Len = parts[4].Length / 2
                };
                // Array.Find returns the first accepting handler, so array order decides which
                // handler wins.
                TagHandler handler = Array.Find(handlers, h => h.isThisTag(tag));
                // A line no handler accepts prints nothing at all.
                if (handler == null)
                    continue;
                handler.resolve(tag, session);
                List<CorrelatorDatasJson> records = new List<CorrelatorDatasJson>();
                if (handler.DataList != null)
                {
                    DateTime start = DateTime.ParseExact(handler.CollecTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    for (int j = 0; j < handler.DataList.Count; j++)
                    {
                        // Entry j is timed j intervals of minutes after CollecTime: with a
                        // 15-minute interval, entry 1 from 20261213080000 is 20261213081500.
                        String uptime = start.AddMinutes(j * handler.Interval).ToString("yyyyMMddHHmmss");
                        records.Add(new CorrelatorDatasJson(uptime, (double)handler.DataList[j]));
                    }
                }
                else
                {
                    records.Add(new CorrelatorDatasJson(handler.CollecTime, handler.Data));
                }
                Console.WriteLine(JsonConvert.SerializeObject(records));
            }
        }
    }
}
