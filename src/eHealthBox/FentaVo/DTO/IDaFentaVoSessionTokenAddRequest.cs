/*
 * Dual COM request interface that adds SAML token XML, a quality and an ObToken to what
 * ILoggerInfoRequest declares.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("B5279A5A-19A2-4FEC-AB61-AA42D5C5B083")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoSessionTokenAddRequest : ILoggerInfoRequest
{
    string SamlTokenXml { get; set; }
    string Quality { get; set; }
    string ObToken { get; set; }
}
