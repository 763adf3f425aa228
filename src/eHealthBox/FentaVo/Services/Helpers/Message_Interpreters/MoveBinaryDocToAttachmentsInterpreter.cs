/*
 * Moves the main document into the attachment list when the format inspector reports its decoded
 * content as binary, and leaves an empty document in its place. HasToInterpret decodes and
 * inspects the content and returns false when the content is blank. The send-request Interpret
 * repeats that check before moving. The response Interpret moves without checking, so it relies on
 * HasToInterpret having returned true first.
 */
using FentaVo.Common.Extensions;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.FileSignatures;
using System;
using System.IO;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class MoveBinaryDocToAttachmentsInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>,
        IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly IFileFormatInspector _fileFormatInspector;
        // ReSharper disable once NotAccessedField.Local
        private FentaVoLogger _logger;

        public MoveBinaryDocToAttachmentsInterpreter(FentaVoLogger aLogger, IFileFormatInspector aFileFormatInspector)
        {
            _logger = aLogger;
            _fileFormatInspector = aFileFormatInspector;
        }

        public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // There is no null guard here: Message, Document and its content must be present, and
            // the content must be valid base64, or this line throws.
            var bytes = Convert.FromBase64String(aContext.Message.Document.ContentBase64);

            var fileSignaturesFileFormat = _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown");

            // A null format and a non-binary format both fail the != true test, so the message is
            // left unchanged.
            if (fileSignaturesFileFormat?.IsBinary != true) return;

            // A null array is replaced with an empty one so the Add extension has an array to
            // extend.
            if (aContext.Message.Attachments == null)
                aContext.Message.Attachments = new DaFentaVoSendMessageRequestAttachment[0];

            // The result of Add is assigned back to Attachments. The new attachment takes its
            // Title from the document's filename, because the document's own title is not copied.
            aContext.Message.Attachments = aContext.Message.Attachments.Add(new DaFentaVoSendMessageRequestAttachment
            {
                Filename = aContext.Message.Document.Filename,
                Title = aContext.Message?.Document.Filename,
                ContentBase64 = aContext.Message?.Document.ContentBase64,
                MimeType = aContext.Message?.Document.MimeType
            });

            // After this, the content exists only in the new attachment; the document is a freshly
            // constructed object.
            aContext.Message.Document = new DaFentaVoSendMessageRequestDocument();
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Blank or whitespace-only content returns false before decoding, so empty strings
            // never reach Convert.
            if (string.IsNullOrWhiteSpace(aContext.Message?.Document?.ContentBase64)) return false;

            var bytes = Convert.FromBase64String(aContext.Message.Document.ContentBase64);

            // The comparison == true maps a null format and a non-binary format to false.
            return _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown")?.IsBinary == true;
        }

        /// <summary>
        /// Moves the document unconditionally, so call it only after HasToInterpret has returned
        /// true.
        /// </summary>
        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            if (aContext.Message.Attachments == null)
                aContext.Message.Attachments = new FentaVoHealthBoxFullMessageResponseAttachment[0];

            aContext.Message.Attachments = aContext.Message.Attachments.Add(new FentaVoHealthBoxFullMessageResponseAttachment
            {
                Filename = aContext.Message.Document.Filename,
                Title = aContext.Message?.Document.Filename,
                ContentBase64 = aContext.Message?.Document.ContentBase64,
                MimeType = aContext.Message?.Document.MimeType
            });

            aContext.Message.Document = new FentaVoHealthBoxFullMessageResponseDocument();
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            if (string.IsNullOrWhiteSpace(aContext.Message?.Document?.ContentBase64)) return false;

            var bytes = Convert.FromBase64String(aContext.Message.Document.ContentBase64);

            // The test matches the send-request variant, so both message types share the same
            // binary rule.
            return _fileFormatInspector.DetermineFileFormat(new MemoryStream(bytes), "file.unknown")?.IsBinary == true;
        }
    }
}
