/*
 * Holds one correlator reading for JSON output. Each constructor sets the uptime inherited from
 * DatasJson and exactly one of a nullable noise number or an acceleration string, leaving the
 * other null.
 */
using Newtonsoft.Json;
using SensorHub.Servers.JsonFormat;
using System;

namespace SensorHub.Correlator
{
    public class CorrelatorDatasJson : DatasJson
    {
        private Nullable<double> _noiseVal;
        private String _accelerationVal;
        /// <summary>
        /// DefaultValueHandling.Ignore drops a property whose value equals its default, so a null
        /// noiseVal or accelerationVal is left out of the serialized JSON.
        /// </summary>
        [JsonProperty("noiseVal", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Nullable<double> noiseVal
        {
            get { return _noiseVal; }
            set { _noiseVal = value; }
        }
        [JsonProperty("accelerationVal", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String accelerationVal
        {
            get { return _accelerationVal; }
            set { _accelerationVal = value; }
        }
        public CorrelatorDatasJson(String uptime, double noiseVal)
            : base()
        {
            this.uptime = uptime;
            this.noiseVal = noiseVal;
        }
        public CorrelatorDatasJson(String uptime, String accelerationVal)
            : base()
        {
            this.uptime = uptime;
            this.accelerationVal = accelerationVal;
        }

    }
}
