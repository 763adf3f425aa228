// Stand-in for the maker's licence service. It always refuses: the response code is the refusal
// that fits the request, and every licence comes back as not found.
using FentaVo.eHealthBox.FentaVo.Enums;
using FentaVo.Nortenix.Services;

namespace FentaVoPlatform;

public class LicenseServiceStandIn : ILicenseService
{
    public ActivateFentaVoResponse ActivateFentaVo(ActivateFentaVoRequest pRequest)
    {
        var code = pRequest == null ? ResponseCode.REQUEST_IS_EMPTY
            : string.IsNullOrEmpty(pRequest.PracticeCRMLicenseNumber) ? ResponseCode.PRACTICE_CRM_LICENSE_NUMBER_IS_EMPTY
            : ResponseCode.USER_LICENSE_NOT_FOUND;
        return new ActivateFentaVoResponse { ResponseCode = (int)code };
    }

    public UpdatePracticeResponse UpdatePractice(UpdatePracticeRequest pRequest)
    {
        var code = pRequest == null ? ResponseCode.REQUEST_IS_EMPTY
            : string.IsNullOrEmpty(pRequest.CRMLicenseNumber) ? ResponseCode.PRACTICE_CRM_LICENSE_NUMBER_IS_EMPTY
            : string.IsNullOrEmpty(pRequest.PracticeUniqueIdentifier) || pRequest.PracticeUniqueIdentifier == Guid.Empty.ToString() ? ResponseCode.PRACTICE_UNIQUE_IDENTIFIER_IS_EMPTY
            : pRequest.Licences == null || pRequest.Licences.Count == 0 ? ResponseCode.LICENSES_IS_EMPTY
            : ResponseCode.USER_LICENSE_NOT_FOUND;

        return new UpdatePracticeResponse
        {
            ResponseCode = (int)code,
            CRMLicenseNumber = pRequest?.CRMLicenseNumber,
            Licenses = (pRequest?.Licences ?? []).Select(aLicense => new LicenseInfo
            {
                INSZ = aLicense.INSZ,
                Name = aLicense.Name,
                FirstName = aLicense.FirstName,
                CRMLicenseNumber = aLicense.CRMLicenseNumber,
                LanguageID = aLicense.LanguageID,
                LicenseResponseCode = (int)LicenseResponseCode.LICENSE_NOT_FOUND,
            }).ToList(),
        };
    }

    public GetPracticeCodeResponse GetPracticeCode(GetPracticeCodeRequest pRequest)
    {
        return new GetPracticeCodeResponse { ResponseCode = (int)(pRequest == null ? ResponseCode.REQUEST_IS_EMPTY : ResponseCode.NO_DATA_FOUND) };
    }
}
