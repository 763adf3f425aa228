/*
 * Holds one set of logging context: a caller method, a practice, a verstrekker list and status
 * exceptions. Both lists are get-only and created with the object, so they are never null.
 */
using System.Collections.Generic;
using FentaVo.eHealthBox.FentaVo.Exceptions;

namespace FentaVo.Common.Logging.Models
{
    public class LoggerInfo
    {
        public string Callermethod { get; set; }

        public PracticeInfo PracticeInfo { get; set; }

        public List<VerstrekkerInfo> VerstrekkerInfosList { get; } = new List<VerstrekkerInfo>();

        public List<InvalidResponseException> StatusExceptions { get; } = new List<InvalidResponseException>();
    }
}
