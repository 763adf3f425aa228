/*
 * Checks that the licence calls of LicenseService report a refusal through response codes rather
 * than exceptions, against the platform process that the shared Platform collection starts. Each
 * test builds one request, calls a new service once, and reads the response code, the codes for
 * each licence and, where asserted, the log text.
 */
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Enums;
using FentaVo.eHealthBox.FentaVo.Services;

namespace FentaVo.Tests;

/// <summary>
/// Joining the Platform collection makes these tests share one PlatformFixture, so the platform
/// answers and the library is initialised before any of them runs.
/// </summary>
[Collection("Platform")]
public class LicenseServiceTests
{
    [Fact]
    public void ActivateFentaVo_IsRefusedByTheLicenceService()
    {
        var response = new LicenseService().ActivateFentaVo(new DaActivateFentaVoRequest { PracticeCRMLicenseNumber = "PRAK-20419", UserCRMLicenseNumber = "USR-77310" });

        Assert.Empty(response.Exceptions);
        // ActivateFentaVo gives its response code as an int, hence the cast, while UpdatePractice
        // below gives the enum itself.
        Assert.Equal((int)ResponseCode.USER_LICENSE_NOT_FOUND, response.ResponseCode);
        Assert.Contains("ResponseCode: USER_LICENSE_NOT_FOUND", PlatformFixture.LogText());
    }

    [Fact]
    public void UpdatePractice_IsRefusedForThePracticeAndEveryLicence()
    {
        var request = new DaUpdatePracticeRequest
        {
            Practice = new Practice { InstallationId = Guid.NewGuid(), PracticeName = "Praktijk Peeters", CrmLicenseNumber = "PRAK-20419", Language = 1 },
            Licenses =
            [
                new LicenseRequest { Insz = "90030154321", Naam = "Maes", Voornaam = "Tom", Language = 2, CrmLicenseNumber = "USR-2" },
                new LicenseRequest { Insz = "85071512345", Naam = "Peeters", Voornaam = "An", Language = 1, CrmLicenseNumber = "USR-1" },
            ],
            Verstrekkers = [new LogVerstrekker { Id = 1, Inss = "85071512345", Abbreviation = "AP" }],
        };

        var response = new LicenseService().UpdatePractice(request);

        Assert.Empty(response.Exceptions);
        Assert.Equal(ResponseCode.USER_LICENSE_NOT_FOUND, response.ResponseCode);
        // USR-2 is sent before USR-1 and comes back first, so the response keeps the request's
        // order rather than sorting the licences.
        Assert.Equal(new[] { "90030154321", "85071512345" }, response.Licenses.Select(aLicense => aLicense.Insz));
        Assert.All(response.Licenses, aLicense => Assert.Equal(LicenseResponseCode.LICENSE_NOT_FOUND, aLicense.LicenseResponseCode));
        Assert.Contains("ResponseCode: LICENSE_NOT_FOUND", PlatformFixture.LogText());
    }

    [Fact]
    public void UpdatePractice_WithoutPracticeDetails_IsRefusedForTheMissingPractice()
    {
        // A null Practice is reported through the response code, with no exception recorded in the
        // response.
        var response = new LicenseService().UpdatePractice(new DaUpdatePracticeRequest { Practice = null });

        Assert.Empty(response.Exceptions);
        Assert.Equal(ResponseCode.PRACTICE_CRM_LICENSE_NUMBER_IS_EMPTY, response.ResponseCode);
    }
}
