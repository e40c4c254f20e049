/*
 * These tests check how the contract models read and write JSON through Newtonsoft.Json. They
 * cover which key each property uses, which derived values stay out of the output, and which
 * defaults a new LoginMsg writes. They also show that NetReturnStruct keeps its datas payload as a
 * raw JObject or JArray, which a caller converts afterwards with ToObject. The last test assigns a
 * parser of TaxMechResult to ITaxResultParser<object>. That compiles only because the interface is
 * covariant in its type parameter.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using peldavik.windows.dzfp.Contract.Interfaces;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class JsonTests
    {
        /// <summary>
        /// The value is serialized and then parsed again so assertions can look keys up by name. A
        /// key that was not written reads back as null from the indexer.
        /// </summary>
        private static JObject Write(object value) => JObject.Parse(JsonConvert.SerializeObject(value));

        [Fact]
        public void RecordsUseTheKeysOnTheirFields()
        {
            // The keys are lower or camel case, and fplx stays text: "4" is read as a string, not
            // a number.
            var his = JsonConvert.DeserializeObject<InvoiceHis>("{\"id\":7,\"fpqqlsh\":\"Q1\",\"fplx\":\"4\",\"errorMsg\":\"none\"}");
            Assert.Equal(7, his.Id);
            Assert.Equal("Q1", his.Fpqqlsh);
            Assert.Equal("4", his.Fplx);
            Assert.Equal("none", his.ErrorMsg);

            his.Kprq = "20240102030405";
            var json = Write(his);
            Assert.Equal("20240102030405", (string)json["kprq"]);
            // kprqDateTime is computed from Kprq and must not appear in the output.
            Assert.Null(json["kprqDateTime"]);

            var ret = JsonConvert.DeserializeObject<InvoiceReturn>("{\"fpqqlsh\":\"Q2\",\"mqmessage\":\"m\",\"status\":\"1\",\"ts\":\"t\"}");
            Assert.Equal(new[] { "Q2", "m", "1", "t" }, new[] { ret.Fpqqlsh, ret.MqMessage, ret.Status, ret.Ts });
            Assert.Equal("m", (string)Write(ret)["mqmessage"]);
        }

        [Fact]
        public void PrinterSettingWritesEachValueOnce()
        {
            var json = Write(new PrinterSetting { Name = "P", Left = 3, Enable = "1" });
            // The sorted key list has exactly six names, so no value is written under two keys.
            // Unset properties such as top and version are still written.
            Assert.Equal(new[] { "desc", "enable", "left", "name", "top", "version" }, json.Properties().Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(3, (int)json["left"]);

            // Keys that are absent keep their defaults; only name and top are read here.
            var read = JsonConvert.DeserializeObject<PrinterSetting>("{\"name\":\"Q\",\"top\":5}");
            Assert.Equal("Q", read.Name);
            Assert.Equal(5, read.Top);
        }

        [Fact]
        public void NewLoginMsgCarriesItsDefaults()
        {
            var json = Write(new LoginMsg { Account = "a", Password = "p", Srcapp = "s" });
            // usertype 1 and hasHashed "Y" are never set in this test, so they come from the
            // model's own defaults.
            Assert.Equal(1, (int)json["usertype"]);
            Assert.Equal("Y", (string)json["hasHashed"]);
            Assert.Equal("a", (string)json["account"]);
        }

        [Fact]
        public void NetReturnStructLeavesDatasAsJson()
        {
            // The nested taxMech object lands in the taxmechItemes property once the stored
            // JObject is converted with ToObject.
            var withObject = JsonConvert.DeserializeObject<NetReturnStruct>("{\"code\":\"0\",\"msg\":\"ok\",\"datas\":{\"enabled\":\"1\",\"taxMech\":{\"nsrsbh\":\"N\",\"taxMechCode\":\"T\",\"invoiceType\":4,\"remainLimit\":20}}}");
            Assert.Equal("0", withObject.Code);
            var info = Assert.IsType<JObject>(withObject.Datas).ToObject<RemainLimitWarnInfo>();
            Assert.Equal("1", info.enabled);
            Assert.Equal(20, info.taxmechItemes.remainLimit);
            Assert.Equal("T", info.taxmechItemes.taxMechCode);

            // When datas is an array it stays a JArray. An invoicetype of 4 makes DisplayName read
            // as the mechcode followed by the type name in parentheses.
            var withArray = JsonConvert.DeserializeObject<NetReturnStruct>("{\"datas\":[{\"invoicetype\":4,\"mechcode\":\"M1\"}]}");
            var taxmech = Assert.IsType<JArray>(withArray.Datas).ToObject<Taxmech[]>().Single();
            Assert.Equal("M1(增值税专用发票)", taxmech.DisplayName);
        }

        private class TaxMechResultParser : ITaxResultParser<TaxMechResult>
        {
            public TaxMechResult DoParser(string content) => JsonConvert.DeserializeObject<TaxMechResult>(content);
        }

        [Fact]
        public void ParserOfTaxMechResultServesWhereObjectIsExpected()
        {
            ITaxResultParser<object> parser = new TaxMechResultParser();
            var result = Assert.IsType<TaxMechResult>(parser.DoParser("{\"FPQQLSH\":\"Q\",\"FP_DM\":\"D\",\"FP_HM\":\"H\",\"RETURNCODE\":\"0000\"}"));
            Assert.Equal(new[] { "Q", "D", "H", "0000" }, new[] { result.Fpqqlsh, result.FpDm, result.FpHm, result.Returncode });
            // Writing uses the same upper-case key FP_HM that reading accepts, so the mapping
            // holds in both directions.
            Assert.Equal("H", (string)Write(result)["FP_HM"]);
        }
    }
}
