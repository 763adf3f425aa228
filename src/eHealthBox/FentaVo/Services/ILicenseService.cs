/*
 * COM-visible service contract with two calls, each taking a request interface and returning the
 * matching response interface.
 */
using FentaVo.eHealthBox.FentaVo.DTO;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Services
{
    [ComVisible(true)]
    [Guid("bf98c457-6f00-4b86-b9c2-8a0f671bf592")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILicenseService
    {
        IDaUpdatePracticeResponse UpdatePractice(IDaUpdatePracticeRequest aDaRequest);
        IDaActivateFentaVoResponse ActivateFentaVo(IDaActivateFentaVoRequest aDaRequest);
    }
}
