namespace FentaVo.Nortenix.Services {
    /// <summary>
    /// WCF client of the maker's licence service; the endpoint comes from the host's App.config
    /// (contract "Nortenix.Services.ILicenseService").
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseServiceClient : System.ServiceModel.ClientBase<FentaVo.Nortenix.Services.ILicenseService>, FentaVo.Nortenix.Services.ILicenseService {
        
        public LicenseServiceClient() {
        }
        
        public FentaVo.Nortenix.Services.UpdatePracticeResponse UpdatePractice(FentaVo.Nortenix.Services.UpdatePracticeRequest pRequest) {
            return base.Channel.UpdatePractice(pRequest);
        }
        
        public FentaVo.Nortenix.Services.ActivateFentaVoResponse ActivateFentaVo(FentaVo.Nortenix.Services.ActivateFentaVoRequest pRequest) {
            return base.Channel.ActivateFentaVo(pRequest);
        }
        
        public FentaVo.Nortenix.Services.GetPracticeCodeResponse GetPracticeCode(FentaVo.Nortenix.Services.GetPracticeCodeRequest pRequest) {
            return base.Channel.GetPracticeCode(pRequest);
        }
    }
}
