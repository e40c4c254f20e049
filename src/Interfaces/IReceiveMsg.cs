/*
 * Declares the handling of an incoming InvoiceApply, data repair after a failed or successful
 * attempt, and failure reporting identified by the fpqqlsh string.
 */
using peldavik.windows.dzfp.Contract.Models;
using peldavik.windows.dzfp.HXDBReader;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface IReceiveMsg
    {
        bool ProcessMsg(InvoiceApply invoiceApply);

        bool DataRepairWhenFailed(InvoiceApply invoiceApply);

        bool DataRepairWhenSuccess(DataRepairData dd);

        void ProcessWhenFailed(string fpqqlsh, string msg);

        void BuildKPFailedResult(string fpqqlsh, string erroMsg, out TaxMechResult result, out string content);
    }
}
