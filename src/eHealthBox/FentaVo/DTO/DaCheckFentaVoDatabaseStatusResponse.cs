/*
 * Result of a database status check, reachable from COM only through its interfaces because
 * ClassInterfaceType.None generates no class interface.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("34629BAB-C65E-4AE4-95B9-C490B5255730")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaCheckFentaVoDatabaseStatusResponse")]
    public class DaCheckFentaVoDatabaseStatusResponse : IDaCheckFentaVoDatabaseStatusResponse, IResponseWithExceptions
    {
        /// <summary>
        /// LicType defaults to 0, and Status and Exceptions start as new empty objects, so they are
        /// non-null unless a caller assigns null.
        /// </summary>
        public int LicType { get; set; } = 0;
        public string UserCRMLicenseNumber { get; set; }
        public DaFentaVoResponseStatus Status { get; set; } = new DaFentaVoResponseStatus();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
    }
}
