/*
 * One verstrekker's log context. The duplicate-INSS list starts empty but is settable, and setting
 * it to null makes FentaVoLogger fall back to its error text.
 */
using System.Collections.Generic;
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.Common.Logging.Models
{
    public class VerstrekkerInfo
    {
        public LicenseResponseCode LicenseResponseCode { get; set; }

        public string CrmLicenseNumber { get; set; }

        public ILogVerstrekker CurrentLogVerstrekker { get; set; }

        public List<LogVerstrekker> VerstrekkersWithTheSameInss { get; set; } = new List<LogVerstrekker>();
    }
}
