/*
 * These tests pin how assigning Kprq updates kprqDateTime. Exactly 14 characters are parsed as
 * yyyyMMddHHmmss. An impossible date part or a non-digit resets the date to DateTime.MinValue. Any
 * other length stores the text but leaves the previous date.
 */
using System;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class KprqTests
    {
        [Fact]
        public void FourteenCharacterTextFillsIssueDate()
        {
            var his = new InvoiceHis { Kprq = "20241231235958" };
            Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 58), his.kprqDateTime);
        }

        [Fact]
        public void BadPartsGiveMinValueAndOtherLengthsLeaveTheDate()
        {
            // Month 13 is impossible, so the date becomes DateTime.MinValue.
            var his = new InvoiceHis { Kprq = "20241301000000" };
            Assert.Equal(DateTime.MinValue, his.kprqDateTime);

            his.Kprq = "20240102030405";
            his.Kprq = "2024x102030405";
            Assert.Equal(DateTime.MinValue, his.kprqDateTime);

            his.Kprq = "20240102030405";
            // Eight characters is not 14, so the date stays at 2024-01-02 03:04:05 while Kprq
            // holds the short text.
            his.Kprq = "20240102";
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), his.kprqDateTime);
            Assert.Equal("20240102", his.Kprq);
        }
    }
}
