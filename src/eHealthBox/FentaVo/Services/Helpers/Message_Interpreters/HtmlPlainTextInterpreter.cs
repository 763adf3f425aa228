/*
 * Fills in a plain-text form of HTML content on an incoming full message, for its document and for
 * each attachment. Each part with non-empty base64 content is decoded to bytes and handed to the
 * file format inspector under the fixed name file.unknown. Only when the inspector reports Html is
 * the part's original base64 string passed to the HTML text extractor, and the result is stored in
 * ContentPlainTextBase64. Errors are caught per part, so a failing document does not stop the
 * attachments and one failing attachment does not stop the rest. HasToInterpret always returns
 * true, so this runs for every message.
 */
using System;
using System.IO;
using FentaVo.Common.Logging;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.FileSignatures;
using FentaVo.FileSignatures.Formats;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class HtmlPlainTextInterpreter : IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly IFileFormatInspector _fileFormatInspector;
        private readonly HtmlTextExtractor _htmlTextExtractor;
        private readonly FentaVoLogger _logger;

        public HtmlPlainTextInterpreter(FentaVoLogger aLogger, IFileFormatInspector aFileFormatInspector, HtmlTextExtractor aHtmlTextExtractor)
        {
            _logger = aLogger;
            _fileFormatInspector = aFileFormatInspector;
            _htmlTextExtractor = aHtmlTextExtractor;
        }

        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            // A null message or document, or empty content, skips the document part; attachments
            // are still handled below.
            if (!string.IsNullOrEmpty(aContext.Message?.Document?.ContentBase64))
            {
                try
                {
                    if (aContext.Message?.Document != null)
                    {
                        // Convert.FromBase64String throws FormatException on invalid base64, which
                        // the catch below logs, leaving ContentPlainTextBase64 as it was.
                        var lBytes = Convert.FromBase64String(aContext.Message.Document.ContentBase64);
                        // Only an Html result leads to extraction; any other detected format
                        // leaves the part untouched.
                        if (_fileFormatInspector.DetermineFileFormat(new MemoryStream(lBytes), "file.unknown") is Html)
                        {
                            aContext.Message.Document.ContentPlainTextBase64 = _htmlTextExtractor.Extract(aContext.Message.Document.ContentBase64);
                        }
                    }
                }
                catch (Exception lEx)
                {
                    _logger.Error(lEx.Message, lEx);
                }
            }

            if (aContext.Message?.Attachments != null)
            {
                foreach (var lAttachment in aContext.Message?.Attachments)
                {
                    try
                    {
                        // Attachments without content are skipped without any log entry.
                        if (string.IsNullOrEmpty(lAttachment.ContentBase64))
                        {
                            continue;
                        }

                        var lBytes = Convert.FromBase64String(lAttachment.ContentBase64);
                        if (_fileFormatInspector.DetermineFileFormat(new MemoryStream(lBytes), "file.unknown") is Html)
                        {
                            lAttachment.ContentPlainTextBase64 = _htmlTextExtractor.Extract(lAttachment.ContentBase64);
                        }
                    }
                    catch (Exception lEx)
                    {
                        // The catch sits inside the loop, so the next attachment is still tried
                        // after a failure.
                        _logger.Error(lEx.Message, lEx);
                    }
                }
            }
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext) => true;
    }
}
