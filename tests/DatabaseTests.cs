/*
 * Checks the service's database activation calls end to end against the platform. A session from
 * PlatformFixture makes its supplier's INSZ known, and the check and clean calls must then report
 * 1000 for a known INSZ and 2006 for an unknown one. A third test swaps in a client subclass that
 * spoils the signature, and expects refusal code 2003 both in the response and in the log.
 */
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services;
using FentaVo.eHealthBox.FentaVo.Utils;

namespace FentaVo.Tests;

/// <summary>
/// Shares the xUnit "Platform" collection with InterpreterTests, so tests in both classes run one
/// after another, not in parallel.
/// </summary>
[Collection("Platform")]
public class DatabaseTests
{
    [Fact]
    public void CheckActivationByInss_Gives1000ForAnActivatedInsz_And2006ForAnother()
    {
        var session = PlatformFixture.NewSession();
        var service = new FentaVoService();

        var activated = service.CheckActivationByInss(new DaCheckFentaVoActivationByInssRequest { Insz = session.Verstrekker.Inss });
        var unknown = service.CheckActivationByInss(new DaCheckFentaVoActivationByInssRequest { Insz = "99999999999" });

        Assert.Equal((1000, 2006), (activated.Code, unknown.Code));
        // Both responses must also carry no exceptions, so a matching code that came with errors
        // still fails.
        Assert.Empty(activated.Exceptions.Concat(unknown.Exceptions));
    }

    [Fact]
    public void FentaVoCleanBeforeNewActivation_RemovesTheDatabase()
    {
        var insz = PlatformFixture.NewSession().Verstrekker.Inss;
        var service = new FentaVoService();

        var cleaned = service.FentaVoCleanBeforeNewActivation(new DaCleanBeforeNewActivationRequest { Insz = insz });

        Assert.Equal(1000, cleaned.Code);
        // After one clean the INSZ is unknown, and a second clean of the same INSZ gives 2006, so
        // removal is reported only once.
        Assert.Equal(2006, service.CheckActivationByInss(new DaCheckFentaVoActivationByInssRequest { Insz = insz }).Code);
        Assert.Equal(2006, service.FentaVoCleanBeforeNewActivation(new DaCleanBeforeNewActivationRequest { Insz = insz }).Code);
    }

    [Fact]
    public void CheckActivationByInss_WithABadSignature_IsRefused_AndTheCodeIsLogged()
    {
        var service = new FentaVoService { FentaVoWebClient = new WebClientBreakingSignatures() };

        var response = service.CheckActivationByInss(new DaCheckFentaVoActivationByInssRequest { Insz = "85071512345" });

        Assert.Equal(2003, response.Code);
        // The refusal code must also reach the log text that PlatformFixture.LogText returns.
        Assert.Contains("Code: 2003", PlatformFixture.LogText());
    }

    private class WebClientBreakingSignatures : FentaVoWebClient
    {
        public WebClientBreakingSignatures() : base(true)
        {
        }

        /// <summary>
        /// The Signature is overwritten before the base call, so the request goes out with a
        /// signature that was not made for its data, while its other fields stay as the service
        /// built them.
        /// </summary>
        public override void CheckActivationByInss(object aRequest, DaCheckFentaVoActivationByInssResponse aResponse)
        {
            ((DaCheckFentaVoActivationByInssRequest)aRequest).Signature = Convert.ToBase64String(new byte[256]);
            base.CheckActivationByInss(aRequest, aResponse);
        }
    }
}
