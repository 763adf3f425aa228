namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup
{
    /// <summary>
    /// Interface for the eHealth message interpreter
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEHealthMessageInterpreter<T>
    {
        /// <summary>
        /// Interprets the message that was responded by the HealthBox
        /// </summary>
        /// <param name="aContext"></param>
        void Interpret(EHealthMessageInterpretContext<T> aContext);

        /// <summary>
        /// Indicates whether or not this interpreter is eligible
        /// to interpret the response message
        /// </summary>
        /// <param name="aContext"></param>
        /// <returns></returns>
        bool HasToInterpret(EHealthMessageInterpretContext<T> aContext);
    }
}
