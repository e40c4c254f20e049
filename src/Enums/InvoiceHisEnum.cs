/*
 * Status values for invoice history entries and for invoice requests, named in Chinese by step and
 * outcome.
 */
namespace peldavik.windows.dzfp.Contract.Enums
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, from 正在生成版式文件 at 0 to 上传红字信息表失败 at
    /// 14. Inserting or reordering members shifts every later value, which matters wherever the
    /// number rather than the name is stored or compared.
    /// </summary>
    public enum InvoiceHisEnum
    {
        /// <summary>
        /// 正在生成版式文件
        /// </summary>
        正在生成版式文件,
        /// <summary>
        /// 开票完成
        /// </summary>
        开票完成,
        /// <summary>
        /// 生成版式文件失败
        /// </summary>
        生成版式文件失败,
        /// <summary>
        /// 正在作废
        /// </summary>
        正在作废,
        /// <summary>
        /// 已作废
        /// </summary>
        已作废,

        /// <summary>
        /// 作废失败
        /// </summary>
        作废失败,

        /// <summary>
        /// 正在打印
        /// </summary>
        正在打印,
        /// <summary>
        /// 已发送打印
        /// </summary>
        已发送打印,
        /// <summary>
        /// 发送打印请求失败
        /// </summary>
        发送打印请求失败,
        /// <summary>
        /// 正在查询
        /// </summary>
        正在查询,
        /// <summary>
        /// 已查询
        /// </summary>
        已查询,
        /// <summary>
        /// 查询结束
        /// </summary>
        查询结束,
        /// <summary>
        /// 正在上传红字信息表
        /// </summary>
        正在上传红字信息表,
        /// <summary>
        /// 已上传红字信息表
        /// </summary>
        已上传红字信息表,
        /// <summary>
        /// 上传红字信息表失败
        /// </summary>
        上传红字信息表失败
    }

    /// <summary>
    /// Two implicit values: 开票中 is 0 and 开票失败 is 1.
    /// </summary>
    public enum InvoiceApplyEnum
    {
        /// <summary>
        /// 开票中
        /// </summary>
        开票中,
        /// <summary>
        /// 开票失败
        /// </summary>
        开票失败
    }

    
}
