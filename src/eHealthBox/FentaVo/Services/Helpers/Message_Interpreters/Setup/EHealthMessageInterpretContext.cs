/*
 * Carries one message through the interpreter chain, together with its logging data, an exceptions
 * array that starts empty, and a StopExecution flag that ends the chain.
 */
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup
{
    public class EHealthMessageInterpretContext<T>
    {
        public T Message { get; set; }

        public LoggerInfo LoggerInfo { get; set; }

        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];

        public bool StopExecution { get; set; }
    }
}
