/*
 * Checks the real format of each document and attachment in both outgoing send requests and
 * received full messages. It decodes the base64 content, has the format inspector detect the
 * format from the bytes, and replaces Filename and MimeType with what FileUtil returns for the old
 * value and that format. The document and each attachment are handled in separate try blocks, so a
 * failure on one is logged and the rest are still processed. HasToInterpret returns true for both
 * message types, so the check runs on every message.
 */
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.FileSignatures;
using FentaVo.FileSignatures.Utils;
using System;
using System.IO;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    /// <summary>
    /// One instance serves both message types; the two Interpret overloads repeat the same steps on
    /// each type's document and attachment classes.
    /// </summary>
    public class ContentInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>,
        IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly IFileFormatInspector _fileFormatInspector;
        private readonly FentaVoLogger _logger;

        public ContentInterpreter(FentaVoLogger aLogger, IFileFormatInspector aFileFormatInspector)
        {
            _logger = aLogger;
            _fileFormatInspector = aFileFormatInspector;
        }

        public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Missing or empty document content skips only the document step; attachments below
            // are still processed.
            if (!string.IsNullOrEmpty(aContext.Message?.Document?.ContentBase64))
            {
                try
                {
                    if (aContext.Message?.Document is not null)
                    {
                        // Convert.FromBase64String throws FormatException on malformed input,
                        // which the catch below logs.
                        var bytes = Convert.FromBase64String(aContext.Message?.Document.ContentBase64);

                        // A fixed placeholder name is passed instead of the message's filename, so
                        // the stored name plays no part in detection.
                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        // Both FileUtil calls receive the current value together with the detected
                        // format.
                        aContext.Message.Document.Filename = FileUtil.GetFileNameFromFormat(aContext.Message.Document.Filename, fileSignaturesFileFormat);
                        aContext.Message.Document.MimeType = FileUtil.GetMimeTypeFromFormat(aContext.Message.Document.MimeType, fileSignaturesFileFormat);
                    }
                }
                catch (Exception e)
                {
                    // A failure during decoding or detection happens before any assignment, so the
                    // document keeps its old filename and MIME type.
                    _logger.Error(e.Message, e);
                }
            }

            // A null Attachments array means there are no attachments, so there is nothing to
            // process.
            if (aContext.Message?.Attachments != null)
                foreach (var attachment in aContext.Message?.Attachments)
                    try
                    {
                        // Attachments without content cannot be inspected and keep their current
                        // names and MIME types.
                        if (string.IsNullOrEmpty(attachment.ContentBase64)) continue;
                        var bytes = Convert.FromBase64String(attachment.ContentBase64);

                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        attachment.Filename = FileUtil.GetFileNameFromFormat(attachment.Filename, fileSignaturesFileFormat);
                        attachment.MimeType = FileUtil.GetMimeTypeFromFormat(attachment.MimeType, fileSignaturesFileFormat);
                    }
                    catch (Exception e)
                    {
                        // The catch is inside the loop, so one undecodable attachment is logged
                        // and the loop moves on to the next one.
                        _logger.Error(e.Message, e);
                    }
        }

        /// <summary>
        /// The interpreter never opts out, whatever the message holds.
        /// </summary>
        public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext) => true;

        /// <summary>
        /// Same steps as the send-request overload, applied to a received message's document and
        /// attachments.
        /// </summary>
        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            if (!string.IsNullOrEmpty(aContext.Message?.Document?.ContentBase64))
            {
                try
                {
                    if (aContext.Message?.Document is not null)
                    {
                        var bytes = Convert.FromBase64String(aContext.Message?.Document.ContentBase64);

                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        aContext.Message.Document.Filename = FileUtil.GetFileNameFromFormat(aContext.Message.Document.Filename, fileSignaturesFileFormat);
                        aContext.Message.Document.MimeType = FileUtil.GetMimeTypeFromFormat(aContext.Message.Document.MimeType, fileSignaturesFileFormat);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e.Message, e);
                }
            }

            if (aContext.Message?.Attachments != null)
                foreach (var attachment in aContext.Message?.Attachments)
                    try
                    {
                        if (string.IsNullOrEmpty(attachment.ContentBase64)) continue;
                        var bytes = Convert.FromBase64String(attachment.ContentBase64);

                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        attachment.Filename = FileUtil.GetFileNameFromFormat(attachment.Filename, fileSignaturesFileFormat);
                        attachment.MimeType = FileUtil.GetMimeTypeFromFormat(attachment.MimeType, fileSignaturesFileFormat);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e.Message, e);
                    }
        }

        /// <summary>
        /// The interpreter never opts out for received messages either.
        /// </summary>
        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext) => true;
    }
}
