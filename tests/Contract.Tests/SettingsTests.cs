/*
 * These tests cover the problem text from InvoiceSetting.CheckValid and copying with
 * CopyAttributeTo. They check which differences IsValueChange reports, and the defaults and
 * NeedSave rule of Settings.
 */
using System.IO;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The three required fields are filled, so CheckValid returns "" while SoftFolder is left
        /// unset.
        /// </summary>
        private static InvoiceSetting Valid() => new InvoiceSetting { EquipmentCode = "E", Nsrsbh = "N", Skpbh = "S" };

        [Fact]
        public void CheckValidListsEveryProblem()
        {
            // An empty setting yields three messages in a fixed order, each ending with its own
            // separator.
            Assert.Equal("税控设备编号不能为空；纳税人识别号为空；税控盘编号（航信盘或百望盘）为空；", new InvoiceSetting().CheckValid());

            var setting = Valid();
            Assert.Equal("", setting.CheckValid());
            // A random name under the temp path does not exist, which adds the folder message; an
            // existing folder clears it again.
            setting.SoftFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Equal("税控软件目录;", setting.CheckValid());
            setting.SoftFolder = Path.GetTempPath();
            Assert.Equal("", setting.CheckValid());
        }

        [Fact]
        public void CopiedSettingsHoldNoChangeUntilAValueDiffers()
        {
            var setting = Valid();
            setting.bPrint = true;
            setting.jpVolumeInfo = new FPVolumeInfo();
            var copy = new InvoiceSetting();
            setting.CopyAttributeTo(copy);
            Assert.Equal("N", copy.Nsrsbh);
            Assert.True(copy.bPrint);
            // The copy shares the same FPVolumeInfo object rather than a duplicate.
            Assert.Same(setting.jpVolumeInfo, copy.jpVolumeInfo);
            Assert.False(setting.IsValueChange(copy));

            copy.SoftFoldersHis = new System.Collections.Generic.Dictionary<string, string> { ["a"] = "b" };
            // IsValueChange ignores SoftFoldersHis, whether it holds entries or is null.
            Assert.False(setting.IsValueChange(copy));
            copy.SoftFoldersHis = null;
            Assert.False(setting.IsValueChange(copy));

            // An empty string differs from the original's TMarginZP value, so the change is
            // reported.
            copy.TMarginZP = "";
            Assert.True(setting.IsValueChange(copy));
        }

        [Fact]
        public void ServiceSettingsDefaultsAndNeedSave()
        {
            // Default returns a new instance on every call, and NeedSave holds for its values.
            var settings = Settings.Default();
            Assert.Equal("invoice-cloud.example", settings.IpAddress);
            Assert.Equal("443", settings.Port);
            Assert.Equal("http://updates.example:9082/Releases/cpy/", settings.UpdateUrl);
            Assert.True(settings.NeedSave());
            Assert.NotSame(settings, Settings.Default());

            // NeedSave is false once the port is blank, and again once the IP address is null.
            settings.Port = " ";
            Assert.False(settings.NeedSave());
            settings.Port = "80";
            settings.IpAddress = null;
            Assert.False(settings.NeedSave());
        }
    }
}
