/*
 * COM-visible response for a database status check. It returns an int license type, the user's CRM
 * license number, a status object and any EhBoxException entries.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region PUBLIC PROPERTIES


    [Guid("224C1A42-D3E9-4E35-898F-B706699FD0DA")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaCheckFentaVoDatabaseStatusResponse
    {
        int LicType { get; set; }

        string UserCRMLicenseNumber { get; set; }

        DaFentaVoResponseStatus Status { get; set; }

        EhBoxException[] Exceptions { get; set; }
    }
    #endregion
}
