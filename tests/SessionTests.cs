/*
 * Tests the login, mailbox selection, certificate and SAML token calls of FentaVoService, checking
 * mostly that failures come back in the response status and the log rather than being thrown. Two
 * tests swap the service's FentaVoWebClient: one client replays a cached nonce, and in the other
 * the login endpoint is pointed at a closed port through reflection. The certificate tests reuse
 * the certificate and password of the example's FentaVoCertAdd.json.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services;
using FentaVo.eHealthBox.FentaVo.Utils;
using Newtonsoft.Json.Linq;

namespace FentaVo.Tests;

[Collection("Platform")]
public class SessionTests
{
    private static DaFentaVoTokenLoginRequest LoginRequest() => new() { UserCRMLicenseNumber = "USR-77310", PracticeCRMLicenseNumber = "PRAK-20419" };

    [Fact]
    public async Task CheckFentaVoDatabaseStatus_KeepsPollingWhileTheLicenceIsRefused_AndLogsTheRefusalOnce()
    {
        // A unique licence for each run lets the log search match only this test's lines.
        var licence = "USR-" + Guid.NewGuid().ToString("N");

        // Run on a worker thread because the call keeps polling while the licence is refused; the
        // test only checks that it is still running after seven seconds.
        var polling = Task.Run(() => new FentaVoService().CheckFentaVoDatabaseStatus(new DaCheckFentaVoDatabaseStatusRequest { UserCRMLicenseNumber = licence }));

        Assert.NotSame(polling, await Task.WhenAny(polling, Task.Delay(TimeSpan.FromSeconds(7))));
        // Exactly one ERROR line names the licence, so refusals repeated during polling are not
        // logged again.
        Assert.Single(Regex.Matches(PlatformFixture.LogText(), $"ERROR FentaVoLogger .*{licence}"));
    }

    [Fact]
    public void FentaVoTokenLogin_ReturnsASessionToken()
    {
        var response = new FentaVoService().FentaVoTokenLogin(LoginRequest());

        Assert.True(response.Status.Success, response.Status.Message);
        Assert.False(string.IsNullOrEmpty(response.Token));
        Assert.Empty(response.Exceptions);
    }

    [Fact]
    public void FentaVoTokenLogin_WithAReplayedNonce_FailsInTheResponse()
    {
        var service = new FentaVoService { FentaVoWebClient = new WebClientReplayingNonce() };

        // The first login uses the nonce, and the second reuses it through the cached value and
        // must fail.
        Assert.True(service.FentaVoTokenLogin(LoginRequest()).Status.Success);
        var replayed = service.FentaVoTokenLogin(LoginRequest());

        Assert.False(replayed.Status.Success);
        Assert.Null(replayed.Token);
        // The failure text returned in the status is also written to the log.
        Assert.Contains(replayed.Status.Message, PlatformFixture.LogText());
    }

    [Fact]
    public void FentaVoTokenLogin_WithThePlatformUnreachable_ReturnsTheExceptionInTheResponse()
    {
        var webClient = new FentaVoWebClient(true);
        // The private endpoint field is set by reflection to port 1 on the local host, where
        // nothing is expected to listen.
        typeof(FentaVoWebClient).GetField("_loginWebserviceEndPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(webClient, "http://127.0.0.1:1/loginws_v1");
        // Counting before the call separates this test's entry from WebExceptions that earlier
        // tests wrote to the same log file.
        var loggedBefore = Regex.Matches(PlatformFixture.LogText(), "System.Net.WebException: ").Count;

        var response = new FentaVoService { FentaVoWebClient = webClient }.FentaVoTokenLogin(LoginRequest());

        Assert.False(response.Status.Success);
        Assert.Single(response.Exceptions);
        // Exactly one new WebException entry: the failure is logged once and also returned once in
        // Exceptions.
        Assert.Equal(loggedBefore + 1, Regex.Matches(PlatformFixture.LogText(), "System.Net.WebException: ").Count);
    }

    [Fact]
    public void FentaVoSetSupplier_SelectsTheProvidersMailbox()
    {
        var session = PlatformFixture.NewSession();

        var response = new FentaVoService().FentaVoSetSupplier(session.For(new DaFentaVoSetSupplierRequest()));

        Assert.True(response.EhealthConnectorStatus.Success, response.EhealthConnectorStatus.Message);
        Assert.Empty(response.Exceptions);
    }

    [Fact]
    public void FentaVoCertAdd_OpensTheCertificateWithItsPassword()
    {
        // Passing null selects the sample's own password.
        var response = new FentaVoService().FentaVoCertAdd(CertAddRequest(null));

        Assert.True(response.Status.Success, response.Status.Message);
        Assert.Empty(response.Exceptions);
    }

    [Fact]
    public void FentaVoCertAdd_WithAWrongPassword_FailsInTheResponse()
    {
        // A wrong password gives a failed status with a message and no recorded exception.
        var response = new FentaVoService().FentaVoCertAdd(CertAddRequest("niet-het-wachtwoord"));

        Assert.False(response.Status.Success);
        Assert.False(string.IsNullOrEmpty(response.Status.Message));
        Assert.Empty(response.Exceptions);
    }

    [Fact]
    public void FentaVoSessionTokenAdd_ReturnsTheAssertionId()
    {
        var session = PlatformFixture.NewSession();

        // The assertion's ID attribute comes back as AssertionID.
        var response = new FentaVoService().FentaVoSessionTokenAdd(new DaFentaVoSessionTokenAddRequest
        {
            ObToken = session.ObToken,
            SamlTokenXml = "<saml:Assertion xmlns:saml=\"urn:oasis:names:tc:SAML:2.0:assertion\" ID=\"_4f2a\" Version=\"2.0\"><saml:Issuer>sts</saml:Issuer></saml:Assertion>",
        });

        Assert.True(response.Status.Success, response.Status.Message);
        Assert.Equal("_4f2a", response.AssertionID);
    }

    /// <summary>
    /// The certificate and password of the example's sample request.
    /// </summary>
    private static DaFentaVoCertAddRequest CertAddRequest(string aPassword)
    {
        // Read from the repository, so these tests depend on the example request file being
        // present.
        var sample = JObject.Parse(File.ReadAllText(Path.Combine(PlatformFixture.RepositoryRoot, "example", "requests", "FentaVoCertAdd.json")));
        return new DaFentaVoCertAddRequest
        {
            ObToken = PlatformFixture.NewSession().ObToken,
            Base64String = (string)sample["Base64String"],
            Password = aPassword ?? (string)sample["Password"],
        };
    }

    private class WebClientReplayingNonce : FentaVoWebClient
    {
        /// <summary>
        /// Null until the first call; from then on every GetNonce returns that same nonce.
        /// </summary>
        private string _nonce;

        public WebClientReplayingNonce() : base(true)
        {
        }

        public override string GetNonce() => _nonce ??= base.GetNonce();
    }
}
