/*
 * Fills an empty message body by promoting an HTML attachment to be the document. HasToInterpret
 * is true only when the document content is missing or empty, so an existing body is never
 * replaced. Interpret decodes each attachment, keeps those the inspector detects as Html, copies
 * the chosen one into a new document and removes it from Attachments. For send requests, exactly
 * one HTML attachment is required. For received messages, several HTML attachments can be narrowed
 * down by Title and Filename rules.
 */
using FentaVo.Common.Extensions;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.FileSignatures;
using FentaVo.FileSignatures.Formats;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class ReplaceBodyWithAttachmentInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>,
        IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly IFileFormatInspector _fileFormatInspector;
        private readonly FentaVoLogger _logger;

        public ReplaceBodyWithAttachmentInterpreter(FentaVoLogger aLogger, IFileFormatInspector aFileFormatInspector)
        {
            _logger = aLogger;
            _fileFormatInspector = aFileFormatInspector;
        }

        public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Candidates are collected first, and the choice is made only after every attachment
            // has been inspected.
            var potentialHtmlFileAttachments = new List<DaFentaVoSendMessageRequestAttachment>();

            if (aContext.Message?.Attachments != null)
            {
                var message = aContext.Message;
                foreach (var attachment in message?.Attachments)
                    try
                    {
                        // Attachments without content cannot be detected as HTML and are not
                        // candidates.
                        if (string.IsNullOrEmpty(attachment.ContentBase64)) continue;

                        var bytes = Convert.FromBase64String(attachment.ContentBase64);

                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        // The detected format is tested by type against the Html format class.
                        if (fileSignaturesFileFormat is Html) potentialHtmlFileAttachments.Add(attachment);
                    }
                    catch (Exception e)
                    {
                        // A decoding or detection failure is logged and drops only that attachment
                        // from the candidates.
                        _logger.Error(e.Message, e);
                    }

                // Zero or two or more HTML attachments leave the message unchanged. For example, a
                // message with two HTML parts keeps its empty body.
                if (potentialHtmlFileAttachments.Count != 1) return;

                DaFentaVoSendMessageRequestAttachment daFentaVoSendMessageRequestAttachment = null;

                if (message != null)
                {
                    daFentaVoSendMessageRequestAttachment = potentialHtmlFileAttachments.First();

                    // Filename, content and MIME type are copied; this document type gets no
                    // Title, unlike the response variant.
                    message.Document = new DaFentaVoSendMessageRequestDocument
                    {
                        Filename = daFentaVoSendMessageRequestAttachment?.Filename,
                        ContentBase64 = daFentaVoSendMessageRequestAttachment?.ContentBase64,
                        MimeType = daFentaVoSendMessageRequestAttachment?.MimeType
                    };

                    // Remove returns the array that is assigned back, so the promoted attachment
                    // no longer appears as an attachment.
                    message.Attachments = message.Attachments.Remove(daFentaVoSendMessageRequestAttachment);
                }
            }
        }

        /// <summary>
        /// Tolerates a null context or message and returns true, but Interpret then does nothing,
        /// because its Attachments check fails on a null message.
        /// </summary>
        public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext) =>
            string.IsNullOrEmpty(aContext?.Message?.Document?.ContentBase64);

        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            var potentialHtmlFileAttachments = new List<FentaVoHealthBoxFullMessageResponseAttachment>();

            if (aContext.Message?.Attachments != null)
            {
                foreach (var attachment in aContext.Message?.Attachments)
                    try
                    {
                        if (string.IsNullOrEmpty(attachment.ContentBase64)) continue;

                        var bytes = Convert.FromBase64String(attachment.ContentBase64);

                        var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

                        if (fileSignaturesFileFormat is Html) potentialHtmlFileAttachments.Add(attachment);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e.Message, e);
                    }

                FentaVoHealthBoxFullMessageResponseAttachment fentaVoHealthBoxFullMessageResponseAttachment = null;
                // A single HTML attachment is chosen directly, and the fallbacks below are
                // skipped.
                if (potentialHtmlFileAttachments.Count == 1) fentaVoHealthBoxFullMessageResponseAttachment = potentialHtmlFileAttachments.First();

                // CustomMetas must be non-null, and its key is matched case-insensitively. Without
                // a matching entry, the value below falls back to "body.html".
                var customMetaBodyAsAttachment = aContext.Message.CustomMetas.FirstOrDefault(cm => cm.Key.Equals("VALVIVEX-BodyAsAttachmentFileName", StringComparison.CurrentCultureIgnoreCase));

                // This line runs with zero or two or more candidates. With zero, the list is empty
                // and the result stays null. With several, the first whose Title equals the custom
                // meta value (or "body.html") is chosen. A candidate with a null Title makes this
                // throw.
                if (fentaVoHealthBoxFullMessageResponseAttachment == null)
                    fentaVoHealthBoxFullMessageResponseAttachment =
                        potentialHtmlFileAttachments.FirstOrDefault(a => a.Title.Equals(customMetaBodyAsAttachment?.Value ?? "body.html", StringComparison.CurrentCultureIgnoreCase));

                // This is the last fallback: an HTML attachment named "file.html" with the title
                // "body.html". Both checks need non-null Filename and Title.
                if (fentaVoHealthBoxFullMessageResponseAttachment == null)
                    fentaVoHealthBoxFullMessageResponseAttachment = potentialHtmlFileAttachments.FirstOrDefault(a =>
                        a.Filename.Equals("file.html", StringComparison.CurrentCultureIgnoreCase) && a.Title.Equals("body.html", StringComparison.CurrentCultureIgnoreCase));

                var message = aContext.Message;
                // When no rule picks an attachment, the message keeps its empty document and all
                // its attachments.
                if (message != null && fentaVoHealthBoxFullMessageResponseAttachment != null)
                {
                    message.Document = new FentaVoHealthBoxFullMessageResponseDocument
                    {
                        Filename = fentaVoHealthBoxFullMessageResponseAttachment.Filename,
                        ContentBase64 = fentaVoHealthBoxFullMessageResponseAttachment.ContentBase64,
                        MimeType = fentaVoHealthBoxFullMessageResponseAttachment.MimeType,
                        Title = fentaVoHealthBoxFullMessageResponseAttachment.Title
                    };

                    // The promoted attachment is removed so its content is not present twice.
                    message.Attachments = message.Attachments.Remove(fentaVoHealthBoxFullMessageResponseAttachment);
                }
            }
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext) =>
            string.IsNullOrEmpty(aContext?.Message?.Document?.ContentBase64);
    }
}
