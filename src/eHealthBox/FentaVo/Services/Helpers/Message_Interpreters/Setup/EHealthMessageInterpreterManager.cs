/*
 * Holds interpreters for any message type in one list. For a given context it runs, in the order
 * they were added, those implementing the interpreter interface for that message type.
 */
using System.Collections.Generic;
using System.Linq;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup
{
    public class EHealthMessageInterpreterManager : IEHealthMessageInterpreterManager
    {
        private readonly List<object> _messageInterpreters = new List<object>();

        public void Interpret<T>(EHealthMessageInterpretContext<T> aContext)
        {
            // ToList takes a snapshot, so adding or removing interpreters during a run takes
            // effect only on the next run.
            foreach (var interpreter in _messageInterpreters.OfType<IEHealthMessageInterpreter<T>>().ToList())
            {
                if (!interpreter.HasToInterpret(aContext))
                {
                    continue;
                }

                interpreter.Interpret(aContext);
                // StopExecution is checked only after an interpreter has actually run, and once it
                // is set the remaining interpreters are skipped.
                if (aContext.StopExecution)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Add and Remove return the manager so that calls can be chained. Remove drops only the
        /// first equal entry.
        /// </summary>
        public IEHealthMessageInterpreterManager Add<T>(T aInterpreter)
        {
            _messageInterpreters.Add(aInterpreter);
            return this;
        }

        public IEHealthMessageInterpreterManager Remove<T>(T aInterpreter)
        {
            _messageInterpreters.Remove(aInterpreter);
            return this;
        }
    }
}
