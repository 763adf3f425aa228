/*
 * Practice context printed by the logger; Practice is created empty, so its fields read null until
 * filled.
 */
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.Common.Logging.Models
{
    public class PracticeInfo
    {
        public string PracticeCode { get; set; }

        public ResponseCode ResponseCode { get; set; }

        public string CrmLicenseNumber { get; set; }

        public LogPractice Practice { get; set; } = new LogPractice();
    }
}
