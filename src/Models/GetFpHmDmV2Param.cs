/*
 * Parameter of IGetFpHmDmV2Processor for fetching the invoice number and code.
 */
namespace peldavik.windows.dzfp.Contract.Models
{
    public class GetFpHmDmV2Param
    {
    }
}
