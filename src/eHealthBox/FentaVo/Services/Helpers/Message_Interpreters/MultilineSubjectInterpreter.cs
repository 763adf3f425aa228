/*
 * Flattens a message subject onto one line by turning every line break into " | ", and runs only
 * when the subject has non-whitespace text.
 */
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class MultilineSubjectInterpreter : IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            // CRLF must be replaced before lone LF and CR, so "A\r\nB" yields "A | B" rather than
            // "A |  | B".
            aContext.Message.Subject = aContext.Message.Subject
                ?.Replace("\r\n", " | ")
                .Replace("\n", " | ")
                .Replace("\r", " | ");
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext) => !string.IsNullOrWhiteSpace(aContext.Message.Subject);
    }
}
