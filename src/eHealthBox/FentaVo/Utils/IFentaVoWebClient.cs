using FentaVo.eHealthBox.FentaVo.DTO;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Utils
{
    /// <summary>
    /// Web client contract used to reach FentaVo. It is exposed to COM as a dual interface, so COM
    /// clients bind to this Guid and to the order of the members below through the vtable. Changing
    /// the Guid, reordering members, or inserting or removing one breaks clients compiled against
    /// the current layout; new members belong at the end. Apart from GetNonce, each method takes
    /// its request as a plain object and writes its result into a response instance supplied by the
    /// caller instead of returning one, so the caller must create the response before the call and
    /// read it afterwards. FentaVoEhealthBoxMessageList and FentaVoEhealthBoxFull fill FentaVo root
    /// and message objects rather than the Da responses that IFentaVoService returns.
    /// </summary>
    [Guid("97581FD9-77B7-4D54-83B7-F667B9A5328D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFentaVoWebClient
    {

        /// <summary>
        ///  Gets a nonce from health
        /// </summary>
        /// <returns></returns>
        string GetNonce();

        /// <summary>
        /// Gets the general status info about FentaVo
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void GetStatus(object aRequest, DaCheckFentaVoDatabaseStatusResponse aResponse);

        /// <summary>
        ///  Login to OxyBox with OTC and token
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void Login(object aRequest, DaFentaVoTokenLoginResponse aResponse);

        /// <summary>
        /// Sets the supplier of fentaVo
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void SetSupplier(object aRequest, DaFentaVoSetSupplierResponse aResponse);

        /// <summary>
        /// Adds a certificate to Oxy Box for ccommunication
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void FentaVoCertAdd(object aRequest, DaFentaVoCertAddResponse aResponse);

        /// <summary>
        /// Adds a session token
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void FentaVoSessionTokenAdd(object aRequest, DaFentaVoSessionTokenAddResponse aResponse);

        /// <summary>
        /// Gets a list of messages from FentaVo local db
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void FentaVoEhealthBoxMessageList(object aRequest, FentaVoHealthBoxGetMessageListResponseRootObject aResponse);


        /// <summary>
        /// Gets a full single message from OxyBox by "internal" (OxyBox databese) Id
        /// </summary>
        /// <param name="aGetFullMessageRequest"></param>
        /// <param name="aFullMessage"></param>
        void FentaVoEhealthBoxFull(object aGetFullMessageRequest, FentaVoHealthBoxFullMessageResponseMessage aFullMessage);


        /// <summary>
        /// Sets the read-statues in oxyBOX (alters db)
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void FentaVoEhealthBoxSetReadStatus(object aRequest, DaFentaVoSetReadStatusResponse aResponse);


        /// <summary>
        /// Deletes messages by internal id
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void DeleteMessages(object aRequest, DaFentaVoDeleteMessagesResponse aResponse);

        /// <summary>
        /// Sends a message to the HealthBox
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void SendMessage(object aRequest, DaFentaVoSendMessageResponse aResponse);

        /// <summary>
        /// Checks whether the specified person is already activated
        /// in FentaVo.  
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void CheckActivationByInss(object aRequest, DaCheckFentaVoActivationByInssResponse aResponse);

        /// <summary>
        /// Removes local data for the patient
        /// </summary>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        void CleanBeforeNewActivation(object aRequest, DaCleanBeforeNewActivationResponse aResponse);
    }
}
