namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup
{
    /// <summary>
    /// Interface for eHealth message interpreter manager
    /// </summary>
    public interface IEHealthMessageInterpreterManager
    {
        /// <summary>
        /// Interpret the eHealth message that is responded
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aContext"></param>
        void Interpret<T>(EHealthMessageInterpretContext<T> aContext);

        /// <summary>
        /// Add an eHealth message interpreter to the internal collection
        /// </summary>
        /// <param name="aInterpreter"></param>
        /// <returns></returns>
        IEHealthMessageInterpreterManager Add<T>(T aInterpreter);

        /// <summary>
        /// Remove an eHealth message interpreter from the internal collection
        /// </summary>
        /// <param name="aInterpreter"></param>
        /// <returns></returns>
        IEHealthMessageInterpreterManager Remove<T>(T aInterpreter);
    }
}
