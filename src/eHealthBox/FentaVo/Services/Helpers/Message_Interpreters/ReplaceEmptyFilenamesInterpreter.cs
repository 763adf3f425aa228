/*
 * Gives the attachments and the document of an outgoing send-message request, or of a received
 * full message, a filename that has both a name and an extension. Both message types go through
 * the same steps. HasToInterpret decides whether to run, and Interpret passes each attachment
 * filename and then the document filename through ReplaceFilename. Interpret creates the document
 * first when the message has none.
 */
using System;
using System.Linq;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class
        ReplaceEmptyFilenamesInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>,
            IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        readonly FentaVoLogger _logger;

        public ReplaceEmptyFilenamesInterpreter(FentaVoLogger aLogger)
        {
            _logger = aLogger;
        }

        public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            if (aContext.Message == null)
            {
                return;
            }

            // The null check above has already run, so the fallback only covers a null Attachments
            // array.
            foreach (var attachment in aContext.Message?.Attachments ?? new DaFentaVoSendMessageRequestAttachment[0])
            {
                attachment.Filename = ReplaceFilename(attachment.Filename);
            }

            if (aContext.Message.Document == null)
            {
                // A missing document is created so that it can take a placeholder filename. After
                // this step the message always has a document.
                aContext.Message.Document = new DaFentaVoSendMessageRequestDocument();
            }

            aContext.Message.Document.Filename = ReplaceFilename(aContext.Message.Document.Filename);
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Runs only when the document filename is blank or missing and at least one attachment
            // filename is also blank. A blank document with all attachments named, or with no
            // attachments, is left alone.
            return string.IsNullOrWhiteSpace(aContext.Message?.Document?.Filename ?? string.Empty) &&
                   (aContext.Message?.Attachments?.Any(aAttachment =>
                       string.IsNullOrWhiteSpace(aAttachment?.Filename ?? string.Empty)) ?? false);
        }

        /// <summary>
        /// Same steps as the send-message overload, applied to a received message.
        /// </summary>
        public void Interpret(
            EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            if (aContext.Message == null)
            {
                return;
            }

            foreach (var attachment in aContext.Message?.Attachments ??
                                       new FentaVoHealthBoxFullMessageResponseAttachment[0])
            {
                attachment.Filename = ReplaceFilename(attachment.Filename);
            }

            if (aContext.Message.Document == null)
            {
                aContext.Message.Document = new FentaVoHealthBoxFullMessageResponseDocument();
            }

            aContext.Message.Document.Filename = ReplaceFilename(aContext.Message.Document.Filename);
        }

        public bool HasToInterpret(
            EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            return string.IsNullOrWhiteSpace(aContext.Message?.Document?.Filename ?? string.Empty) &&
                   (aContext.Message?.Attachments?.Any(aAttachment =>
                       string.IsNullOrWhiteSpace(aAttachment?.Filename ?? string.Empty)) ?? false);
        }

        private string ReplaceFilename(string filename)
        {
            try
            {
                // Worked cases: blank gives "file.unknown", "report" gives "report.unknown", and
                // ".pdf" has an empty name part, so it gives "file.pdf". A full name such as
                // "a.pdf" comes back unchanged.
                if (string.IsNullOrWhiteSpace(filename))
                {
                    return "file.unknown";
                }

                var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(filename);
                var extension = System.IO.Path.GetExtension(filename);

                var filenameToCheck = !string.IsNullOrWhiteSpace(filenameWithoutExtension)
                    ? filenameWithoutExtension
                    : "file";

                extension = string.IsNullOrWhiteSpace(extension) ? ".unknown" : extension;

                return $"{filenameToCheck}{extension}";
            }
            catch (Exception e)
            {
                // The Path methods can throw on paths they reject. The error is logged and control
                // falls through to the placeholder name.
                this._logger.Error(e.Message, e);
            }

            return "file.unknown";
        }
    }
}
