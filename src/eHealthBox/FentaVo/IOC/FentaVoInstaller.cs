/*
 * Registers the eHealthBox services in a Castle Windsor container and then finishes startup.
 * Install must run first: it registers one shared JSON settings object, a logger, the web client,
 * the service, the constants and each message interpreter. PrepareAtStartup then makes those JSON
 * settings the global default for Newtonsoft.Json and hands the interpreters to the interpreter
 * manager in a fixed order. The test-environment flag given to the constructor reaches only the
 * web client and Constants.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;
using FentaVo.Common;
using FentaVo.Common.Logging;
using FentaVo.eHealthBox.FentaVo.Mappers.JsonConverter;
using FentaVo.eHealthBox.FentaVo.Services;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.eHealthBox.FentaVo.Utils;

namespace FentaVo.eHealthBox.FentaVo.IOC
{
    public class FentaVoInstaller
    {

        private readonly bool _isTestEnvironment;

        public FentaVoInstaller(bool aIsTestEnvironment)
        {
            _isTestEnvironment = aIsTestEnvironment;
        }
        public void Install(IWindsorContainer aContainer, IConfigurationStore aStore)
        {
            // Output is indented and null properties are dropped, so a consumer of this JSON sees
            // missing keys instead of nulls. On deserialization such members keep their
            // initializer defaults; Folder, for example, stays the inbox.
            var jsonSerializerSettings = new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                Formatting = Newtonsoft.Json.Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = new ReflectionContractResolver(),
            };
            // Added after the initializer so that it joins the converter list every
            // default-settings serialization uses.
            jsonSerializerSettings.Converters.Add(new NullableDateTimeConverter());
            aContainer.Register(
                Component
                    .For<Newtonsoft.Json.JsonSerializerSettings>()
                    .Instance(jsonSerializerSettings)
                    .LifestyleSingleton()
            );

            // Registered as an instance, so every resolve of FentaVoLogger returns this one logger
            // named "FentaVoLogger".
            aContainer.Register(
                Component
                    .For<FentaVoLogger>()
                    .Instance(new FentaVoLogger(LogManager.GetLogger("FentaVoLogger")))
            );
          

            // The client and Constants are built here, straight away, with the test flag. The
            // service is left to the container, which supplies its dependencies from these
            // registrations when it is first resolved.
            aContainer.Register(Component.For<IFentaVoWebClient>().Instance(new FentaVoWebClient(_isTestEnvironment)).LifestyleSingleton());
            aContainer.Register(Component.For<IFentaVoService>().ImplementedBy<FentaVoService>().LifestyleSingleton());
            aContainer.Register(Component.For<Constants>().Instance(new Constants(_isTestEnvironment)).LifestyleSingleton());


            aContainer.Register(Component.For<IEHealthMessageInterpreterManager>().ImplementedBy<EHealthMessageInterpreterManager>().LifestyleSingleton());
            // Each interpreter is registered by its concrete type so PrepareAtStartup can resolve
            // it by class. Because each is a singleton, the instance added to the manager is the
            // same one any other resolve returns.
            aContainer.Register(Component.For<ValvivexMetadataInterpreter>().ImplementedBy<ValvivexMetadataInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<ContentInterpreter>().ImplementedBy<ContentInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<ReplaceBodyWithAttachmentInterpreter>().ImplementedBy<ReplaceBodyWithAttachmentInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<ReplaceEmptyFilenamesInterpreter>().ImplementedBy<ReplaceEmptyFilenamesInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<MoveBinaryDocToAttachmentsInterpreter>().ImplementedBy<MoveBinaryDocToAttachmentsInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<RepFilesInterpreter>().ImplementedBy<RepFilesInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<HtmlPlainTextInterpreter>().ImplementedBy<HtmlPlainTextInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<MultilineSubjectInterpreter>().ImplementedBy<MultilineSubjectInterpreter>().LifestyleSingleton());
            aContainer.Register(Component.For<ValvivexBase64Interpreter>().ImplementedBy<ValvivexBase64Interpreter>().LifestyleSingleton());
        }

        public void PrepareAtStartup(IWindsorContainer aWindsorContainer)
        {
            // Assigns the Resolve method group, so each JsonConvert call without explicit settings
            // asks the container and gets the same singleton. Changing that object therefore
            // changes serialization everywhere.
            JsonConvert.DefaultSettings = aWindsorContainer.Resolve<JsonSerializerSettings>;

            var eHealthMessageInterpreterManager = aWindsorContainer.Resolve<IEHealthMessageInterpreterManager>();
            // Interpreters are added in this order, which differs from the registration order:
            // MoveBinaryDocToAttachmentsInterpreter comes before ReplaceEmptyFilenamesInterpreter
            // here.
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<ValvivexMetadataInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<ContentInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<ReplaceBodyWithAttachmentInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<MoveBinaryDocToAttachmentsInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<ReplaceEmptyFilenamesInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<RepFilesInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<HtmlPlainTextInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<MultilineSubjectInterpreter>());
            eHealthMessageInterpreterManager.Add(aWindsorContainer.Resolve<ValvivexBase64Interpreter>());
        }
    }
}
