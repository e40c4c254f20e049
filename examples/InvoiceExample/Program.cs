// Short tour of the contract library: an invoice record, a tax-device result, a settings check
// and the login hook chain.
using System;
using Newtonsoft.Json;
using peldavik.windows.dzfp.Contract.Enums;
using peldavik.windows.dzfp.Contract.Event;
using peldavik.windows.dzfp.Contract.Models;

// Kprq takes the 14-digit yyyyMMddHHmmss form, which is the only length that fills kprqDateTime
// for the print on the next lines.
var his = new InvoiceHis { Fpqqlsh = "REQ-001", Fplx = Fplx.PaperSpecial, Kprq = "20241223101530" };
Console.WriteLine("Type: " + Fplx.GetNameOfFplx(his.Fplx));
Console.WriteLine("Issued: " + his.kprqDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
// The JSON carries the kprq text but no kprqDateTime key, because that value is derived from Kprq.
Console.WriteLine("JSON: " + JsonConvert.SerializeObject(his));

// The upper-case device keys such as FP_DM and RETURNCODE map onto the Pascal-case properties of
// TaxMechResult.
var result = JsonConvert.DeserializeObject<TaxMechResult>("{\"FPQQLSH\":\"REQ-001\",\"FP_DM\":\"044031900111\",\"FP_HM\":\"00012345\",\"RETURNCODE\":\"0000\",\"RETURNMSG\":\"OK\"}");
Console.WriteLine($"Result: {result.Fpqqlsh} {result.FpDm} {result.FpHm} {result.Returncode} {result.Returnmsg}");

var setting = new InvoiceSetting { EquipmentCode = "EQ1", SoftFolder = "/no/such/folder" };
// CheckValid joins one message per problem and returns an empty string only when nothing is wrong;
// here Nsrsbh and Skpbh are unset and the folder does not exist.
Console.WriteLine("Problems: " + setting.CheckValid());

var login = EventMgr.GetInstance().loginEvent;
login.PreLogonEvent += () => { Console.WriteLine("PreLogon handler: device not ready"); return false; };
// The pre-logon handler returns false, so DoLogon stops there and prints False.
Console.WriteLine("Logged on: " + login.DoLogon());
