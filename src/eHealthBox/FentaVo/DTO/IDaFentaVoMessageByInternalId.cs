/*
 * Each entry carries the full call context: InternalId as int, environment, delete strategy,
 * token, assertion, folder, verstrekker and license numbers. Entries in one batch can therefore
 * use different settings. It has no HasMultipleQualities member and does not extend
 * ILoggerInfoRequest.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    /// <summary>
    /// A single fetch request, built into the array of IDaFentaVoGetMessagesByInternalIdRequest.
    /// </summary>
    [Guid("F77D2AF6-826D-4743-A09D-486A8DD7391A")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoMessageByInternalId 
    {
        int InternalId { get; set; }

        string EHealthEnvironment { get; set; }

        int MessageDeleteStrategy { get; set; }

        string ObToken { get; set; }

        string AssertionID { get; set; }

        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }

        string Folder { get; set; }
    }
}
