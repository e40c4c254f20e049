/*
 * Contract for printing a paper invoice from an InvoiceApply. The optional msg argument defaults
 * to null, and the call returns a bool.
 */
using peldavik.windows.dzfp.Contract.Models;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface IPrintPaperInvoiceProcessor
    {
        /// <summary>
        /// 打印纸质发票
        /// </summary>
        /// <param name="apply"></param>
        /// <returns></returns>
        bool PrintInvoice(InvoiceApply apply, string msg = null);
    }
}
