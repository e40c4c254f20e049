/*
 * These tests map invoice type codes to display names. Fplx.GetNameOfFplx handles string codes and
 * the constants, and gives "未知" for "03" and for null. RemainLimitWarnInfoItem.getTypeName does
 * the same for integer codes. Taxmech.DisplayName joins Mechcode with the name.
 */
using peldavik.windows.dzfp.Contract.Enums;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class NameTests
    {
        [Fact]
        public void CodesGiveTheirTypeNames()
        {
            Assert.Equal("增值税电子专用发票", Fplx.GetNameOfFplx("2"));
            Assert.Equal("增值税专用发票(成品油)", Fplx.GetNameOfFplx(Fplx.Parper_CPY_ZY));
            Assert.Equal("红字信息表", Fplx.GetNameOfFplx("401"));
            Assert.Equal("未知", Fplx.GetNameOfFplx("03"));
            Assert.Equal("未知", Fplx.GetNameOfFplx(null));

            Assert.Equal("增值税普通发票(成品油)", RemainLimitWarnInfoItem.getTypeName(10));
            Assert.Equal("未知", RemainLimitWarnInfoItem.getTypeName(7));

            var taxmech = new Taxmech { Mechcode = "M1", Invoicetype = 4 };
            Assert.Equal("M1(增值税专用发票)", taxmech.DisplayName);
            // DisplayName follows the current Invoicetype: after the change to 6 it shows the
            // fallback name.
            taxmech.Invoicetype = 6;
            Assert.Equal("M1(未知)", taxmech.DisplayName);
        }
    }
}
