/*
 * Parameter of IGetCurFpInfoProcessor for fetching the current invoice information.
 */
namespace peldavik.windows.dzfp.Contract.Models
{
    public class GetCurFpInfoParam
    {
    }
}
