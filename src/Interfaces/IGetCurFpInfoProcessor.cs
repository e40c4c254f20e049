/*
 * Contract that takes a GetCurFpInfoParam to fetch current invoice information and returns a bool.
 */
using peldavik.windows.dzfp.Contract.Models;

namespace peldavik.windows.dzfp.Contract.Interfaces
{
    /// <summary>
    /// 获取当前发票信息
    /// </summary>
    public interface IGetCurFpInfoProcessor
    {
        bool GetCurFpInfoFun(GetCurFpInfoParam apply);
    }
}
