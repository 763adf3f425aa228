// Stand-in for the FentaVo platform and the maker's licence service: one process on
// http://127.0.0.1:5090 that keeps everything in memory and answers from the requests it gets.
using FentaVo.Nortenix.Services;
using FentaVoPlatform;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(aOptions => aOptions.SerializerOptions.PropertyNamingPolicy = null);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<ILicenseService, LicenseServiceStandIn>();
builder.Services.AddSingleton(new Platform(Path.Combine(AppContext.BaseDirectory, "dev-signing-key.b64")));

var app = builder.Build();
var platform = app.Services.GetRequiredService<Platform>();

((IApplicationBuilder)app).UseSoapEndpoint<ILicenseService>("/LicenseService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);

app.MapGet("/loginws_v1/Token/Nonce", () => new { Nonce = platform.NewNonce() });
app.MapPost("/loginws_v1/License/Status", (LicenseStatusRequest aRequest) => platform.LicenseStatus(aRequest));
app.MapPost("/loginws_v1/Token/Login", (LoginRequest aRequest) => platform.Login(aRequest));

app.MapPost("/ehealth_v2/Session/Supplier/Set", (SetSupplierRequest aRequest) => platform.SetSupplier(aRequest));
app.MapPost("/ehealth_v2/Session/Cert/Add", (CertAddRequest aRequest) => platform.CertAdd(aRequest));
app.MapPost("/ehealth_v2/Session/Token/Add", (TokenAddRequest aRequest) => platform.TokenAdd(aRequest));
app.MapPost("/ehealth_v2/EhealthBox/Send", (SendRequest aRequest) => platform.Send(aRequest));
app.MapGet("/ehealth_v2/EhealthBox/MessageList", (string ObToken, string Folder, int LatestInternalId, int NumberOfMessages) =>
    platform.MessageList(ObToken, Folder, LatestInternalId, NumberOfMessages));
app.MapGet("/ehealth_v2/EhealthBox/FullMessage", (string ObToken, string Folder, string InternalId) => platform.FullMessage(ObToken, Folder, InternalId));
app.MapPost("/ehealth_v2/EhealthBox/ReadStatus", (ReadStatusRequest aRequest) => platform.ReadStatus(aRequest));
app.MapPost("/ehealth_v2/EhealthBox/Delete", (DeleteRequest aRequest) => platform.Delete(aRequest));

app.MapPost("/v1-WebAPI/Database/DoesExist", (DatabaseRequest aRequest) => platform.DatabaseExists(aRequest));
app.MapPost("/v1-WebAPI/Database/CleanBeforeNewActivation", (DatabaseRequest aRequest) => platform.CleanDatabase(aRequest));

app.Run(args.FirstOrDefault(aArg => aArg.StartsWith("http")) ?? "http://127.0.0.1:5090");
