/*
 * String constants for invoice-type codes and a lookup that turns such a code into a display name.
 * The lookup names its cases by the constants where one exists, so the two stay aligned.
 */
namespace peldavik.windows.dzfp.Contract.Enums
{
    public class Fplx
    {
        public const string EinvoiceCommon = "1";
        /// <summary>
        /// 纸质增值税普通发票
        /// </summary>
        public const string PaperComon = "3";
        /// <summary>
        /// 纸质增值税专用发票
        /// </summary>
        public const string PaperSpecial = "4";
        /// <summary>
        /// 纸质机动车销售统一发票
        /// </summary>
        public const string PaperMotor = "5";
        /// <summary>
        /// 成品油卷式发票
        /// </summary>
        public const string Paper_CPY_JSFP = "9";
        /// <summary>
        /// 成品油电子普票
        /// </summary>
        public const string Paper_CPY_DZPT = "8";
        /// <summary>
        /// 增值税普通发票(成品油系统开纸nc)
        /// </summary>
        public const string Paper_CPY_PT= "10";
        /// <summary>
        /// 增值税专用发票(成品油)
        /// </summary>
        public const string Parper_CPY_ZY = "11";

        /// <summary>
        /// 增值税普通发票(卷式)
        /// </summary>
        public const string Parper_ZZPT_JP = "12";

        /// <summary>
        /// Matches the exact string, so a null input or a padded code such as "03" falls through to
        /// "未知". Codes "2" and "401" have names here but no constant above.
        /// </summary>
        public static string GetNameOfFplx(string fplx)
        {
            switch (fplx)
            {
                case EinvoiceCommon: return "增值税电子普通发票";
                case "2": return "增值税电子专用发票";
                case PaperComon: return "增值税普通发票";
                case PaperSpecial: return "增值税专用发票";
                case PaperMotor: return "机动车销售统一发票";
                case Paper_CPY_DZPT: return "增值税电子普通发票(成品油)";
                case Paper_CPY_JSFP: return "增值税卷式发票(成品油)";
                case Paper_CPY_PT: return "增值税普通发票(成品油)";
                case Parper_CPY_ZY: return "增值税专用发票(成品油)";
                case Parper_ZZPT_JP: return "增值税普通发票(卷式)";
                case "401": return "红字信息表";
            }
            return "未知";
        }
    }
}
