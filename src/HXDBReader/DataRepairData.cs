/*
 * Data handed to IReceiveMsg.DataRepairWhenSuccess for repairing records after a successful attempt.
 */
namespace peldavik.windows.dzfp.HXDBReader
{
    public class DataRepairData
    {
    }
}
