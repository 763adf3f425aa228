using FentaVo.Common;
using FentaVo.eHealthBox.FentaVo.Services;
using Newtonsoft.Json;

namespace FentaVoExample;

/// <summary>
/// Does what the desktop program does through COM: initialise the library once, create the
/// service and call one of its methods with a request read from a JSON file.
/// Usage: FentaVoExample.exe &lt;Job&gt; &lt;request.json&gt;, where Job names a method of
/// FentaVoService or LicenseService.
/// </summary>
public static class Program
{
    public static int Main(string[] aArgs)
    {
        if (aArgs.Length != 2)
        {
            Console.Error.WriteLine("Usage: FentaVoExample.exe <Job> <request.json>");
            return 2;
        }

        new FentaVoIoc().Initialize(true);

        var fentaVoMethod = typeof(FentaVoService).GetMethod(aArgs[0]);
        var method = fentaVoMethod ?? typeof(LicenseService).GetMethod(aArgs[0]);
        if (method == null)
        {
            Console.Error.WriteLine("Unknown job: " + aArgs[0]);
            return 2;
        }

        // LicenseService takes its requests as COM interfaces; the JSON is read into the class
        // that implements the interface.
        var requestType = method.GetParameters()[0].ParameterType;
        if (requestType.IsInterface)
        {
            requestType = requestType.Assembly.GetTypes().First(aType => !aType.IsAbstract && requestType.IsAssignableFrom(aType));
        }

        var request = JsonConvert.DeserializeObject(File.ReadAllText(aArgs[1]), requestType);
        object service = fentaVoMethod != null ? new FentaVoService() : new LicenseService();

        Console.WriteLine(JsonConvert.SerializeObject(method.Invoke(service, [request])));
        return 0;
    }
}
