using FentaVo.eHealthBox.FentaVo.DTO;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Services
{
    /// <summary>
    /// Interface handling all communication with the FentaVoPlatform
    /// </summary>
    [Guid("67EE75C0-8B99-4263-870C-641E4240076F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFentaVoService
    {

        /// <summary>
        /// Checks the FentaVo database status
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaCheckFentaVoDatabaseStatusResponse CheckFentaVoDatabaseStatus(DaCheckFentaVoDatabaseStatusRequest aDaRequest);

        /// <summary>
        /// Gets HealthBox Token from External OxyBox platform
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoTokenLoginResponse FentaVoTokenLogin(DaFentaVoTokenLoginRequest aDaRequest);

        /// <summary>
        /// Set Supplier for FentaVo
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoSetSupplierResponse FentaVoSetSupplier(DaFentaVoSetSupplierRequest aDaRequest);

        /// <summary>
        /// Adds the certificate for FentaVo integration
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoCertAddResponse FentaVoCertAdd(DaFentaVoCertAddRequest aDaRequest);

        /// <summary>
        /// Adds a session token
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoSessionTokenAddResponse FentaVoSessionTokenAdd(DaFentaVoSessionTokenAddRequest aDaRequest);

        /// <summary>
        /// Gets messages
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoGetMessagesResponse FentaVoGetMessages(DaFentaVoGetMessagesRequest aDaRequest);

        /// <summary>
        /// Gets full message by internal Id
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaFentaVoGetMessagesResponse FentaVoGetMessagesByInternalId(DaFentaVoGetMessagesByInternalIdRequest aDaRequest);

        /// <summary>
        /// Gets the status of read/unread messages
        /// </summary>
        /// <param name="aDaStatusRequest"></param>
        /// <returns></returns>
        DaFentaVoGetMessagesReadStatusResponse FentaVoGetMessagesReadStatus(DaFentaVoGetMessagesReadStatusRequest aDaStatusRequest);

        /// <summary>
        /// Sets the message to a new status.
        /// </summary>
        /// <param name="aSetReadStatusRequest"></param>
        /// <returns></returns>
        DaFentaVoSetReadStatusResponse FentaVoSetReadStatus(DaFentaVoSetReadStatusRequest aSetReadStatusRequest);

        /// <summary>
        /// Deletes one or multiple messages
        /// </summary>
        /// <param name="aDeleteRequest"></param>
        /// <returns></returns>
        DaFentaVoDeleteMessagesResponse FentaVoDeleteMessages(DaFentaVoDeleteMessagesRequest aDeleteRequest);

        /// <summary>
        /// Sends a message towards HealthBox
        /// </summary>
        /// <param name="aRequest"></param>
        /// <returns></returns>
        DaFentaVoSendMessageResponse FentaVoSendMessage(DaFentaVoSendMessageRequest aRequest);

        /// <summary>
        /// Checks whether or not the specified person is already activated
        /// on FentaVo
        /// </summary>
        /// <param name="aRequest"></param>
        /// <returns></returns>
        DaCheckFentaVoActivationByInssResponse CheckActivationByInss(DaCheckFentaVoActivationByInssRequest aRequest);

        /// <summary>
        /// Cleans FentaVo local data for the selected patient
        /// </summary>
        /// <param name="aDaRequest"></param>
        /// <returns></returns>
        DaCleanBeforeNewActivationResponse FentaVoCleanBeforeNewActivation(DaCleanBeforeNewActivationRequest aDaRequest);
    }
}
