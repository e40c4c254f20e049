/*
 * Contract for voiding an invoice from an InvoiceApply request, returning a bool to the caller.
 */
using peldavik.windows.dzfp.Contract.Models;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface IInvalidInvoiceProcessor
    {
        /// <summary>
        /// 发票作废
        /// </summary>
        /// <param name="apply"></param>
        /// <returns></returns>
        bool InvalidInvoice(InvoiceApply apply);
    }
}
