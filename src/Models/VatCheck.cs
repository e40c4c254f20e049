/*
 * Plain holder of three strings for a VAT check: taxNo, taxStatus and vatMethod.
 */
namespace peldavik.windows.dzfp.Contract.Models
{
    public class VatCheck
    {
        public string taxNo { get; set; }
        public string taxStatus { get; set; }
        public string vatMethod { get; set; }

    }
}
