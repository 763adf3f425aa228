/*
 * COM-visible request and response contracts for activation. The request adds an active
 * verstrekker plus practice and user CRM license numbers on top of ILoggerInfoRequest. The
 * response returns a user Guid, a practice code, an int response code and any EhBoxException
 * entries.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region Request

    [Guid("C756FC67-C721-438C-8EDE-0863801B0EAD")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaActivateFentaVoRequest : ILoggerInfoRequest
    {
        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }
    }
    #endregion

    #region Response

    [Guid("3A85AFF9-65A2-4D77-A2B6-5CAF5F7A2228")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaActivateFentaVoResponse 
    {
        Guid FentaVoUserGuid { get; set; }

        string PracticeCode { get; set; }

        int ResponseCode { get; set; }

        /// <summary>
        /// ExtensionDataObject is where the data contract serializer stores members it does not
        /// recognize, so a round trip keeps them.
        /// </summary>
        ExtensionDataObject ExtensionData { get; set; }

        EhBoxException[] Exceptions { get; set; }
    }

    #endregion
}
