/*
 * Provides the shared setup for the Platform test collection. It launches the newest built
 * platform DLL as a local dotnet process, waits until its nonce endpoint answers, initialises the
 * library once, and kills the process when the collection ends. NewSession logs in a new dentist
 * on each call and selects that dentist's mailbox, and Session stamps those login details onto
 * every request passed to it. LogText reads the library's log file so tests can check what was
 * logged.
 */
using System.Diagnostics;
using System.Net;
using System.Web.Util;
using FentaVo.Common;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services;

namespace FentaVo.Tests;

/// <summary>
/// The attribute and interface on this empty class make xUnit create one PlatformFixture for every
/// test class marked with the Platform collection.
/// </summary>
[CollectionDefinition("Platform")]
public class PlatformCollection : ICollectionFixture<PlatformFixture>
{
}

/// <summary>
/// Starts the built platform stand-in on 127.0.0.1:5090, initialises the library once, as the host
/// does, and stops the stand-in at the end.
/// </summary>
public sealed class PlatformFixture : IDisposable
{
    /// <summary>
    /// Found by walking up from the test output folder to the folder that holds FentaVo.sln, and
    /// used to locate built DLLs and example requests.
    /// </summary>
    public static readonly string RepositoryRoot = FindRepositoryRoot();

    /// <summary>
    /// Shared counter that gives each session a distinct provider number; Interlocked keeps the
    /// numbers distinct even when tests run on parallel threads.
    /// </summary>
    private static int _lastProvider;
    private readonly Process _platform;

    public PlatformFixture()
    {
        // Refuses to start if something already answers on the port, since the tests would
        // otherwise talk to that process.
        if (PlatformAnswers())
        {
            throw new InvalidOperationException("Port 5090 is taken: stop the platform stand-in that runs there first.");
        }

        // Several builds may exist under bin, so the most recently written DLL is chosen.
        var platformDll = Directory.GetFiles(Path.Combine(RepositoryRoot, "stubs", "FentaVoPlatform", "bin"), "FentaVoPlatform.dll", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        _platform = Process.Start(new ProcessStartInfo("dotnet", $"\"{platformDll}\" http://127.0.0.1:5090") { UseShellExecute = false, RedirectStandardOutput = true });
        // Stdout is redirected and drained with an empty handler, so the child process does not
        // stall on a full output pipe.
        _platform.OutputDataReceived += (aSender, aArgs) => { };
        _platform.BeginOutputReadLine();

        // Polls every 200 ms for up to 150 attempts, about 30 seconds, and fails early if the
        // process exits.
        for (var attempt = 0; !PlatformAnswers(); attempt++)
        {
            Assert.True(attempt < 150 && !_platform.HasExited, "The platform stand-in did not start.");
            Thread.Sleep(200);
        }

        // Under Mono, the first HTML decode (HtmlTextExtractor) reads the encoder from the ASP.NET
        // settings and so swaps the process's configuration for an empty web one; with the encoder
        // set, App.config stays in force for the web clients and the licence client made later.
        HttpEncoder.Current = new HttpEncoder();
        // The runner shadow-copies the assemblies, so Nlog.config is not beside them.
        FentaVoIoc.NlogFolder = AppDomain.CurrentDomain.BaseDirectory;
        // Runs after the encoder and the log folder are set, so initialisation sees both.
        new FentaVoIoc().Initialize(true);
    }

    public void Dispose()
    {
        _platform.Kill();
        _platform.WaitForExit(5000);
    }

    private static bool PlatformAnswers()
    {
        try
        {
            // A successful download counts as answering; any WebException, including one for an
            // error status, counts as not answering.
            new WebClient().DownloadString("http://127.0.0.1:5090/loginws_v1/Token/Nonce");
            return true;
        }
        catch (WebException)
        {
            return false;
        }
    }

    public static string LogText()
    {
        var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "FentaVo.log");
        if (!File.Exists(path))
        {
            // Gives empty text when nothing has been logged yet, so Contains assertions fail
            // instead of throwing.
            return "";
        }
        // Opened with ReadWrite and Delete sharing, so the logger can keep writing the file while
        // it is read.
        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Logs in, as a dentist of its own, and selects that dentist's mailbox.
    /// </summary>
    public static Session NewSession()
    {
        // Example: number 7 gives Inss 80010100007 and RizivNr 3-00007-12-001.
        var number = Interlocked.Increment(ref _lastProvider);
        var verstrekker = new LogVerstrekker { Id = number, FirstName = "Test", LastName = "Tandarts" + number, Abbreviation = "T" + number, Inss = $"800101{number:D5}", RizivNr = $"3-{number:D5}-12-001" };
        var service = new FentaVoService();
        // Every session uses the same practice licence but its own user licence.
        var login = service.FentaVoTokenLogin(new DaFentaVoTokenLoginRequest { ActieveVerstrekker = verstrekker, UserCRMLicenseNumber = "USR-" + number, PracticeCRMLicenseNumber = "PRAK-1" });
        var session = new Session(verstrekker, login.Token);
        // A failed supplier selection fails the calling test here, before it uses the mailbox.
        Assert.True(service.FentaVoSetSupplier(session.For(new DaFentaVoSetSupplierRequest())).EhealthConnectorStatus.Success);
        return session;
    }

    private static string FindRepositoryRoot()
    {
        var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(directory.FullName, "FentaVo.sln")))
        {
            directory = directory.Parent;
        }
        return directory.FullName;
    }
}

/// <summary>
/// Holds one logged-in provider and its token. For writes them into any request implementing
/// IDaFentaVoSetSupplierRequest, together with a fixed environment and practice licence, and
/// returns the same object so it can be used inline.
/// </summary>
public class Session
{
    public Session(LogVerstrekker aVerstrekker, string aObToken)
    {
        Verstrekker = aVerstrekker;
        ObToken = aObToken;
    }

    public LogVerstrekker Verstrekker { get; }
    public string ObToken { get; }

    public T For<T>(T aRequest) where T : IDaFentaVoSetSupplierRequest
    {
        aRequest.ActieveVerstrekker = Verstrekker;
        aRequest.ObToken = ObToken;
        aRequest.EHealthEnvironment = "acc";
        aRequest.PracticeCRMLicenseNumber = "PRAK-1";
        return aRequest;
    }

    public DaFentaVoSendMessageResponse Send(DaFentaVoSendMessageRequestMessage aMessage, params Session[] aReceivers)
    {
        // Send overwrites any Sender and Receivers on the message with this session's provider and
        // the RIZIV number of each receiver.
        aMessage.Sender = new DaFentaVoSendMessageRequestSender { Id = Verstrekker.RizivNr, SenderType = "NIHII", LastName = Verstrekker.LastName };
        aMessage.Receivers = aReceivers.Select(aReceiver => new DaFentaVoSendMessageRequestReceiver { Id = aReceiver.Verstrekker.RizivNr, ReceiverType = "NIHII" }).ToArray();
        return new FentaVoService().FentaVoSendMessage(For(new DaFentaVoSendMessageRequest { Message = aMessage }));
    }

    public DaFentaVoGetMessagesResponse Inbox(int aMaxNumberOfMsgs = 10)
    {
        return new FentaVoService().FentaVoGetMessages(For(new DaFentaVoGetMessagesRequest { MaxNumberOfMsgs = aMaxNumberOfMsgs }));
    }
}
