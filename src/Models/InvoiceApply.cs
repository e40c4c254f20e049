/*
 * Invoice request handed to the processors that handle, void, print or upload red-letter
 * information for it.
 */
namespace peldavik.windows.dzfp.Contract.Models
{
    public class InvoiceApply
    {
    }
}
