using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using FentaVo.Common.IOC;
using System.Runtime.InteropServices;

namespace FentaVo.Common;

/// <summary>
/// De FentaVoIoc klasse is bedoeld als entrypoint voor de achterliggende IOC die gebruik maakt van Castle Windsor. Deze klasse heeft als doel om in de hoofd entrypoints van de codebase gebruikt te worden om setup en initialisatie van de differente clases te voorzien. 
/// Door het gebruik van deze klasse is er een isolatie tussen de principale codebase en de infrastructure die gebruikt wordt om de DI in plaats te zetten en zo de manager klasses er van weg te houden.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("0e072345-3982-4adc-8df5-1dc8860346c8")]
[ProgId("be.dentadmin.ehealth.library")]
public class FentaVoIoc : IFentaVoIoc
{
    /// <summary>
    /// Static and shared by every instance, so calling Initialize twice registers components in the
    /// same container again, which Windsor rejects.
    /// </summary>
    public static IWindsorContainer WindsorContainer { get; set; } = new WindsorContainer();
    public static IConfigurationStore ConfigurationStore { get; set; } = new DefaultConfigurationStore();

    public static string NlogFolder { get; set; }

    /// <summary>
    /// Install must run before PrepareAtStartup, because startup preparation resolves components
    /// that Install registered.
    /// </summary>
    public void Initialize(bool aIsTestEnvironment = false)
    {
        var compositionRoot = new CompositionRoot(aIsTestEnvironment);
        compositionRoot.Install(WindsorContainer, ConfigurationStore);
        compositionRoot.PrepareAtStartup(WindsorContainer);
    }
}
