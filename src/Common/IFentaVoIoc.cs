using System.Runtime.InteropServices;

namespace FentaVo.Common;

/// <summary>
/// COM face of FentaVoIoc: the host calls Initialize once before it creates any service.
/// </summary>
[ComVisible(true)]
[Guid("35f6f05c-7e55-4dab-91cd-c7046e5dc555")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IFentaVoIoc
{
    void Initialize(bool aIsTestEnvironment = false);
}
