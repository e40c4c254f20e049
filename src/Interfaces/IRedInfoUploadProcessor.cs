/*
 * Declares uploading red-letter information for an InvoiceApply, with success returned as a bool.
 */
using peldavik.windows.dzfp.Contract.Models;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface IRedInfoUploadProcessor
    {
        bool RedInfoUpload(InvoiceApply apply);
    }
}
