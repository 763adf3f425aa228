/*
 * Runs messages through the interpreter manager resolved from the Windsor container and checks how
 * it rewrites them. For outgoing messages, it checks that patient metadata keys are renamed and
 * their values encrypted, that file names and MIME types are set from content, and that the body
 * and attachments are rearranged. For incoming messages, it checks that subjects are joined, plain
 * text is added to HTML and cp1252 content is re-encoded. Each test builds a message, lets
 * Interpret change it in place and asserts on that same object. The last test queries the file
 * format inspector directly with sample content.
 */
using System.Text;
using FentaVo.Common;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using FentaVo.FileSignatures;
using FentaVo.FileSignatures.Formats;

namespace FentaVo.Tests;

/// <summary>
/// The interpreters as FentaVoInstaller puts them in the manager, in that order.
/// </summary>
[Collection("Platform")]
public class InterpreterTests
{
    /// <summary>
    /// A minimal PDF of only a header line and an end-of-file marker, which the tests expect to be
    /// detected as PDF.
    /// </summary>
    private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");

    /// <summary>
    /// UTF-8 is used both ways, so Text reads content back correctly only when it holds UTF-8
    /// bytes; the cp1252 test relies on this to show that re-encoding happened.
    /// </summary>
    private static string Base64(string aText) => Convert.ToBase64String(Encoding.UTF8.GetBytes(aText));

    private static string Text(string aBase64) => Encoding.UTF8.GetString(Convert.FromBase64String(aBase64));

    /// <summary>
    /// The manager changes the message inside the context in place, and the context adds only an
    /// empty LoggerInfo, so returning aMessage gives the rewritten message.
    /// </summary>
    private static T Interpret<T>(T aMessage)
    {
        FentaVoIoc.WindsorContainer.Resolve<IEHealthMessageInterpreterManager>()
            .Interpret(new EHealthMessageInterpretContext<T> { Message = aMessage, LoggerInfo = new LoggerInfo() });
        return aMessage;
    }

    /// <summary>
    /// With params, a test can pass any number of attachments, including none, which gives an empty
    /// array.
    /// </summary>
    private static DaFentaVoSendMessageRequestMessage Outgoing(DaFentaVoSendMessageRequestDocument aDocument, params DaFentaVoSendMessageRequestAttachment[] aAttachments) =>
        new() { Document = aDocument, Attachments = aAttachments };

    [Fact]
    public void Sending_RemovesDuplicatePatientMetadata_AndEncryptsTheMappedValues()
    {
        var message = Outgoing(new DaFentaVoSendMessageRequestDocument { Filename = "brief.txt", ContentBase64 = Base64("Beste") });
        message.CustomMetas =
        [
            new DaFentaVoSendMessageRequestCustomMeta { Key = "ECPatientLastname", Value = "Janssens" },
            new DaFentaVoSendMessageRequestCustomMeta { Key = "CGMPatientLastname", Value = "Jansens" },
            new DaFentaVoSendMessageRequestCustomMeta { Key = "ECPatientSexe", Value = "Vrouw" },
            new DaFentaVoSendMessageRequestCustomMeta { Key = "Dossier", Value = "D-17" },
        ];

        Interpret(message);

        // ToDictionary throws on a repeated key, so this line alone already fails if any duplicate
        // patient key survives.
        var metas = message.CustomMetas.ToDictionary(aMeta => aMeta.Key, aMeta => aMeta.Value);
        // The EC and CGM keys for the same patient field collapse into one VALVIVEX key, while a
        // key without such a prefix, "Dossier", keeps its name.
        Assert.Equal(new[] { "VALVIVEXPatientLastname", "VALVIVEXPatientSexe", "Dossier" }, metas.Keys);
        // Decrypting with the same passphrase must give back the EC value "Janssens"; the CGM
        // variant "Jansens" is the one dropped.
        Assert.Equal("Janssens", StringCipher.Decrypt(metas["VALVIVEXPatientLastname"], "__METADATA_CIPHER_PASSPHRASE__"));
        // The sex value is mapped before encryption as well: "Vrouw" comes back as "F".
        Assert.Equal("F", StringCipher.Decrypt(metas["VALVIVEXPatientSexe"], "__METADATA_CIPHER_PASSPHRASE__"));
        // An unmapped key keeps its value in plain text.
        Assert.Equal("D-17", metas["Dossier"]);
    }

    [Fact]
    public void Sending_NamesAndTypesEachFileAfterItsContent()
    {
        var message = Interpret(Outgoing(
            new DaFentaVoSendMessageRequestDocument { Filename = "brief", MimeType = "application/octet-stream", ContentBase64 = Base64("<html><body>Beste</body></html>") },
            new DaFentaVoSendMessageRequestAttachment { Filename = "notities.txt", MimeType = "text/plain", ContentBase64 = Base64("platte tekst") }));

        // The name and type follow the content, not what was given: HTML content named "brief"
        // with an octet-stream type becomes "brief.html" with text/html.
        Assert.Equal(("brief.html", "text/html"), (message.Document.Filename, message.Document.MimeType));
        // An attachment whose name and type already fit its content is left unchanged.
        Assert.Equal(("notities.txt", "text/plain"), (message.Attachments[0].Filename, message.Attachments[0].MimeType));
    }

