/*
 * Contract that takes a GetFpHmDmV2Param to fetch the invoice number and code, returning nothing.
 */
using peldavik.windows.dzfp.Contract.Models;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    /// <summary>
    /// 获取发票号码和代码
    /// </summary>
    public interface IGetFpHmDmV2Processor
    {
        void GetHmDmV2Fun(GetFpHmDmV2Param apply);
    }
}
