/*
 * Supplier settings request that keeps the delete strategy as an EHealthMessageDeleteStrategy
 * while exposing it to COM callers as an int.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("3C73C301-0529-4A89-8E53-3EDD10D12F72")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoSetSupplierRequest")]
    public class DaFentaVoSetSupplierRequest : IDaFentaVoSetSupplierRequest, ILoggerInfoRequest
    {
        /// <summary>
        /// Starts at the enum value 0, so MessageDeleteStrategy reads 0 until set.
        /// </summary>
        private EHealthMessageDeleteStrategy _messageDeleteStrategy;

        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string EHealthEnvironment { get; set; }

        public int MessageDeleteStrategy
        {
            get { return (int)_messageDeleteStrategy; }
            // Plain casts both ways with no range check: setting 1 stores
            // (EHealthMessageDeleteStrategy)1 and get returns 1, and an int with no named member
            // is stored and returned unchanged.
            set { _messageDeleteStrategy = (EHealthMessageDeleteStrategy)value; }
        }

        public string ObToken { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
    }
}
