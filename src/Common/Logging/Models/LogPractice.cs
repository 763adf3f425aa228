/*
 * Practice details printed by the logger; PracticeLanguageId starts at -1 rather than null.
 */
using System;

namespace FentaVo.Common.Logging.Models
{
    public class LogPractice
    {
        public Guid? InstallationId { get; set; }

        public string DentAdminVersion { get; set; }

        public string PracticeName { get; set; }

        public int? PracticeLanguageId { get; set; } = -1;
    }
}
