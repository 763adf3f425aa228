/*
 * Normalises the document content of a full eHealthBox message response to UTF-8. Interpret checks
 * ContentBase64 and ContentPlainTextBase64 independently and, for each non-empty one, decodes the
 * bytes. If they are not valid UTF-8 it reads them as Windows-1252 and stores a UTF-8 Base64
 * string in their place. HasToInterpret always returns true, and any failure is logged and leaves
 * the value unchanged.
 */
using System;
using System.Linq;
using System.Text;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class ValvivexBase64Interpreter : IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly FentaVoLogger _logger;

        public ValvivexBase64Interpreter(FentaVoLogger aLogger)
        {
            _logger = aLogger;
        }
        
        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            if (!string.IsNullOrEmpty(aContext.Message?.Document?.ContentBase64))
            {
                aContext.Message.Document.ContentBase64 =
                    ConvertToBase64WithCodePageUtf8(aContext.Message.Document.ContentBase64);
            }

            if (!string.IsNullOrEmpty(aContext.Message?.Document?.ContentPlainTextBase64))
            {
                aContext.Message.Document.ContentPlainTextBase64 =
                    ConvertToBase64WithCodePageUtf8(aContext.Message.Document.ContentPlainTextBase64);
            }
        }

        private string ConvertToBase64WithCodePageUtf8(string aValue)
        {
            try
            {
                var lDecodedValue = Convert.FromBase64String(aValue);

                var lUTF8Val = Encoding.UTF8.GetString(lDecodedValue);
                // Round-trip test: invalid UTF-8 bytes decode to U+FFFD, which re-encodes to
                // different bytes, so the comparison fails, e.g. a lone 0xE9 ('é' in 1252) turns
                // into EF BF BD.
                var lIsUTF8 = Encoding.UTF8.GetBytes(lUTF8Val).SequenceEqual(lDecodedValue);

                return lIsUTF8
                    ? aValue
                    : Convert.ToBase64String(Encoding.Convert(Encoding.GetEncoding(1252), Encoding.UTF8,
                        lDecodedValue));
            }
            catch (Exception e)
            {
                // Every exception, including invalid Base64, is swallowed after logging and the
                // input is returned as it came.
                _logger.Error(e.Message, e);
            }

            return aValue;
        }

        /// <summary>
        /// Always true, so Interpret runs for every context; Interpret itself tolerates a null
        /// message or document.
        /// </summary>
        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            return true;
        }
    }
}
