/*
 * Base class that resolves a FentaVoLogger from the Windsor container and runs service calls
 * through ExecuteAndLog. ExecuteAndLog checks its three arguments, runs the action, then logs each
 * status exception the action queued on the LoggerInfo. Any exception raised in that block is
 * routed by type to a Handle overload, which copies it onto the response's Exceptions and logs it.
 * The response object is returned whether or not the call failed, so failures reach the caller
 * through its Exceptions rather than as a throw.
 */
using System;
using FentaVo.Common.Extensions;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.Common.Logging.Models;
using System.Net;
using System.IO;

namespace FentaVo.eHealthBox.FentaVo.Services
{
    public class LoggingService
    {
        protected readonly FentaVoLogger Logger;

        protected LoggingService()
        {
            // Resolved once per instance in the constructor, so the container must be configured
            // before any derived service is created.
            Logger = global::FentaVo.Common.FentaVoIoc.WindsorContainer.Resolve<FentaVoLogger>();
        }
        protected TResponse ExecuteAndLog<TRequest, TResponse>(Action<TRequest, TResponse, LoggerInfo> aActionToExecute, TRequest aRequest, TResponse aResponse, LoggerInfo aLoggerInfo)
                                                               where TResponse : IResponseWithExceptions
        {
            // The null checks sit inside the try so that they too end in a logged error and a
            // response entry instead of a throw.
            try
            {
                if (aRequest == null)
                {
                    throw new ArgumentNullException("aRequest");
                }
                if (aResponse == null)
                {
                    throw new ArgumentNullException("aResponse");
                }
                if (aLoggerInfo == null)
                {
                    throw new ArgumentNullException("aLoggerInfo");
                }
                aActionToExecute(aRequest, aResponse, aLoggerInfo);
                // Status exceptions are only logged here and never added to aResponse.Exceptions,
                // so a non-success code alone puts no entry on the response.
                foreach (var aInvalidResponseException in aLoggerInfo.StatusExceptions)
                {
                    // Context is set again for every entry, from values the action may have filled
                    // in, such as the PracticeInfo set by ValidateResponse.
                    Logger.SetCallerMethod(aLoggerInfo.Callermethod);
                    Logger.SetPractice(aLoggerInfo.PracticeInfo);
                    Logger.SetVerstrekkers(aLoggerInfo.VerstrekkerInfosList);
                    Logger.Error(aInvalidResponseException.Message, aInvalidResponseException);
                }
                
            }
            catch (ArgumentNullException aN)
            {
                // Catch order matters, since the specific types must precede the general Exception
                // catch; an ArgumentNullException thrown by the action also lands here and is
                // logged without the LoggerInfo context.
                Handle(aResponse, aN);
            }
            catch (AggregateException aE)
            {
                Handle(aResponse, aLoggerInfo, aE);
            }
            catch (WebException aE)
            {
                Handle(aResponse, aLoggerInfo, aE);
            }
            catch (Exception aE)
            {
                Handle(aResponse, aLoggerInfo, aE);
            }
            // Returned even after a failure; when aResponse was null the caller gets null back.
            return aResponse;
        }

        /// <summary>
        /// Fallback for any other exception: one EhBoxException carrying the message, source and
        /// help link goes onto the response, and the error is logged with whatever context the
        /// LoggerInfo holds.
        /// </summary>
        private void Handle<TResponse>(TResponse aResponse, LoggerInfo aLoggerInfo, Exception aE)
            where TResponse : IResponseWithExceptions
        {
            if (aResponse != null)
            {
                // The result of Add is assigned back to Exceptions, so the stored value is
                // whatever Add returns.
                aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException() { HelpLink = aE.HelpLink, Message = aE.Message, Source = aE.Source });
            }
            if (aLoggerInfo != null)
            {
                Logger.SetCallerMethod(aLoggerInfo.Callermethod);
                Logger.SetPractice(aLoggerInfo.PracticeInfo);
                Logger.SetVerstrekkers(aLoggerInfo.VerstrekkerInfosList);
            }
            Logger.Error(aE.Message, aE);
        }

        private void Handle<TResponse>(TResponse aResponse, ArgumentNullException aN)
            where TResponse : IResponseWithExceptions
        {
            if (aResponse != null)
            {
                aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException() { HelpLink = aN.HelpLink, Message = aN.Message, Source = aN.Source });
            }
            Logger.Error(aN.Message, aN);
        }

        /// <summary>
        /// The aggregate itself is logged once, then each inner exception gets its own response
        /// entry and log line; an aggregate with three inner exceptions yields three entries and
        /// four log lines.
        /// </summary>
        private void Handle<TResponse>(TResponse aResponse, LoggerInfo aLoggerInfo, AggregateException aE)
            where TResponse : IResponseWithExceptions
        {
            if (aLoggerInfo != null)
            {
                Logger.SetCallerMethod(aLoggerInfo.Callermethod);
                Logger.SetPractice(aLoggerInfo.PracticeInfo);
                Logger.SetVerstrekkers(aLoggerInfo.VerstrekkerInfosList);
            }
            Logger.Error(aE.Message, aE);
            foreach (var innerException in aE.InnerExceptions)
            {
                if (aResponse != null)
                {
                    aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException() { HelpLink = innerException.HelpLink, Message = innerException.Message, Source = innerException.Source });
                }
                Logger.Error(innerException.Message, aE);
            }
        }

        private void Handle<TResponse>(TResponse aResponse, LoggerInfo aLoggerInfo, WebException aE)
            where TResponse : IResponseWithExceptions
        {
            // Response is null when no HTTP reply arrived, for example on a connection failure;
            // the else branch then logs without a body.
            var aWebResponseStream = aE.Response?.GetResponseStream();

            if (aWebResponseStream != null)
            {
                string aResponseMessage;
                // The WebResponse and reader are disposed once the body is read, and the text is
                // kept in the exception's Data under "Response" so the logged exception carries
                // the server's reply.
                using (aE.Response)
                using (var aReader = new StreamReader(aWebResponseStream))
                {
                    aResponseMessage = aReader.ReadToEnd();
                }
                if (aLoggerInfo != null)
                {
                    Logger.SetCallerMethod(aLoggerInfo.Callermethod);
                    Logger.SetPractice(aLoggerInfo.PracticeInfo);
                    Logger.SetVerstrekkers(aLoggerInfo.VerstrekkerInfosList);
                }
                aE.Data["Response"] = aResponseMessage;
                if (aResponse != null)
                {
                    aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException() {HelpLink = aE.HelpLink, Message = aE.Message, Source = aE.Source});
                }
                Logger.Error(aE.Message, aE);
            }
            else
            {
                if (aLoggerInfo != null)
                {
                    Logger.SetCallerMethod(aLoggerInfo.Callermethod);
                    Logger.SetPractice(aLoggerInfo.PracticeInfo);
                    Logger.SetVerstrekkers(aLoggerInfo.VerstrekkerInfosList);
                }
                if (aResponse != null)
                {
                    aResponse.Exceptions = aResponse.Exceptions.Add(new EhBoxException() { HelpLink = aE.HelpLink, Message = aE.Message, Source = aE.Source });
                }
                Logger.Error(aE.Message, aE);
            }
        }
    }
}
