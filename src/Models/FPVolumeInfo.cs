/*
 * Invoice volume information held by InvoiceSetting as jpVolumeInfo and ptVolumeInfo.
 */
using System;

namespace peldavik.windows.dzfp.Contract.Models
{
    [Serializable]
    public class FPVolumeInfo
    {
    }
}
