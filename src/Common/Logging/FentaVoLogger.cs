/*
 * Wraps an NLog Logger so that each entry carries a block of context lines. Callers set a caller
 * method name, practice details and verstrekker details through the chainable Set methods, then
 * call a level method such as Error. That method builds the text in BuildLogMessage from the
 * stored context, any exception Data and the current stack trace, and writes it through NLog. It
 * then calls InitState, so context lasts for one entry and must be set again before the next.
 * Every setter and level method takes the same lock around the shared fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using NLog;
using FentaVo.Common.Logging.Models;

namespace FentaVo.Common.Logging
{
    public class FentaVoLogger
    {
        private readonly Logger _logger;

        private string _callerMethod;
        /// <summary>
        /// One lock guards the three context fields, so a log call reads a consistent set and
        /// clears it in the same critical section.
        /// </summary>
        private readonly object _lock = new object();

        private readonly List<VerstrekkerInfo> _verstrekkersInfo = new List<VerstrekkerInfo>();

        /// <summary>
        /// The constructor's InitState overwrites this new PracticeInfo with null. The practice
        /// lines are therefore left out until SetPractice is called.
        /// </summary>
        private PracticeInfo _practiceInfo = new PracticeInfo();

        public FentaVoLogger(Logger aLogger)
        {
            _logger = aLogger;
            InitState();
        }

        public FentaVoLogger SetCallerMethod(string aCallerMethodName)
        {
            lock (_lock)
            {
                _callerMethod = aCallerMethodName;
            }
            // Returning this lets callers chain calls, as in
            // logger.SetCallerMethod(name).SetPractice(p).Warn(text).
            return this;
        }

        public FentaVoLogger SetVerstrekkers(List<VerstrekkerInfo> aVerstrekkersInfo)
        {
            lock (_lock)
            {
                // List membership is copied, but the VerstrekkerInfo objects themselves are
                // shared. A null argument makes AddRange throw after the clear, which leaves the
                // list empty.
                _verstrekkersInfo.Clear();
                _verstrekkersInfo.AddRange(aVerstrekkersInfo);
                return this;
            }
        }

        public FentaVoLogger SetPractice(PracticeInfo aPracticeInfo)
        {
            lock (_lock)
            {
                // Only the reference is stored, so edits to the object before the next log call
                // appear in that entry. Null removes the practice lines.
                _practiceInfo = aPracticeInfo;
                return this;
            }
        }

        /// <summary>
        /// Runs in the constructor and after every write. An empty caller method still prints its
        /// label, with nothing after it.
        /// </summary>
        private void InitState()
        {
            _callerMethod = "";
            _practiceInfo = null;
            _verstrekkersInfo.Clear();
        }

        /// <summary>
        /// Layout: the message, then a tabbed bullet with the caller method, then two practice
        /// lines when a practice is set. Each verstrekker adds two lines, plus a doubly indented
        /// line for each duplicate INSS entry. An optional [DATA] section and a [STACKTRACE]
        /// section come last. The context fields are read without locking, so this relies on the
        /// level methods' lock.
        /// </summary>
        private string BuildLogMessage(string aMessage, IDictionary aData = null)
        {
            try
            {
                var tabAndBullet = $"{'\t'}{'•'}";
                var twoTabAndBullet = $"{'\t'}{'\t'}{'•'}";

                var sb = new StringBuilder();
                sb.Append(aMessage)
                    .AppendLine()
                    .AppendFormat("{0} CallerMethod: {1} ", tabAndBullet, _callerMethod)
                    .AppendLine();

                if (_practiceInfo != null)
                {
                    sb.AppendFormat("{0} ResponseCode = {1}", tabAndBullet, _practiceInfo?.ResponseCode)
                        .AppendLine()
                        .AppendFormat("{0} Praktijk: {1} | PracticeCode: {4} | InstallId: {2} | CRMLicense: {3}",
                            tabAndBullet,
                            _practiceInfo?.Practice?.PracticeName,
                            _practiceInfo?.Practice?.InstallationId,
                            _practiceInfo?.CrmLicenseNumber,
                            _practiceInfo?.PracticeCode
                        )
                        .AppendLine();
                }

                foreach (var verstrekkerInfo in _verstrekkersInfo)
                {
                    sb.AppendFormat("{0} LicenseResponseCode = {1}", tabAndBullet, verstrekkerInfo.LicenseResponseCode)
                        .AppendLine()
                        .AppendFormat("{0} Verstrekker | ID: {1} | {2} {3} ({4}) | INSS: {5} | RIZIVNR: {6}",
                            tabAndBullet,
                            verstrekkerInfo.CurrentLogVerstrekker?.Id,
                            verstrekkerInfo.CurrentLogVerstrekker?.FirstName,
                            verstrekkerInfo.CurrentLogVerstrekker?.LastName,
                            verstrekkerInfo.CurrentLogVerstrekker?.Abbreviation,
                            verstrekkerInfo.CurrentLogVerstrekker?.Inss,
                            verstrekkerInfo.CurrentLogVerstrekker?.RizivNr)
                        .AppendLine();

                    // Null entries in this list print empty fields through the ?. operators
                    // instead of failing.
                    foreach (var verstrekker in verstrekkerInfo.VerstrekkersWithTheSameInss)
                    {
                        sb.AppendFormat(
                            "{0} [!] DUPLICATE INSS | Verstrekker ID: {1} | {2} {3} ({4}) | INSS: {5} | RIZIVNR: {6}",
                            twoTabAndBullet,
                            verstrekker?.Id,
                            verstrekker?.FirstName,
                            verstrekker?.LastName,
                            verstrekker?.Abbreviation,
                            verstrekker?.Inss,
                            verstrekker?.RizivNr)
                            .AppendLine();
                    }
                }

                if (aData != null)
                {
                    sb.Append("[DATA]")
                        .AppendLine();

                    // Each pair is written with its ToString text; for example, key Code with
                    // value 42 ends the line in "Code: 42".
                    foreach (var key in aData.Keys)
                    {
                        sb.Append(
                                $"{tabAndBullet} {key}: {aData[key]}")
                            .AppendLine();
                    }
                }

                sb.Append("[STACKTRACE]")
                    .AppendLine();
                // The stack is captured here, so its first frames are BuildLogMessage and the
                // level method, above the caller's own frames.
                sb.Append(new StackTrace())
                    .AppendLine();

                return sb.ToString();
            }
            catch
            {
                // Any exception while building ends up here, for example from a null
                // VerstrekkersWithTheSameInss list. This fixed text is logged instead, and
                // InitState still runs afterwards.
                return "*** Error(s) occurred while building log message! ***";
            }
        }

        /// <summary>
        /// Every level method follows the same steps inside the lock: build the text from the
        /// current context, write it at its NLog level, then reset the context. Holding the lock
        /// across all three steps keeps other threads' setters out until the entry is done.
        /// </summary>
        public void Info(string aMessage)
        {
            lock (_lock)
            {
                _logger.Info(BuildLogMessage(aMessage));
                InitState();
            }
        }

        /// <summary>
        /// A null exception gives null Data, so the [DATA] section is omitted.
        /// </summary>
        public void Info(string aMessage, System.Exception aException)
        {
            lock (_lock)
            {
                // The exception goes to NLog as the entry's exception; the message text already
                // carries its Data entries.
                _logger.Info(aException, BuildLogMessage(aMessage, aException?.Data));
                InitState();
            }
        }

        public void Debug(string aMessage)
        {
            lock (_lock)
            {
                _logger.Debug(BuildLogMessage(aMessage));
                InitState();
            }
        }

        public void Debug(string aMessage, System.Exception aException)
        {
            lock (_lock)
            {
                _logger.Debug(aException, BuildLogMessage(aMessage, aException?.Data));
                InitState();
            }
        }

        public void Warn(string aMessage)
        {
            lock (_lock)
            {
                _logger.Warn(BuildLogMessage(aMessage));
                InitState();
            }
        }

        public void Warn(string aMessage, System.Exception aException)
        {
            lock (_lock)
            {
                _logger.Warn(aException, BuildLogMessage(aMessage, aException?.Data));
                InitState();
            }
        }

        public void Error(string aMessage)
        {
            lock (_lock)
            {
                _logger.Error(BuildLogMessage(aMessage));
                InitState();
            }
        }

        public void Error(string aMessage, System.Exception aException)
        {
            lock (_lock)
            {
                _logger.Error(aException, BuildLogMessage(aMessage, aException?.Data));
                InitState();
            }
        }

        public void Fatal(string aMessage)
        {
            lock (_lock)
            {
                _logger.Fatal(BuildLogMessage(aMessage));
                InitState();
            }
        }

        public void Fatal(string aMessage, System.Exception aException)
        {
            lock (_lock)
            {
                _logger.Fatal(aException, BuildLogMessage(aMessage, aException?.Data));
                InitState();
            }
        }
    }
}
