/*
 * Result record read from JSON with upper-case keys. It carries the request serial number, machine
 * number, invoice code and number, issue date and return code and message.
 */
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    /// <summary>
    /// Every value, including Kprq and Returncode, stays a string; unlike InvoiceHis.Kprq, nothing
    /// here parses the date.
    /// </summary>
    public class TaxMechResult
    {
        [JsonProperty("FPQQLSH")]
        public string Fpqqlsh { get; set; }

        [JsonProperty("JQBH")]
        public string Jqbh { get; set; }

        [JsonProperty("FP_DM")]
        public string FpDm { get; set; }

        [JsonProperty("FP_HM")]
        public string FpHm { get; set; }

        [JsonProperty("KPRQ")]
        public string Kprq { get; set; }

        [JsonProperty("FP_MW")]
        public string FpMw { get; set; }

        [JsonProperty("JYM")]
        public string Jym { get; set; }

        [JsonProperty("EWM")]
        public string Ewm { get; set; }

        [JsonProperty("BZ")]
        public string Bz { get; set; }

        [JsonProperty("RETURNCODE")]
        public string Returncode { get; set; }

        [JsonProperty("RETURNMSG")]
        public string Returnmsg { get; set; }
    }
}
