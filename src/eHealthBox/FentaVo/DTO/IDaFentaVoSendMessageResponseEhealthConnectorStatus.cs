using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    /// <summary>
    /// Status of a send. CodeType holds an FentaVoCodeType value (0 unknown, 1 eHealth, 2 FentaVo)
    /// as an int for COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("D9155D7F-9DB7-46A2-A75F-5C0A966C663E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageResponseEhealthConnectorStatus
    {
        int CodeType { get; set; }
        string Code { get; set; }
        string Message { get; set; }
        string ValvivexMessage { get; set; }
        bool Success { get; set; }
    }
}