    [Fact]
    public void Sending_WithoutABody_MakesTheOnlyHtmlAttachmentTheBody()
    {
        var html = new DaFentaVoSendMessageRequestAttachment { Filename = "body.html", ContentBase64 = Base64("<html><body>Beste</body></html>") };
        var pdf = new DaFentaVoSendMessageRequestAttachment { Filename = "rx.pdf", ContentBase64 = Convert.ToBase64String(Pdf) };

        // The document has no content, so the only HTML attachment becomes the body and leaves the
        // attachment list, and the PDF is the one attachment that remains.
        var message = Interpret(Outgoing(new DaFentaVoSendMessageRequestDocument(), html, pdf));

        Assert.Equal(html.ContentBase64, message.Document.ContentBase64);
        Assert.Equal(new[] { pdf }, message.Attachments);
    }

    [Fact]
    public void Sending_MovesABinaryDocumentToTheAttachments()
    {
        var message = Interpret(Outgoing(new DaFentaVoSendMessageRequestDocument { Filename = "rx", ContentBase64 = Convert.ToBase64String(Pdf) }));

        // A PDF given as the document is moved out: the document's content becomes null.
        Assert.Null(message.Document.ContentBase64);
        var attachment = Assert.Single(message.Attachments);
        // The single attachment carries the same bytes, and gets the name "rx.pdf" and the type
        // application/pdf from its content.
        Assert.Equal(("rx.pdf", "application/pdf", Convert.ToBase64String(Pdf)), (attachment.Filename, attachment.MimeType, attachment.ContentBase64));
    }

    [Fact]
    public void Sending_GivesBlankFileNamesADefault_AndRepFilesATextExtension()
    {
        var blank = Interpret(Outgoing(
            new DaFentaVoSendMessageRequestDocument { Filename = " ", ContentBase64 = Base64("tekst") },
            new DaFentaVoSendMessageRequestAttachment { Filename = "", ContentBase64 = Base64("bijlage") }));
        var rep = Interpret(Outgoing(
            new DaFentaVoSendMessageRequestDocument { Filename = "labo.REP", ContentBase64 = Base64("resultaten") },
            new DaFentaVoSendMessageRequestAttachment { Filename = "vorige.rep", ContentBase64 = Base64("resultaten") },
            new DaFentaVoSendMessageRequestAttachment { Filename = null, ContentBase64 = Base64("naamloos") }));

        // A name that is only whitespace and an empty name both become "file.unknown".
        Assert.Equal(new[] { "file.unknown", "file.unknown" }, new[] { blank.Document.Filename, blank.Attachments[0].Filename });
        // A .rep extension in any letter case is lowered and gets ".txt" appended, so "labo.REP"
        // becomes "labo.rep.txt"; the third, nameless file is only input here.
        Assert.Equal(new[] { "labo.rep.txt", "vorige.rep.txt" }, new[] { rep.Document.Filename, rep.Attachments[0].Filename });
    }

    [Fact]
    public void Receiving_AddsPlainTextToHtml_JoinsSubjectLines_AndReadsCp1252AsUtf8()
    {
        var html = Interpret(new FentaVoHealthBoxFullMessageResponseMessage
        {
            Subject = "Verslag\r\nRX\nmevrouw",
            Document = new FentaVoHealthBoxFullMessageResponseDocument { Filename = "body.html", ContentBase64 = Base64("<html><body><p>Beste &amp; collega</p><script>x()</script></body></html>") },
        });
        var cp1252 = Interpret(new FentaVoHealthBoxFullMessageResponseMessage
        {
            Document = new FentaVoHealthBoxFullMessageResponseDocument { Filename = "brief.txt", ContentBase64 = Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes("Geachte collega, café")) },
        });

        // In the plain text, the script's content is dropped and "&amp;" is decoded to "&".
        Assert.Equal("Beste & collega", Text(html.Document.ContentPlainTextBase64));
        // CR LF and bare LF breaks in the subject both become " | ".
        Assert.Equal("Verslag | RX | mevrouw", html.Subject);
        // The content was cp1252 bytes, where é is a single byte, and it now reads as UTF-8 text,
        // so the interpreter re-encoded it.
        Assert.Equal("Geachte collega, café", Text(cp1252.Document.ContentBase64));
    }

    [Fact]
    public void FileFormatInspector_KnowsEachFormatByItsContent_AndNothingElse()
    {
        var inspector = FentaVoIoc.WindsorContainer.Resolve<IFileFormatInspector>();
        // The HTML sample puts a byte order mark, leading spaces and upper-case tags before the
        // markup, and it must still count as HTML.
        var samples = new Dictionary<Type, byte[]>
        {
            [typeof(Pdf)] = Pdf,
            [typeof(Png)] = [0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00],
            [typeof(Jpeg)] = [0xFF, 0xD8, 0xFF, 0xE0, 0x00],
            [typeof(Gif)] = Encoding.ASCII.GetBytes("GIF89a"),
            [typeof(Tiff)] = [0x49, 0x49, 0x2A, 0x00, 0x08],
            [typeof(Bmp)] = Encoding.ASCII.GetBytes("BM6\0\0\0"),
            [typeof(Html)] = Encoding.UTF8.GetBytes("\uFEFF  <!DOCTYPE html><HTML><body/></HTML>"),
        };

        foreach (var sample in samples)
        {
            // Assert.IsType requires the exact format class, not a subclass of it.
            Assert.IsType(sample.Key, inspector.DetermineFileFormat(new MemoryStream(sample.Value)));
        }
        // HTML is recognised only as a full document: a bare paragraph, like unknown bytes, gives
        // null, not a fallback format.
        Assert.Null(inspector.DetermineFileFormat(new MemoryStream(Encoding.ASCII.GetBytes("<p>geen html-document</p>"))));
        Assert.Null(inspector.DetermineFileFormat(new MemoryStream([0x00, 0x01])));
        // HTML counts as a text format and PDF as a binary one.
        Assert.False(new Html().IsBinary);
        Assert.True(new Pdf().IsBinary);
    }
}
