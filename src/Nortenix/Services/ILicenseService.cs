using System.CodeDom.Compiler;
using System.ServiceModel;

namespace FentaVo.Nortenix.Services {
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="Nortenix.Services.ILicenseService")]
    public interface ILicenseService {
        
        [OperationContract(Action="http://tempuri.org/ILicenseService/UpdatePractice", ReplyAction="http://tempuri.org/ILicenseService/UpdatePracticeResponse")]
        UpdatePracticeResponse UpdatePractice(UpdatePracticeRequest pRequest);
        
        [OperationContract(Action="http://tempuri.org/ILicenseService/ActivateFentaVo", ReplyAction="http://tempuri.org/ILicenseService/ActivateFentaVoResponse")]
        ActivateFentaVoResponse ActivateFentaVo(ActivateFentaVoRequest pRequest);
        
        [OperationContract(Action="http://tempuri.org/ILicenseService/GetPracticeCode", ReplyAction="http://tempuri.org/ILicenseService/GetPracticeCodeResponse")]
        GetPracticeCodeResponse GetPracticeCode(GetPracticeCodeRequest pRequest);
    }
}
