/*
 * Exposes message-box, supplier, certificate, login and activation operations to COM clients by
 * wrapping calls to an injected web client. Each public method builds a LoggerInfo, runs its work
 * in a lambda passed to ExecuteAndLog together with the request and a new response object, and
 * returns what ExecuteAndLog returns. Failed remote statuses usually become
 * InvalidResponseException objects added to the log info's StatusExceptions rather than being
 * thrown. Many message operations first select the acting supplier through the public
 * FentaVoSetSupplier, which runs its own nested ExecuteAndLog. Fetched full messages go through
 * PopulateFullMessage, which hands them to the interpreter manager. Only FentaVoGetMessages takes
 * the private lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Runtime.InteropServices;
using FentaVo.eHealthBox.FentaVo.Enums;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Mappers;
using FentaVo.eHealthBox.FentaVo.Exceptions;
using FentaVo.eHealthBox.FentaVo.Utils;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Services.Helpers;
using System.Threading;
using FentaVo.Common;
using FentaVo.Common.Extensions;

namespace FentaVo.eHealthBox.FentaVo.Services
{
    /// <summary>
    /// The class is visible to COM under a fixed GUID. ClassInterfaceType.None generates no class
    /// interface, so COM clients reach the members only through the interfaces the class
    /// implements, such as IFentaVoService.
    /// </summary>
    [ComVisible(true)]
    [Guid("68B9BD31-EE75-4AB0-AC96-433D1AF70BB9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FentaVoService : LoggingService, IFentaVoService
    {
        #region Private Fields

        /// <summary>
        /// Used only by FentaVoGetMessages.
        /// </summary>
        private object _lock = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// A public parameterless constructor is what COM activation needs. It does not build
        /// dependencies itself. It resolves each one from the Windsor container only when the
        /// property is still null, so a value already present is kept.
        /// </summary>
        public FentaVoService()
        {

            if(FentaVoWebClient ==null)
                FentaVoWebClient = FentaVoIoc.WindsorContainer.Resolve<IFentaVoWebClient>();

            if(EHealthMessageInterpreterManager == null)
                EHealthMessageInterpreterManager = FentaVoIoc.WindsorContainer.Resolve<IEHealthMessageInterpreterManager>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Every public method reads this property at call time. Replacing it after construction
        /// changes the client used by all later calls on this instance.
        /// </summary>
        public IFentaVoWebClient FentaVoWebClient { get; set; }

        /// <summary>
        /// Used by PopulateFullMessage for incoming full messages and by FentaVoSendMessage for
        /// outgoing ones. Like FentaVoWebClient, it is read at call time and can be replaced after
        /// construction.
        /// </summary>
        public IEHealthMessageInterpreterManager EHealthMessageInterpreterManager {get; set;}

        #endregion

        #region Public Methods

        /// <summary>
        /// The log info records the patient identifier as the provider's Inss. The lambda accepts
        /// both SUCCESS and DATABASE_NOT_FOUND as normal outcomes. Any other code adds an
        /// InvalidResponseException to the outer logInfoRequest; nothing is thrown here.
        /// </summary>
        public virtual DaCleanBeforeNewActivationResponse FentaVoCleanBeforeNewActivation(DaCleanBeforeNewActivationRequest aDaRequest)
        {
            var responseFentaVo = new DaCleanBeforeNewActivationResponse();

            LoggerInfo logInfoRequest = new LoggerInfo()
            {
                Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")",
                VerstrekkerInfosList =
                {
                    new VerstrekkerInfo() { CurrentLogVerstrekker = new LogVerstrekker(){ Inss = aDaRequest.Insz}}
                }
            };

            return ExecuteAndLog(new Action<DaCleanBeforeNewActivationRequest, DaCleanBeforeNewActivationResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                // The nonce must be fetched before the signature is computed, because the
                // signature on the following lines covers it. A fresh nonce is requested on every
                // call. The signature is taken over the application number, the outer request's
                // Insz and this nonce.
                aRequest.Nonce = FentaVoWebClient.GetNonce();
                aRequest.ApplicationNumber = "YOUR_APPLICATION_NUMBER";
                aRequest.Signature = new FentaVoSigning().GetSignature("YOUR_APPLICATION_NUMBER", aDaRequest.Insz, aRequest.Nonce);
                FentaVoWebClient.CleanBeforeNewActivation(aRequest, aResponse);

                // Example: a DATABASE_NOT_FOUND code returns exactly like SUCCESS, so no exception
                // is recorded for it.
                if (aResponse.Code == Constants.FentaVoResponseCodes.SUCCESS || aResponse.Code == Constants.FentaVoResponseCodes.DATABASE_NOT_FOUND)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.Code, aResponse.Message);
                    logInfoRequest.StatusExceptions.Add(invalidResponseException);
                }

            }), aDaRequest, responseFentaVo, logInfoRequest);
        }

        /// <summary>
        /// Follows the same nonce, sign, call and code-check sequence as
        /// FentaVoCleanBeforeNewActivation, but calls CheckActivationByInss on the web client.
        /// SUCCESS and DATABASE_NOT_FOUND both count as normal; any other code is logged as an
        /// InvalidResponseException.
        /// </summary>
        public virtual DaCheckFentaVoActivationByInssResponse CheckActivationByInss(DaCheckFentaVoActivationByInssRequest aDaRequest)
        {
            var responseFentaVo = new DaCheckFentaVoActivationByInssResponse();

            LoggerInfo logInfoRequest = new LoggerInfo()
            {
                Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")",
                VerstrekkerInfosList =
                {
                    new VerstrekkerInfo() { CurrentLogVerstrekker = new LogVerstrekker(){ Inss = aDaRequest.Insz}}
                }
            };

            return ExecuteAndLog(new Action<DaCheckFentaVoActivationByInssRequest, DaCheckFentaVoActivationByInssResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                aRequest.Nonce = FentaVoWebClient.GetNonce();
                aRequest.ApplicationNumber = "YOUR_APPLICATION_NUMBER";
                aRequest.Signature = new FentaVoSigning().GetSignature("YOUR_APPLICATION_NUMBER", aDaRequest.Insz, aRequest.Nonce);
                FentaVoWebClient.CheckActivationByInss(aRequest, aResponse);

                if (aResponse.Code == Constants.FentaVoResponseCodes.SUCCESS || aResponse.Code == Constants.FentaVoResponseCodes.DATABASE_NOT_FOUND)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.Code, aResponse.Message);
                    logInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDaRequest, responseFentaVo, logInfoRequest);
        }

        /// <summary>
        /// The polling loop runs on a task started with Task.Factory.StartNew. The calling thread
        /// then blocks in Wait until that task finishes, so the method is synchronous for its
        /// caller. If the task body throws, Wait rethrows the failure wrapped in an
        /// AggregateException.
        /// </summary>
        public virtual DaCheckFentaVoDatabaseStatusResponse CheckFentaVoDatabaseStatus(DaCheckFentaVoDatabaseStatusRequest aDaRequest)
        {
            var response = new DaCheckFentaVoDatabaseStatusResponse();

            var task = Task<DaCheckFentaVoDatabaseStatusResponse>.Factory.StartNew((() =>
            {
                LoggerInfo logInfoRequest = new LoggerInfo()
                {
                    Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")",
                };


                return ExecuteAndLog(new Action<DaCheckFentaVoDatabaseStatusRequest, DaCheckFentaVoDatabaseStatusResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
                {
                    // Hashset to prevent repeated logging when request is not successfull
                    var uniqueLoggingHashset = new HashSet<string>();

                    // Each pass requests a new nonce and signs it again, so no nonce is ever
                    // reused. The loop has no attempt counter. It ends only when
                    // aResponse.Status.Success becomes true or something throws.
                    do
                    {
                        string nonce = FentaVoWebClient.GetNonce();
                        // The signature covers the application number, the USER license type, the
                        // license number and the nonce. The same four values go into the request
                        // built below. The license number for signing is read from aDaRequest,
                        // while the one placed in the request body is read from aRequest.
                        string signature = new FentaVoSigning().GetSignature("YOUR_APPLICATION_NUMBER", FentaVoLicenseType.USER, aDaRequest.UserCRMLicenseNumber, nonce);
                        var request = new FentaVoRequestDatabaseStatusRequest(
                            aApplicationNumber: "YOUR_APPLICATION_NUMBER", 
                            aLicenseType: (int)FentaVoLicenseType.USER,
                            aLicenseNumber: aRequest.UserCRMLicenseNumber,
                            aNonce: nonce,
                            aSignature: signature
                        );
                        
                        FentaVoWebClient.GetStatus(request, aResponse);
                        // The setting is read again on every pass. Convert.ToBoolean returns false
                        // for a missing key (null), so the real status is used unless the value
                        // parses as true. A value that is not "true" or "false" throws
                        // FormatException.
                        var isMocked = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsMocked"]);

                        // In mocked mode, whatever GetStatus wrote is replaced by a success
                        // status. The loop condition is then met, and the loop ends after the
                        // first pass and its sleep.
                        if (isMocked)
                        {
                            aResponse.Status = new DaFentaVoResponseStatus()
                            {
                                Message = "Mocked Success",
                                Success = true,
                                ValvivexMessage = "",
                                ErrorCode = ((int)WebserviceResponseCode.Success).ToString(),
                            };
                        }
                        else if (!aResponse.Status.Success)
                        {
                            var invalidResponseException = new InvalidResponseException(aResponse.Status);

                            // HashSet.Add returns false for a message already seen, so each
                            // distinct failure text is logged once per call. Example: three
                            // failures with text A and then one with text B give two log entries.
                            // The set lives only for this call.
                            if (uniqueLoggingHashset.Add(invalidResponseException.Message))
                            {
                                // Failures are written straight to a logger resolved from the
                                // container. They are not added to StatusExceptions, because the
                                // loop keeps retrying instead of ending with an error.
                                var logger = FentaVoIoc.WindsorContainer.Resolve<global::FentaVo.Common.Logging.FentaVoLogger>();
                                logger.Error(invalidResponseException.Message, invalidResponseException);
                            }
                        }

                        // The sleep also runs after a successful pass, so every call takes at
                        // least three seconds, including mocked ones.
                        Thread.Sleep(TimeSpan.FromSeconds(3));

                    } while (!aResponse.Status.Success);

                }), aDaRequest, response, logInfoRequest);
            }));

            task.Wait();

            return task.Result;
        }

        /// <summary>
        /// The signature covers the application number, the user license number and a fresh nonce.
        /// The request carries both the practice and user license numbers. The web client fills the
        /// outer response object, and its Status decides whether an InvalidResponseException is
        /// added to the log info.
        /// </summary>
        public virtual DaFentaVoTokenLoginResponse FentaVoTokenLogin(DaFentaVoTokenLoginRequest aDaRequest)
        {
            var response = new DaFentaVoTokenLoginResponse();

            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoTokenLoginRequest, DaFentaVoTokenLoginResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                string nonce = FentaVoWebClient.GetNonce();
                string signature = new FentaVoSigning().GetSignature("YOUR_APPLICATION_NUMBER", aDaRequest.UserCRMLicenseNumber, nonce);

                var request = new FentaVoLoginInfoRequest(
                    aApplicationNumber: "YOUR_APPLICATION_NUMBER",
                    aPracticeLicenseNumber: aRequest.PracticeCRMLicenseNumber,
                    aUserLicenseNumber: aRequest.UserCRMLicenseNumber,
                    aNonce: nonce,
                    aSignature: signature
                );

                FentaVoWebClient.Login(request, response);

                if (response.Status.Success)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(response.Status);
                    logInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDaRequest, response, logInfoRequest);
        }

        /// <summary>
        /// Builds the supplier from ActieveVerstrekker using null-conditional reads. A null
        /// ActieveVerstrekker therefore yields a supplier whose number, identifier and names are
        /// all null rather than throwing here.
        /// </summary>
        public virtual DaFentaVoSetSupplierResponse FentaVoSetSupplier(DaFentaVoSetSupplierRequest aDaRequest)
        {
            var responseFentaVo = new DaFentaVoSetSupplierResponse();

            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoSetSupplierRequest, DaFentaVoSetSupplierResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                // The supplier is always sent as active. The delete strategy is always
                // HARD_EHEALTH, whatever MessageDeleteStrategy the incoming request holds. The
                // quality is derived from RizivNr through UserQualityHelper.
                var request = new FentaVoSetSupplierRequest(
                    aVerstrekker: new FentaVoRequestVerstrekker(
                        aRizivNr: aRequest.ActieveVerstrekker?.RizivNr,
                        aInss: aRequest.ActieveVerstrekker?.Inss,
                        aLastName: aRequest.ActieveVerstrekker?.LastName,
                        aFirstName: aRequest.ActieveVerstrekker?.FirstName,
                        aQuality: UserQualityHelper.GetQuality(aRequest.ActieveVerstrekker?.RizivNr),
                        aActive: true
                    ),
                    aEHealthEnvironment: aRequest.EHealthEnvironment,
                    aMessageDeleteStrategy: EHealthMessageDeleteStrategy.HARD_EHEALTH,
                    aObToken: aRequest.ObToken
                );

                FentaVoWebClient.SetSupplier(request, aResponse);

                // Unlike the login and certificate calls, success here is judged on
                // EhealthConnectorStatus. Callers such as FentaVoGetMessages copy that status into
                // their own responses.
                if (aResponse.EhealthConnectorStatus.Success)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.EhealthConnectorStatus);
                    aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDaRequest, responseFentaVo, logInfoRequest);
        }

        /// <summary>
        /// Passes the base64 certificate, the token and the password to the web client unchanged. A
        /// failed Status is recorded as an InvalidResponseException in the outer log info.
        /// </summary>
        public virtual DaFentaVoCertAddResponse FentaVoCertAdd(DaFentaVoCertAddRequest aDaRequest)
        {
            var responseFentaVo = new DaFentaVoCertAddResponse();

            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoCertAddRequest, DaFentaVoCertAddResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                var request = new FentaVoCertAddRequest(
                    aBase64String: aRequest.Base64String,
                    aObToken: aRequest.ObToken,
                    aPassword: aRequest.Password
                );

                FentaVoWebClient.FentaVoCertAdd(request, aResponse);

                if (aResponse.Status.Success)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.Status);
                    logInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDaRequest, responseFentaVo, logInfoRequest);
        }

        /// <summary>
        /// Forwards the incoming request object to the web client as is; no nonce or signature is
        /// added. After the call, the Status of the outer response is checked.
        /// </summary>
        public virtual DaFentaVoSessionTokenAddResponse FentaVoSessionTokenAdd(DaFentaVoSessionTokenAddRequest aDaRequest)
        {
            var response = new DaFentaVoSessionTokenAddResponse();


            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";


            return ExecuteAndLog(new Action<DaFentaVoSessionTokenAddRequest, DaFentaVoSessionTokenAddResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                FentaVoWebClient.FentaVoSessionTokenAdd(aRequest, aResponse);

                if (response.Status.Success)
                {
                    return;
                }
                else
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.Status);
                    logInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDaRequest, response, logInfoRequest);
        }

        /// <summary>
        /// Lists message headers after LatestInternalId, fetches each full message, and returns at
        /// most MaxNumberOfMsgs of them. Errors on individual messages are collected in
        /// aResponse.Exceptions, and the loop continues to the next message. A failed supplier
        /// selection or a thrown header fetch ends the lambda early, leaving aResponse.Messages
        /// unset.
        /// </summary>
        public virtual DaFentaVoGetMessagesResponse FentaVoGetMessages(DaFentaVoGetMessagesRequest aDaRequest)
        {
            DaFentaVoGetMessagesResponse getMessagesResponse = new DaFentaVoGetMessagesResponse();

            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            // The lower bound of 1 is applied before the request is used. Example: a
            // LatestInternalId of 0 or -5 is sent as 1. The same clamped value becomes
            // MaxInternalId when no message comes back.
            if (aDaRequest.LatestInternalId < 1)
            {
                aDaRequest.LatestInternalId = 1;
            }

            return ExecuteAndLog(new Action<DaFentaVoGetMessagesRequest, DaFentaVoGetMessagesResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                // Calls to FentaVoGetMessages on the same instance are serialized here, so one
                // call's supplier selections and message fetches never interleave with another's.
                // The other methods do not take this lock.
                lock (_lock)
                {
                    // With several qualities, the supplier must be selected before the list call
                    // so that the list is read for the right supplier. The supplier status is
                    // copied into aResponse. That makes the check below equivalent to the
                    // supplier's own success.
                    if (aRequest.HasMultipleQualities)
                    {
                        // This calls the public FentaVoSetSupplier, so the selection goes through
                        // its own ExecuteAndLog with separate log info.
                        DaFentaVoSetSupplierResponse setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                        // ExitMethod is stamped on the supplier status before
                        // ToMessagesResponseStatus converts it. The converted copy stored in
                        // aResponse therefore has ExitMethod already set.
                        setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";
                        aResponse.EhealthConnectorStatus = setSupplierResponse.EhealthConnectorStatus.ToMessagesResponseStatus();

                        if (!setSupplierResponse.EhealthConnectorStatus.Success)
                        {
                            InvalidResponseException invalidResponseException = new InvalidResponseException(setSupplierResponse.EhealthConnectorStatus);
                            aResponse.Exceptions = aResponse.Exceptions.AddRange(setSupplierResponse.Exceptions);
                            aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                        }

                        if (!aResponse.EhealthConnectorStatus.Success)
                            return;
                    }

                    FentaVoHealthBoxGetMessageListResponseRootObject getMessagesListResponseRootObject = new FentaVoHealthBoxGetMessageListResponseRootObject();

                    try
                    {
                        // GetMessageHeaders records a failed list status in aResponse and in the
                        // log info, but still returns the object, so processing continues. Only an
                        // exception makes this method stop here.
                        getMessagesListResponseRootObject = GetMessageHeaders(aResponse, aRequest, logInfoRequest);
                    }
                    catch (Exception ex)
                    {
                        InvalidResponseException exception = new InvalidResponseException(ex.Message, ex);
                        aLogInfoRequest.StatusExceptions.Add(exception);
                        return;
                    }

                    // ToList makes a separate list. Messages removed from it later do not affect
                    // the foreach below, which enumerates the original array. Removing items from
                    // the list it was enumerating would make that foreach throw.
                    var messages = getMessagesListResponseRootObject.Messages.ToList();

                    aResponse.IsOnline = true;
                    aResponse.MaxInternalId = aDaRequest.LatestInternalId;

                    // Example: headers with InternalId "12", "40" and "17" give MaxInternalId 40.
                    // A non-numeric InternalId makes int.Parse throw FormatException here. That
                    // happens outside the try blocks of this lambda.
                    if (messages.Any())
                    {
                        aResponse.MaxInternalId = messages.Max(aX => int.Parse(aX.InternalId));
                    }

                    foreach (var message in getMessagesListResponseRootObject.Messages)
                    {
                        // With several qualities, the supplier is selected again before every
                        // full-message fetch. A failure returns from the whole lambda, so the
                        // remaining messages are not fetched and aResponse.Messages is not
                        // assigned.
                        if (aRequest.HasMultipleQualities)
                        {
                            DaFentaVoSetSupplierResponse setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                            setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";
                            aResponse.EhealthConnectorStatus = setSupplierResponse.EhealthConnectorStatus.ToMessagesResponseStatus();

                            if (!setSupplierResponse.EhealthConnectorStatus.Success)
                            {
                                InvalidResponseException invalidResponseException = new InvalidResponseException(setSupplierResponse.EhealthConnectorStatus);
                                aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                            }

                            if (!aResponse.EhealthConnectorStatus.Success)
                                return;
                        }

                        try
                        {
                            var fullMessageRequest = new DaFentaVoFullMessageRequest()
                            {
                                ObToken = aRequest.ObToken,
                                Folder = aRequest.Folder,
                                InternalId = message.InternalId,
                                AssertionId = aRequest.AssertionID
                            };

                            // The header object from the list is filled in place. The same object
                            // is also in the messages list, so the messages returned below include
                            // the fetched content.
                            PopulateFullMessage(aResponse, fullMessageRequest, message, aLogInfoRequest);

                        }
                        catch (Exception ex)
                        {
                            // A failure on one message is added to aResponse.Exceptions and
                            // logged, and the loop goes on to the next message.
                            aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException()
                            {
                                HelpLink = ex.HelpLink,
                                Message = ex.Message,
                                Source = ex.Source
                            });

                            // The logger's caller, practice and provider context is set just
                            // before Error so that the entry carries this request's details.
                            Logger.SetCallerMethod(aLogInfoRequest.Callermethod);
                            Logger.SetPractice(aLogInfoRequest.PracticeInfo);
                            Logger.SetVerstrekkers(aLogInfoRequest.VerstrekkerInfosList);
                            Logger.Error(ex.Message, ex);
                        }

                        // If an error, a message may temporarily not exist for us, so we want to do a get when available again.
                        if (message.Status.Message?.StartsWith("Error while executing web service call: 806", StringComparison.CurrentCultureIgnoreCase) ?? false)
                        {
                            // The message is removed only from the returned list. The header array
                            // being enumerated keeps it.
                            messages.Remove(message);
                        }
                    }

                    // Take caps the returned messages. Example: 7 remaining messages with
                    // MaxNumberOfMsgs 5 return the first 5. AllMsgsReturned compares the cap with
                    // the server-reported NbrMessages, not with the list length: a cap of 5 with
                    // NbrMessages 8 gives false.
                    getMessagesListResponseRootObject.Messages = messages.Take(aRequest.MaxNumberOfMsgs).ToArray();
                    aResponse.AllMsgsReturned = aRequest.MaxNumberOfMsgs >= getMessagesListResponseRootObject.NbrMessages;
                    aResponse.Messages = getMessagesListResponseRootObject;
                }
            }), aDaRequest, getMessagesResponse, logInfoRequest);
        }

        /// <summary>
        /// Each message request runs through its own ExecuteAndLog with its own log info, but all
        /// of them write into one shared response. The supplier is always selected, with no
        /// HasMultipleQualities check. The overall statuses are computed only after every request
        /// has run.
        /// </summary>
        public virtual DaFentaVoGetMessagesResponse FentaVoGetMessagesByInternalId(DaFentaVoGetMessagesByInternalIdRequest aDaRequest)
        {
            var response = new DaFentaVoGetMessagesResponse();

            foreach (var messageRequest in aDaRequest.MessageRequests)
            {
                LoggerInfo logInfoRequest = messageRequest.ToLoggerInfo();
                logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

                ExecuteAndLog(new Action<DaFentaVoGetMessagesByInternalIdRequest, DaFentaVoGetMessagesResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
                {
                    // The foreach variable is a fresh variable on each iteration, so each lambda
                    // uses its own messageRequest. The supplier status is copied into response
                    // before the check below reads aResponse.
                    var setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(messageRequest));
                    setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";
                    response.EhealthConnectorStatus = setSupplierResponse.EhealthConnectorStatus.ToMessagesResponseStatus();

                    if (!setSupplierResponse.EhealthConnectorStatus.Success)
                    {
                        InvalidResponseException invalidResponseException = new InvalidResponseException(setSupplierResponse.EhealthConnectorStatus);
                        response.Exceptions = response.Exceptions.AddRange(setSupplierResponse.Exceptions);
                        aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                    }

                    // Returning here skips only the current message request. The outer foreach
                    // continues with the next one.
                    if (!aResponse.EhealthConnectorStatus.Success)
                        return;

                    try
                    {
                        var fullMessageResponse = new FentaVoHealthBoxFullMessageResponseMessage();

                        var fullMessageRequest = new DaFentaVoFullMessageRequest()
                        {
                            ObToken = messageRequest.ObToken,
                            Folder = messageRequest.Folder,
                            InternalId = messageRequest.InternalId.ToString(),
                            AssertionId = messageRequest.AssertionID
                        };

                        // ExitMethod is set before the fetch, so it already names the full-message
                        // call if that call fails or throws.
                        aResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.FentaVoEhealthBoxFull";

                        PopulateFullMessage(aResponse, fullMessageRequest, fullMessageResponse, aLogInfoRequest);

                        // IsOnline is set only after PopulateFullMessage returns without throwing.
                        aResponse.IsOnline = true;

                        // A message is added unless its status text starts with the 806 error.
                        // That message can then be requested again later.
                        if (!(fullMessageResponse.Status.Message?.StartsWith("Error while executing web service call: 806", StringComparison.CurrentCultureIgnoreCase) ?? false))
                         response.Messages.Messages = response.Messages.Messages.Add(fullMessageResponse);
                    }
                    catch(Exception ex)
                    {
                        aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException()
                        {
                            HelpLink = ex.HelpLink,
                            Message = ex.Message,
                            Source = ex.Source
                        });

                        Logger.SetCallerMethod(aLogInfoRequest.Callermethod);
                        Logger.SetPractice(aLogInfoRequest.PracticeInfo);
                        Logger.SetVerstrekkers(aLogInfoRequest.VerstrekkerInfosList);
                        Logger.Error(ex.Message, ex);
                    }

                }), aDaRequest, response, logInfoRequest);
            }

            response.Messages.Status.Success = response.Messages.Messages.All(aX => aX.Status.Success);
            response.Messages.Status.Code = ((int)(!response.EhealthConnectorStatus.Success ? WebserviceResponseCode.UnexpectedErrorFromRequest : WebserviceResponseCode.Success)).ToString();
            response.Messages.Status.Message = response.EhealthConnectorStatus.Success ? "Success" : "Errors Occurred";

            response.EhealthConnectorStatus.Success = response.Messages.Messages.All(aX => aX.Status.Success);
            response.EhealthConnectorStatus.Code = ((int)(!response.EhealthConnectorStatus.Success ? WebserviceResponseCode.UnexpectedErrorFromRequest : WebserviceResponseCode.Success)).ToString();
            response.EhealthConnectorStatus.Message = response.EhealthConnectorStatus.Success ? "Success" : "Errors Occurred";

            // NbrMessages is the count of messages actually added, so every requested message that
            // was kept has been returned. This is why AllMsgsReturned is set to true here without
            // a comparison.
            response.Messages.NbrMessages = response.Messages.Messages.Length;
            response.AllMsgsReturned = true;

            return response;
        }

        /// <summary>
        /// Produces at most one ReadStates entry per internal id. A failed supplier selection adds
        /// an entry built from the supplier status and continues with the next id. A thrown
        /// exception adds no entry for that id, only an EhBoxException. The full-message request is
        /// built from the outer aDaStatusRequest fields.
        /// </summary>
        public virtual DaFentaVoGetMessagesReadStatusResponse FentaVoGetMessagesReadStatus(DaFentaVoGetMessagesReadStatusRequest aDaStatusRequest)
        {
            var response = new DaFentaVoGetMessagesReadStatusResponse();

            LoggerInfo logInfoRequest = aDaStatusRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoGetMessagesReadStatusRequest, DaFentaVoGetMessagesReadStatusResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                foreach (var internalId in aRequest.InternalIdList)
                {
                    try
                    {
                        // With several qualities, the supplier is selected again before each id,
                        // so a selection failure affects only that id.
                        if (aRequest.HasMultipleQualities)
                        {
                            var setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                            setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";

                            if (!setSupplierResponse.EhealthConnectorStatus.Success)
                            {
                                aResponse.ReadStates = aResponse.ReadStates.Add(setSupplierResponse.EhealthConnectorStatus.ToGetMessagesReadStatus(internalId));
                                aResponse.Exceptions = aResponse.Exceptions.AddRange(setSupplierResponse.Exceptions);
                                continue;
                            }
                        }

                        var request = new FentaVoHealthBoxFullMessageRequest(
                            aObToken: aDaStatusRequest.ObToken, 
                            aFolder: aDaStatusRequest.Folder, 
                            aInternalId: internalId,
                            aAssertionId: aDaStatusRequest.AssertionID
                        );

                        var responseMessage = new FentaVoHealthBoxFullMessageResponseMessage();

                        FentaVoWebClient.FentaVoEhealthBoxFull(request, responseMessage);
                        // The read status is mapped from a full-message fetch; no separate
                        // read-status call is made. ExitMethod and InternalId are stamped after
                        // mapping, so they replace anything the mapper set.
                        var readStatus = responseMessage.ToGetMessagesReadStatus();
                        readStatus.ExitMethod = "FentaVoWebClient.FentaVoEhealthBoxFull";
                        readStatus.InternalId = internalId;

                        aResponse.ReadStates = aResponse.ReadStates.Add(readStatus);
                    }
                    catch (Exception ex)
                    {
                        aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException()
                        {
                            HelpLink = ex.HelpLink,
                            Message = ex.Message,
                            Source = ex.Source
                        });

                        Logger.SetCallerMethod(aLogInfoRequest.Callermethod);
                        Logger.SetPractice(aLogInfoRequest.PracticeInfo);
                        Logger.SetVerstrekkers(aLogInfoRequest.VerstrekkerInfosList);
                        Logger.Error(ex.Message, ex);
                    }
                }
            }), aDaStatusRequest, response, logInfoRequest);
        }

        /// <summary>
        /// Sets the read flag for all InternalIds in one call. A failed supplier selection adds one
        /// response built from the supplier status and returns before the call is made.
        /// </summary>
        public virtual DaFentaVoSetReadStatusResponse FentaVoSetReadStatus(DaFentaVoSetReadStatusRequest aSetReadStatusRequest)
        {
            var response = new DaFentaVoSetReadStatusResponse();

            LoggerInfo logInfoRequest = aSetReadStatusRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoSetReadStatusRequest, DaFentaVoSetReadStatusResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                if (aRequest.HasMultipleQualities)
                {
                    var setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                    setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";

                    if (!setSupplierResponse.EhealthConnectorStatus.Success)
                    {
                        aResponse.MessageResponses = aResponse.MessageResponses.Add(setSupplierResponse.EhealthConnectorStatus.ToSetReadStatusResponse());
                        aResponse.Exceptions = aResponse.Exceptions.AddRange(setSupplierResponse.Exceptions);
                        return;
                    }
                }

                var request = new FentaVoEHealthBoxSetReadStatusRequest(
                    aInternalIds: aRequest.InternalIds,
                    aIsRead: aRequest.IsRead,
                    aObToken: aSetReadStatusRequest.ObToken,
                    aAssertionId: aSetReadStatusRequest.AssertionID
                 );

                // The web client fills a separate response object. Its MessageResponses are
                // appended to aResponse, and its status replaces aResponse.EhealthConnectorStatus,
                // so the check below sees the status of this call.
                var setReadStatusResponse = new DaFentaVoSetReadStatusResponse();
                FentaVoWebClient.FentaVoEhealthBoxSetReadStatus(request, setReadStatusResponse);

                aResponse.MessageResponses = aResponse.MessageResponses.AddRange(setReadStatusResponse.MessageResponses);
                aResponse.EhealthConnectorStatus = setReadStatusResponse.EhealthConnectorStatus;

                if (!aResponse.EhealthConnectorStatus.Success)
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.EhealthConnectorStatus);
                    response.Exceptions = response.Exceptions.AddRange(aResponse.Exceptions);
                    aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aSetReadStatusRequest, response, logInfoRequest);
        }

        /// <summary>
        /// A failed supplier selection converts the supplier status into the delete response status
        /// and returns, so no delete is sent. Otherwise the three DeleteOn flags pass through
        /// unchanged, and the web client writes its result into aResponse.
        /// </summary>
        public virtual DaFentaVoDeleteMessagesResponse FentaVoDeleteMessages(DaFentaVoDeleteMessagesRequest aDeleteRequest)
        {
            var response = new DaFentaVoDeleteMessagesResponse();

            LoggerInfo logInfoRequest = aDeleteRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";

            return ExecuteAndLog(new Action<DaFentaVoDeleteMessagesRequest, DaFentaVoDeleteMessagesResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                if (aRequest.HasMultipleQualities)
                {
                    var setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                    setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";

                    if (!setSupplierResponse.EhealthConnectorStatus.Success)
                    {
                        var invalidResponseException = new InvalidResponseException(setSupplierResponse.EhealthConnectorStatus);
                        response.Exceptions = response.Exceptions.AddRange(setSupplierResponse.Exceptions);
                        aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                        response.EhealthConnectorStatus = setSupplierResponse.EhealthConnectorStatus.ToDaFentaVoDeleteMessageResponseEhealthConnectorStatus();
                        return;
                    }
                }

                // ExitMethod is set before the call, so a failure status or exception from
                // DeleteMessages is attributed to it.
                aResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.DeleteMessages";

                var request = new FentaVoDeleteMessagesRequest(
                    aObToken: aDeleteRequest.ObToken,
                    aAssertionId: aDeleteRequest.AssertionID,
                    aFolder: aDeleteRequest.Folder,
                    aInternalIds: aDeleteRequest.InternalIds,
                    aDeleteOnObHard: aDeleteRequest.DeleteOnObHard,
                    aDeleteOnObSoft: aDeleteRequest.DeleteOnObSoft,
                    aDeleteOnEHealth: aDeleteRequest.DeleteOnEHealth
                );

                FentaVoWebClient.DeleteMessages(request, aResponse);

                if (!aResponse.EhealthConnectorStatus.Success)
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.EhealthConnectorStatus);
                    response.Exceptions = response.Exceptions.AddRange(aResponse.Exceptions);
                    aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                }
            }), aDeleteRequest, response, logInfoRequest);
        }

        /// <summary>
        /// Unlike most message operations, sending always selects the supplier first. The
        /// interpreter manager then processes the outgoing message, and missing qualities are
        /// filled in before the web client sends it.
        /// </summary>
        public virtual DaFentaVoSendMessageResponse FentaVoSendMessage(DaFentaVoSendMessageRequest aDaRequest)
        {
            var response = new DaFentaVoSendMessageResponse();

            LoggerInfo logInfoRequest = aDaRequest.ToLoggerInfo();
            logInfoRequest.Callermethod = System.Reflection.MethodBase.GetCurrentMethod().Name + " (" + GetType().Module.Name + ")";


            // The null-conditional chain skips normalization when the request, message or sender
            // is null. Otherwise Sender.Id is replaced by the result of OnlyNumbers before the
            // send.
            if (aDaRequest?.Message?.Sender != null)
            {
                aDaRequest.Message.Sender.Id = aDaRequest.Message.Sender.Id.OnlyNumbers();
            }

            return ExecuteAndLog(new Action<DaFentaVoSendMessageRequest, DaFentaVoSendMessageResponse, LoggerInfo>((aRequest, aResponse, aLogInfoRequest) =>
            {
                aResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SendMessage";
                // A null message is rejected by throwing inside the action, before any supplier
                // selection or remote call is made.
                if (aRequest.Message == null)
                    throw new Exception("request.Message cannot be <<NULL>>");

                var setSupplierResponse = FentaVoSetSupplier(ConvertToSetSupplierRequest(aRequest));
                setSupplierResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SetSupplier";

                // On a failed selection, the supplier exceptions and the converted status go into
                // the returned response, and nothing is sent.
                if (!setSupplierResponse.EhealthConnectorStatus.Success)
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(setSupplierResponse.EhealthConnectorStatus);
                    response.Exceptions = response.Exceptions.AddRange(setSupplierResponse.Exceptions);
                    response.EhealthConnectorStatus = setSupplierResponse.EhealthConnectorStatus.ToDaFentaVoSendMessageResponseEhealthConnectorStatus();
                    aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                    return;
                }

                aResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.SendMessage";

                var interpretContext = new EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage>()
                {
                    Message = aRequest.Message,
                    LoggerInfo = aLogInfoRequest,
                    Exceptions = response.Exceptions
                };

                // The interpreter runs before qualities are filled in, so it sees the receivers
                // and sender as the caller supplied them.
                this.EHealthMessageInterpreterManager.Interpret(interpretContext);

                foreach (var receiver in aRequest.Message.Receivers)
                {
                    // Only NIHII-type receivers with a blank quality get one derived from their
                    // Id. A quality the caller set explicitly is kept.
                    if (receiver.ReceiverType == Constants.ReceiverTypes.NIHII && string.IsNullOrWhiteSpace(receiver.Quality))
                    {
                        receiver.Quality = UserQualityHelper.GetQuality(receiver.Id);
                    }
                }

                // The sender follows the same rule. This reads Sender without a null check, so a
                // message without a sender fails here.
                if (aRequest.Message.Sender.SenderType == Constants.ReceiverTypes.NIHII && string.IsNullOrWhiteSpace(aRequest.Message.Sender.Quality))
                {
                    aRequest.Message.Sender.Quality = UserQualityHelper.GetQuality(aRequest.Message.Sender.Id);
                }


                FentaVoWebClient.SendMessage(aRequest, aResponse);

                if (!aResponse.EhealthConnectorStatus.Success)
                {
                    InvalidResponseException invalidResponseException = new InvalidResponseException(aResponse.EhealthConnectorStatus);
                    response.Exceptions = response.Exceptions.AddRange(aResponse.Exceptions);
                    aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
                }

            }), aDaRequest, response, logInfoRequest);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Mutates aMessage in place and returns nothing. The steps are: fetch the full message,
        /// fill in a missing InternalId, run the interpreter, and on a failed status record an
        /// InvalidResponseException. The interpreter runs before the success check, so failed
        /// messages are interpreted too.
        /// </summary>
        private void PopulateFullMessage(
            DaFentaVoGetMessagesResponse aResponse,
            DaFentaVoFullMessageRequest aRequest,
            FentaVoHealthBoxFullMessageResponseMessage aMessage,
            LoggerInfo aLogInfoRequest)
        {
            FentaVoWebClient.FentaVoEhealthBoxFull(aRequest, aMessage);

            // fullmessage does not return internal id
            if (!string.IsNullOrWhiteSpace(aRequest.InternalId) && string.IsNullOrWhiteSpace(aMessage.InternalId))
            {
                // Example: a request InternalId "40" with a blank message InternalId copies "40"
                // onto the message. An InternalId already returned by the call is left unchanged.
                aMessage.InternalId = aRequest.InternalId;
            }

            var interpretContext = new EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage>()
            {
                Message = aMessage,
                LoggerInfo = aLogInfoRequest,
                Exceptions = aResponse.Exceptions               
            };

            this.EHealthMessageInterpreterManager.Interpret(interpretContext);

            // If valid message
            if (aMessage.Status.Success)
            {
                return;
            }

            aMessage.Status.ExitMethod = "FentaVoWebClient.FentaVoEhealthBoxFull";
            InvalidResponseException invalidResponseException = new InvalidResponseException(aMessage.Status);
            // The internal id is stored in the exception's Data so that the logged error can be
            // traced to one message.
            invalidResponseException.Data["InternalId"] = aMessage.InternalId;
            aLogInfoRequest.StatusExceptions.Add(invalidResponseException);
        }


        /// <summary>
        /// Copies the fields shared by every request that selects a supplier. FentaVoSetSupplier
        /// does not pass on MessageDeleteStrategy; it always sends HARD_EHEALTH.
        /// </summary>
        private DaFentaVoSetSupplierRequest ConvertToSetSupplierRequest(IDaFentaVoSetSupplierRequest aRequest)
        {
            // Accepts any IDaFentaVoSetSupplierRequest, which lets the get, read-status,
            // set-read-status, delete and send requests all be turned into a supplier selection
            // with the same code.
            return new DaFentaVoSetSupplierRequest()
            {
                ActieveVerstrekker = aRequest.ActieveVerstrekker,
                UserCRMLicenseNumber = aRequest.UserCRMLicenseNumber,
                PracticeCRMLicenseNumber = aRequest.PracticeCRMLicenseNumber,
                ObToken = aRequest.ObToken,
                EHealthEnvironment = aRequest.EHealthEnvironment,
                MessageDeleteStrategy = aRequest.MessageDeleteStrategy
            };
        }

        /// <summary>
        /// Requests up to MaxNumberOfMsgs headers after LatestInternalId, using a lifecycle
        /// threshold of 0 and an e-archive threshold of 3. The list status is copied into aResponse
        /// in both outcomes. On failure, ExitMethod is also set and an exception is logged, but the
        /// object is still returned.
        /// </summary>
        private FentaVoHealthBoxGetMessageListResponseRootObject GetMessageHeaders(
            DaFentaVoGetMessagesResponse aResponse,
            DaFentaVoGetMessagesRequest aRequest,
            LoggerInfo aLogInfoRequest)
        {
            var request = new FentaVoGetMessageListRequest(
                aObToken: aRequest.ObToken,
                aFolder: aRequest.Folder,
                aLatestInternalId: aRequest.LatestInternalId,
                aNumberOfMessages: aRequest.MaxNumberOfMsgs,
                aLifecycleThreshold: 0,
                aEArchiveThreshold: 3,
                aAssertionId: aRequest.AssertionID
            );

            var responseRootObject = new FentaVoHealthBoxGetMessageListResponseRootObject();

            FentaVoWebClient.FentaVoEhealthBoxMessageList(request, responseRootObject);
            aResponse.EhealthConnectorStatus = responseRootObject.Status.ToMessagesResponseStatus();

            if (responseRootObject.Status.Success)
            {
                return responseRootObject;
            }

            // ExitMethod is set on the converted status already stored in aResponse, not on the
            // list's own status, and only on failure.
            aResponse.EhealthConnectorStatus.ExitMethod = "FentaVoWebClient.FentaVoEhealthBoxMessageList";

            InvalidResponseException invalidResponseException = new InvalidResponseException(responseRootObject.Status);
            aLogInfoRequest.StatusExceptions.Add(invalidResponseException);

            return responseRootObject;
        }
        #endregion
    }
}
