/*
 * Drives Program.Main end to end and checks the JSON it prints for noise, acceleration and
 * unmatched uploads. Run swaps the process-wide console reader and writer before calling Main. It
 * parses only output lines starting with "[", so anything else written to the console is skipped.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SensorHub.Tests
{
    /// <summary>
    /// Feeds uploads to Program.Main on standard input and reads the JSON records it prints.
    /// </summary>
    public class ProgramTests
    {
        private static JArray[] Run(String input)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Program.Main(new String[0]);
            return output.ToString().Split('\n').Where(l => l.StartsWith("[")).Select(JArray.Parse).ToArray();
        }

        [Fact]
        public void NoiseUploadGivesOneRecordPerReading()
        {
            // Business type 04 with a 4-byte payload yields two readings, stamped 15 minutes
            // apart, with no acceleration field.
            JArray records = Run("04 7 15 20261213080000 00640032\n").Single();
            Assert.Equal(2, records.Count);
            Assert.Equal(0.53, (double)records[0]["noiseVal"], 10);
            Assert.Equal(0.265, (double)records[1]["noiseVal"], 10);
            Assert.Equal("20261213080000", (String)records[0]["uptime"]);
            Assert.Equal("20261213081500", (String)records[1]["uptime"]);
            Assert.Null(records[0]["accelerationVal"]);
        }

        [Fact]
        public void AccelerationUploadKeepsPayloadWhole()
        {
            // Business type 0x15 keeps the hex payload whole as a single record, with no noise
            // field.
            JToken record = Run("15 7 1 20261213080000 0A0B0C\n").Single().Single();
            Assert.Equal("0A0B0C", (String)record["accelerationVal"]);
            Assert.Null(record["noiseVal"]);
        }

        [Fact]
        public void OtherBusinessTypeGivesNoRecord()
        {
            // Type 05 matches neither handler, so no array line is printed.
            Assert.Empty(Run("05 7 1 20261213080000 0064\n"));
        }

        [Fact]
        public void NoiseOddTrailingByteIsDropped()
        {
            // A 3-byte payload gives one record: the odd trailing byte forms no reading.
            Assert.Single(Run("04 7 15 20261213080000 006400\n").Single());
        }
    }
}
