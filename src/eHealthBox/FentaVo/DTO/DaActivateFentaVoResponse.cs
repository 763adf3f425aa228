/*
 * A COM-exposed response for activation. It carries the user Guid, a practice code, an integer
 * response code and any exceptions. Exceptions starts as an empty array, so readers get an empty
 * array rather than null unless a caller assigns null.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("24AD902C-601B-4D60-8C7A-5196213AC00D")]
[ProgId("be.vendor.eHealthBox.DaActivateFentaVoResponse")]
public class DaActivateFentaVoResponse : IDaActivateFentaVoResponse, IResponseWithExceptions
{

    public Guid FentaVoUserGuid { get; set; }

    public string PracticeCode { get; set; }

    public int ResponseCode { get; set; }

    public EhBoxException[] Exceptions { get; set; } = Array.Empty<EhBoxException>();

    public ExtensionDataObject? ExtensionData { get; set; }
}
