/*
 * Exposes license operations to COM clients. Each public method maps its request to the remote
 * service's request type, calls the shared static client and copies the reply into the response it
 * returns. A ValidateResponse overload then records practice details and non-success codes on the
 * LoggerInfo. The whole call runs inside ExecuteAndLog from LoggingService, which logs those
 * recorded status exceptions afterwards and turns thrown exceptions into entries on the response.
 * Callers therefore get a response back rather than an exception.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using FentaVo.Common.Extensions;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Exceptions;
using FentaVo.eHealthBox.FentaVo.Mappers;
using System.Reflection;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Enums;

// ReSharper disable ObjectCreationAsStatement

namespace FentaVo.eHealthBox.FentaVo.Services
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// class through ILicenseService under this fixed Guid; changing the Guid breaks existing
    /// registrations.
    /// </summary>
    [ComVisible(true)]
    [Guid("bfd4e981-1f54-43aa-8d09-1256d308bf18")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LicenseService : LoggingService, ILicenseService
    {
        /// <summary>
        /// One client is shared by every instance and every call; it is created when the class is
        /// first used and is not disposed here.
        /// </summary>
        private static readonly Nortenix.Services.LicenseServiceClient ObLicenseService = new Nortenix.Services.LicenseServiceClient();

        public IDaUpdatePracticeResponse UpdatePractice(IDaUpdatePracticeRequest aDaRequest)
        {
            var aReturnvalue = new DaUpdatePracticeResponse();
            var aLoggerInfo = aDaRequest.ToLoggerInfo();
            // Gives each log entry a caller text made of the method name followed by the module
            // file name in parentheses.
            aLoggerInfo.Callermethod = MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog((aRequest, aResponse, aLogInfoRequest) =>
            {
                var aUpdatePracticeRequest = aDaRequest.ToUpdatePracticeRequest();
                var aUpdatePracticeResponse = ObLicenseService.UpdatePractice(aUpdatePracticeRequest);
                // aResponse is the same object as aReturnvalue, because ExecuteAndLog passes its
                // aResponse argument through to this action unchanged.
                aUpdatePracticeResponse.ToDaUpdatePracticeResponse(aResponse);
                ValidateResponse(aUpdatePracticeResponse, aReturnvalue, aLogInfoRequest);
            }, aDaRequest, aReturnvalue, aLoggerInfo);
        }

        public virtual IDaActivateFentaVoResponse ActivateFentaVo(IDaActivateFentaVoRequest aDaRequest)
        {
            var aReturnvalue = new DaActivateFentaVoResponse();
            var aLoggerInfo = aDaRequest.ToLoggerInfo();
            aLoggerInfo.Callermethod = MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog((aRequest, aResponse, aLogInfoRequest) =>
            {
                var aActivateFentaVoRequest = aDaRequest.ToActivateFentaVoRequest();
                var aActivateFentaVoResponse = ObLicenseService.ActivateFentaVo(aActivateFentaVoRequest);
                aActivateFentaVoResponse.ToDaActivateFentaVoResponse(aReturnvalue);
                ValidateResponse(aActivateFentaVoResponse, aReturnvalue, aLogInfoRequest);
            }, aDaRequest, aReturnvalue, aLoggerInfo);
        }

        /// <summary>
        /// Stores the practice code and overall code on the LoggerInfo and, when the code is not
        /// SUCCES, queues one InvalidResponseException whose Data carries the user GUID; nothing is
        /// thrown, and ExecuteAndLog logs the queued entry.
        /// </summary>
        private void ValidateResponse(Nortenix.Services.ActivateFentaVoResponse aObResponse, DaActivateFentaVoResponse aResponse, LoggerInfo aLoggerInfo)
        {
            aLoggerInfo.PracticeInfo = new PracticeInfo { PracticeCode = aObResponse.PracticeCode, ResponseCode = (ResponseCode)aObResponse.ResponseCode };
            if (aObResponse.ResponseCode != (int)ResponseCode.SUCCES)
            {
                aLoggerInfo.StatusExceptions.Add(new InvalidResponseException((ResponseCode)aObResponse.ResponseCode) { Data = { { "FentaVoUserGUID", aObResponse.FentaVoUserGUID } } });
            }
        }
        private void ValidateResponse(Nortenix.Services.UpdatePracticeResponse aObResponse, DaUpdatePracticeResponse aResponse, LoggerInfo aLoggerInfo)
        {
            aLoggerInfo.PracticeInfo = new PracticeInfo { CrmLicenseNumber = aObResponse.CRMLicenseNumber, PracticeCode = aObResponse.PracticeCode, ResponseCode = (ResponseCode)aObResponse.ResponseCode };
            // Licenses are walked in INSZ order, so their exceptions are queued sorted by INSZ and
            // ahead of the practice-level one added below; a null Licenses makes OrderBy throw
            // ArgumentNullException, which ExecuteAndLog catches.
            foreach (var aObResponseLicense in aObResponse.Licenses.OrderBy(aL => aL.INSZ))
            {
                if (aObResponseLicense.LicenseResponseCode != (int)LicenseResponseCode.SUCCES)
                {
                    // Only a verstrekker whose Inss equals the license INSZ gets the code and CRM
                    // number; with no match the exception is still queued.
                    var aVerstrekkerInfo = aLoggerInfo.VerstrekkerInfosList.Find(aVil => aVil.CurrentLogVerstrekker.Inss == aObResponseLicense.INSZ);
                    if (aVerstrekkerInfo != null)
                    {
                        aVerstrekkerInfo.LicenseResponseCode = (LicenseResponseCode)aObResponseLicense.LicenseResponseCode;
                        aVerstrekkerInfo.CrmLicenseNumber = aObResponseLicense.CRMLicenseNumber;
                    }
                    aLoggerInfo.StatusExceptions.Add(new InvalidResponseException((LicenseResponseCode)aObResponseLicense.LicenseResponseCode));
                }
            }
            if (aObResponse.ResponseCode != (int)ResponseCode.SUCCES)
            {
                aLoggerInfo.StatusExceptions.Add(new InvalidResponseException((ResponseCode)aObResponse.ResponseCode));
            }
        }
    }
}
