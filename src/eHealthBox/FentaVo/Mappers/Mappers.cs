/*
 * Translates between the application's Da-prefixed request and response types and the types sent
 * to and received from FentaVo, in both directions. Outgoing requests get a token from
 * FentaVoTokenGeneration, and their language enums are turned into names. Incoming responses are
 * copied onto objects the caller supplies, or into new status objects, with language names turned
 * back into enum values. AtxLanguageMapper does the language conversion in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FentaVo.Common;
using FentaVo.Common.Extensions;
using FentaVo.Nortenix.Services;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.eHealthBox.FentaVo.Mappers
{
    internal static class AtxLanguageMapper
    {
        /// <summary>
        /// Gives the enum member's name, or null when the value matches no AtxLanguage member,
        /// which is what Enum.GetName returns in that case.
        /// </summary>
        public static string Map(AtxLanguage aLanguageId)
        {
            return Enum.GetName(typeof(AtxLanguage), aLanguageId);
        }

        /// <summary>
        /// Parses case-insensitively. On failure TryParse leaves the default value, so a null,
        /// empty or unknown code maps to the AtxLanguage value 0. Numeric strings also parse.
        /// </summary>
        public static AtxLanguage Map(string aIsoCode)
        {
            Enum.TryParse(aIsoCode, true, out AtxLanguage result);
            return result;
        }
    }

    public static class ServiceMapper
    {
        /// <summary>
        /// Here the token is derived from the practice CRM license number, whereas
        /// ToUpdatePracticeRequest derives it from the installation id.
        /// </summary>
        public static ActivateFentaVoRequest ToActivateFentaVoRequest(this IDaActivateFentaVoRequest aRequest)
        {
            return new ActivateFentaVoRequest
            {
                PracticeCRMLicenseNumber = aRequest.PracticeCRMLicenseNumber,
                UserCRMLicenseNumber = aRequest.UserCRMLicenseNumber,
                Token = FentaVoTokenGeneration.GetToken(aRequest.PracticeCRMLicenseNumber)
            };
        }

        public static UpdatePracticeRequest ToUpdatePracticeRequest(this IDaUpdatePracticeRequest aRequest)
        {
            // With no Practice every practice field becomes null, and the language falls back to 0
            // before the name lookup. The token is generated from null, because the
            // null-conditional skips InstallationId.ToString(), and PracticeUniqueIdentifier
            // becomes "" because null interpolates as an empty string.
            var result = new UpdatePracticeRequest
            {
                CRMLicenseNumber = aRequest.Practice?.CrmLicenseNumber,
                PracticeLanguageID = AtxLanguageMapper.Map((AtxLanguage) (aRequest.Practice?.Language ?? 0)),
                PracticeName = aRequest.Practice?.PracticeName,
                PracticeVersionNumber = aRequest.Practice?.DentAdminVersion,
                Token = FentaVoTokenGeneration.GetToken(aRequest.Practice?.InstallationId.ToString()),
                PracticeUniqueIdentifier = $"{aRequest.Practice?.InstallationId}",
                Licences = new List<LicenseInfo>()
            };

            // Each license becomes one LicenseInfo. End times earlier than the fixed threshold are
            // sent as a null ExpireDate, so a DateTime.MinValue end time goes out as no expiry.
            foreach (var license in aRequest.Licenses)
            {
                result.Licences.Add(new LicenseInfo
                {
                    INSZ = license.Insz,
                    Name = license.Naam,
                    FirstName = license.Voornaam,
                    CRMLicenseNumber = license.CrmLicenseNumber,
                    ExpireDate = license.LicenseEndTime < DateTime.Parse("1900/01/01") ? (DateTime?) null : license.LicenseEndTime,
                    LanguageID = AtxLanguageMapper.Map((AtxLanguage) license.Language)
                });
            }

            return result;
        }

        /// <summary>
        /// Fills the response the caller passes in rather than returning a new one. ResponseCode
        /// and LicenseResponseCode are cast across by numeric value.
        /// </summary>
        public static void ToDaUpdatePracticeResponse(this UpdatePracticeResponse aObResponse,
            IDaUpdatePracticeResponse aResponse)
        {
            aResponse.CrmLicenseNumber = aObResponse.CRMLicenseNumber;
            aResponse.PracticeCode = aObResponse.PracticeCode;
            aResponse.ResponseCode = (ResponseCode) aObResponse.ResponseCode;

            // Reverses the outgoing license mapping: a null ExpireDate comes back as
            // DateTime.MinValue, and a language name that does not parse becomes 0.
            foreach (var license in aObResponse.Licenses.Select(aObResponseLicense => new LicenseResponse
            {
                CrmLicenseNumber = aObResponseLicense.CRMLicenseNumber,
                Insz = aObResponseLicense.INSZ,
                Language = (int) AtxLanguageMapper.Map(aObResponseLicense.LanguageID),
                Naam = aObResponseLicense.Name,
                Voornaam = aObResponseLicense.FirstName,
                LicenseEndTime = aObResponseLicense.ExpireDate ?? DateTime.MinValue,
                LicenseResponseCode = (LicenseResponseCode) aObResponseLicense.LicenseResponseCode
            }))
            {
                // The value returned by Add is stored back into Licenses on each pass, which is
                // how the licenses accumulate on aResponse.
                aResponse.Licenses = aResponse.Licenses.Add(license);
            }
        }

        /// <summary>
        /// Copies four fields one to one, ExtensionData included, onto the caller's response
        /// object.
        /// </summary>
        public static void ToDaActivateFentaVoResponse(this ActivateFentaVoResponse aObResponse,
            DaActivateFentaVoResponse aResponse)
        {
            aResponse.FentaVoUserGuid = aObResponse.FentaVoUserGUID;
            aResponse.PracticeCode = aObResponse.PracticeCode;
            aResponse.ResponseCode = aObResponse.ResponseCode;
            aResponse.ExtensionData = aObResponse.ExtensionData;
        }
        
        /// <summary>
        /// Copies the shared status fields into a get-messages status. The overload below does the
        /// same from a connector status but leaves ExitMethod unset.
        /// </summary>
        public static DaFentaVoGetMessagesResponseStatus ToMessagesResponseStatus(
            this DaFentaVoSetSupplierResponseStatus aStatus)
        {
            return new DaFentaVoGetMessagesResponseStatus
            {
                Message = aStatus.Message,
                CodeType = aStatus.CodeType,
                Success = aStatus.Success,
                ValvivexMessage = aStatus.ValvivexMessage,
                Code = aStatus.Code,
                ExitMethod = aStatus.ExitMethod
            };
        }

        public static DaFentaVoGetMessagesResponseStatus ToMessagesResponseStatus(
            this FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus aStatus)
        {
            return new DaFentaVoGetMessagesResponseStatus
            {
                Message = aStatus.Message,
                CodeType = aStatus.CodeType,
                Success = aStatus.Success,
                ValvivexMessage = aStatus.ValvivexMessage,
                Code = aStatus.Code
            };
        }

        /// <summary>
        /// The supplier status has no InternalId, so the caller passes it in.
        /// </summary>
        public static DaFentaVoGetMessagesReadStatus
            ToGetMessagesReadStatus(this DaFentaVoSetSupplierResponseStatus aStatus, string aInternalId)
        {
            return new DaFentaVoGetMessagesReadStatus
            {
                Message = aStatus.Message,
                CodeType = aStatus.CodeType,
                Success = aStatus.Success,
                ValvivexMessage = aStatus.ValvivexMessage,
                Code = aStatus.Code,
                ExitMethod = aStatus.ExitMethod,
                InternalId = aInternalId
            };
        }

        /// <summary>
        /// A message counts as read when its ReadDate lies after Constants.CppNullDateTime, the
        /// marker that NullableDateTimeConverter returns for blank or earlier dates.
        /// </summary>
        public static DaFentaVoGetMessagesReadStatus
            ToGetMessagesReadStatus(this IFentaVoHealthBoxFullMessageResponseMessage aMessage)
        {
            return new DaFentaVoGetMessagesReadStatus
            {
                Message = aMessage.Status.Message,
                CodeType = aMessage.Status.CodeType,
                Success = aMessage.Status.Success,
                ValvivexMessage = aMessage.Status.ValvivexMessage,
                Code = aMessage.Status.Code,
                InternalId = aMessage.Status.InternalId,
                IsRead = aMessage.ReadDate > Constants.CppNullDateTime
            };
        }

        /// <summary>
        /// Wraps the copied status fields in a new response, as its EhealthConnectorStatus.
        /// </summary>
        public static DaFentaVoSetReadStatusMessageResponse ToSetReadStatusResponse(
            this IDaFentaVoSetSupplierResponseStatus aStatus)
        {
            return new DaFentaVoSetReadStatusMessageResponse
            {
                EhealthConnectorStatus = new DaFentaVoSetReadStatusResponseStatus
                {
                    Message = aStatus.Message,
                    CodeType = aStatus.CodeType,
                    Success = aStatus.Success,
                    ValvivexMessage = aStatus.ValvivexMessage,
                    Code = aStatus.Code,
                    ExitMethod = aStatus.ExitMethod
                }
            };
        }
        
        /// <summary>
        /// Same field copy as the other supplier-status mappings, targeting the delete-message
        /// status type.
        /// </summary>
        public static DaFentaVoDeleteMessageResponseEhealthConnectorStatus
            ToDaFentaVoDeleteMessageResponseEhealthConnectorStatus(this DaFentaVoSetSupplierResponseStatus aStatus)
        {
            return new DaFentaVoDeleteMessageResponseEhealthConnectorStatus
            {
                Message = aStatus.Message,
                CodeType = aStatus.CodeType,
                Success = aStatus.Success,
                ValvivexMessage = aStatus.ValvivexMessage,
                Code = aStatus.Code,
                ExitMethod = aStatus.ExitMethod
            };
        }
        
        /// <summary>
        /// Same field copy again, targeting the send-message status type.
        /// </summary>
        public static DaFentaVoSendMessageResponseEhealthConnectorStatus
            ToDaFentaVoSendMessageResponseEhealthConnectorStatus(this DaFentaVoSetSupplierResponseStatus aStatus)
        {
            return new DaFentaVoSendMessageResponseEhealthConnectorStatus
            {
                Message = aStatus.Message,
                CodeType = aStatus.CodeType,
                Success = aStatus.Success,
                ValvivexMessage = aStatus.ValvivexMessage,
                Code = aStatus.Code,
                ExitMethod = aStatus.ExitMethod
            };
        }
    }
}
