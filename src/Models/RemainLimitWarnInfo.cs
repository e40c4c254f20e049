/*
 * JSON shapes for the remaining-limit warning setting and its item, plus a lookup from a numeric
 * invoice type to its name.
 */
using Newtonsoft.Json;

namespace peldavik.windows.dzfp.Contract.Models
{
    public class RemainLimitWarnInfo
    {
        [JsonProperty("enabled")]

        public string enabled { get; set; }

        /// <summary>
        /// taxMech maps to a single item object, not a list, so a JSON array under that key will
        /// not deserialize into it.
        /// </summary>
        [JsonProperty("taxMech")]
        public RemainLimitWarnInfoItem taxmechItemes { get; set; }
    }

    public class RemainLimitWarnInfoItem
    {
        [JsonProperty("nsrsbh")]

        public string nsrsbh { get; set; }
        [JsonProperty("taxMechCode")]
        public string taxMechCode { get; set; }
        [JsonProperty("invoiceType")]
        public int invoiceType { get; set; }
        [JsonProperty("remainLimit")]
        public int remainLimit { get; set; }


        /// <summary>
        /// Codes not listed, including 5, return "未知". This table is separate from
        /// Fplx.GetNameOfFplx, which works on string codes.
        /// </summary>
        public static string getTypeName(int invoicetype)
        {
            switch (invoicetype)
            {
                case 1: return "增值税电子普通发票";
                case 2: return "增值税电子专用发票";
                case 3: return "增值税普通发票";
                case 4: return "增值税专用发票";
                case 8: return "增值税电子普通发票(成品油)";
                case 9: return "增值税卷式发票(成品油)";
                case 10: return "增值税普通发票(成品油)";
                case 11: return "增值税专用发票(成品油)";
                case 12: return "增值税普通发票(卷票)";
            }
            return "未知";

        }
    }
}
