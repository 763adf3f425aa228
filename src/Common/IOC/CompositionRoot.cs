/*
 * A Windsor installer used by FentaVoIoc.Initialize, which calls Install and then PrepareAtStartup
 * on the same container. Install first points NLog at an Nlog.config file. It then registers three
 * transient shared components and hands the rest to FentaVoInstaller. Both methods pass the same
 * test-environment flag to FentaVoInstaller.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using NLog;
using NLog.Config;
using FentaVo.Common.Logging;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.IOC;
using FentaVo.FileSignatures;
using FentaVo.eHealthBox.FentaVo.Services.Helpers;

namespace FentaVo.Common.IOC;

public class CompositionRoot : IWindsorInstaller
{
    private readonly bool _isTestEnvironment;

    public CompositionRoot(bool aIsTestEnvironment)
    {
        _isTestEnvironment = aIsTestEnvironment;
    }

    public void Install(IWindsorContainer aContainer, IConfigurationStore aStore)
    {

        // If FentaVoIoc.NlogFolder is null or empty, the directory of the assembly holding
        // FentaVoLogger is used. Either way, the file must be named Nlog.config.
        LogManager.Configuration =
            new XmlLoggingConfiguration(
                Path.Combine(string.IsNullOrEmpty(FentaVoIoc.NlogFolder)
                    ? Path.GetDirectoryName(typeof(FentaVoLogger).Assembly.Location)
                    : FentaVoIoc.NlogFolder, "Nlog.config"));


        // Transient means Windsor builds a new instance on every resolve.
        aContainer.Register(
            Component.For<IFileFormatInspector>()
                .ImplementedBy<FileFormatInspector>()
                .LifestyleTransient());

        aContainer.Register(
            Component.For<LoggerInfo>()
                .ImplementedBy<LoggerInfo>()
                .LifestyleTransient());
        aContainer.Register(
            Component.For<HtmlTextExtractor>()
                .ImplementedBy<HtmlTextExtractor>()
                .LifestyleTransient());

        // The shared registrations must run before FentaVoInstaller, because its components may
        // depend on them.
        new FentaVoInstaller(_isTestEnvironment).Install(aContainer, aStore);
    }

    /// <summary>
    /// Builds a new FentaVoInstaller rather than reusing the one from Install, and passes it the
    /// same flag.
    /// </summary>
    public void PrepareAtStartup(IWindsorContainer aWindsorContainer)
    {
        new FentaVoInstaller(_isTestEnvironment).PrepareAtStartup(aWindsorContainer);
    }
}
