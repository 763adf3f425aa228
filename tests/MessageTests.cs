/*
 * Exercises the message calls of FentaVoService end to end: sending, listing, fetching by internal
 * id, read status and deletion. Each test opens new sessions through PlatformFixture, and each
 * session is a dentist with its own mailbox, so tests do not see each other's messages. Letter
 * builds one HTML document with one attachment and two custom metas, and the assertions check how
 * the library rewrites them on the way back. Two FentaVoWebClient subclasses alter a single
 * full-message fetch, one to act as a server that lost the message and one as a server that sends
 * no status text.
 */
using System.Text;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services;
using FentaVo.eHealthBox.FentaVo.Utils;
using Newtonsoft.Json;

namespace FentaVo.Tests;

[Collection("Platform")]
public class MessageTests
{
    /// <summary>
    /// The listing test expects the plain text of this document to be its two paragraphs joined
    /// with nothing in between.
    /// </summary>
    private static readonly string LetterHtml = "<html><body><p>Beste collega,</p><p>Zie bijlage.</p></body></html>";
    /// <summary>
    /// Only a PDF header and end marker; the attachment is sent as rx.bin, yet the listing test
    /// expects it back as rx.pdf with the PDF MIME type.
    /// </summary>
    private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");

    private static string Base64(string aText) => Convert.ToBase64String(Encoding.UTF8.GetBytes(aText));

    /// <summary>
    /// Builds a new message on each call, so a test may set Sender or Receivers on it without
    /// affecting other tests; Session.Send overwrites both.
    /// </summary>
    private static DaFentaVoSendMessageRequestMessage Letter(string aSubject) => new()
    {
        Subject = aSubject,
        Document = new DaFentaVoSendMessageRequestDocument { Filename = "brief", ContentBase64 = Base64(LetterHtml) },
        Attachments = [new DaFentaVoSendMessageRequestAttachment { Title = "RX", Filename = "rx.bin", ContentBase64 = Convert.ToBase64String(Pdf) }],
        CustomMetas =
        [
            new DaFentaVoSendMessageRequestCustomMeta { Key = "ECPatientLastname", Value = "Janssens" },
            new DaFentaVoSendMessageRequestCustomMeta { Key = "TIT-SendDateTime", Value = "2026/12/13 09:00:00" },
        ],
    };

    [Fact]
    public void FentaVoSendMessage_IsAcceptedForEveryReceiver()
    {
        var sender = PlatformFixture.NewSession();

        // The sender lists itself among the receivers, which is why its own inbox holds exactly
        // one message afterwards.
        var response = sender.Send(Letter("Verslag"), sender, PlatformFixture.NewSession());

        Assert.True(response.EhealthConnectorStatus.Success, response.EhealthConnectorStatus.Message);
        Assert.Empty(response.Exceptions);
        Assert.False(string.IsNullOrEmpty(response.MessageId));
        Assert.Equal("Verslag", Assert.Single(sender.Inbox().Messages.Messages).Subject);
    }

    [Fact]
    public void FentaVoGetMessages_ReturnsTheMessageAsTheInterpretersLeaveIt()
    {
        var receiver = PlatformFixture.NewSession();
        // The subject carries a CRLF, which the listing returns replaced by " | ".
        PlatformFixture.NewSession().Send(Letter("Verslag\r\nmevrouw Janssens"), receiver);

        var response = receiver.Inbox();

        Assert.True(response.IsOnline);
        Assert.Empty(response.Exceptions);
        var message = Assert.Single(response.Messages.Messages);
        Assert.Equal("Verslag | mevrouw Janssens", message.Subject);
        Assert.Equal("brief.html", message.Document.Filename);
        Assert.Equal("text/html", message.Document.MimeType);
        // The document's plain text has the HTML tags removed and nothing inserted between the
        // paragraphs.
        Assert.Equal("Beste collega,Zie bijlage.", Encoding.UTF8.GetString(Convert.FromBase64String(message.Document.ContentPlainTextBase64)));
        var attachment = Assert.Single(message.Attachments);
        Assert.Equal(("rx.pdf", "application/pdf"), (attachment.Filename, attachment.MimeType));
        // The custom meta is sent under one key prefix and read back under another, with its value
        // unchanged.
        Assert.Equal("Janssens", message.CustomMetas.Single(aMeta => aMeta.Key == "VALVIVEXPatientLastname").Value);
    }

    [Fact]
    public void FentaVoGetMessagesByInternalId_FetchesEachRequestedMessage()
    {
        var receiver = PlatformFixture.NewSession();
        receiver.Send(Letter("Eerste"), receiver);
        receiver.Send(Letter("Tweede"), receiver);
        // InternalId is a string in a listing but an int in a fetch request, hence the parse.
        var internalIds = receiver.Inbox().Messages.Messages.Select(aMessage => int.Parse(aMessage.InternalId)).ToArray();

        var response = new FentaVoService().FentaVoGetMessagesByInternalId(new DaFentaVoGetMessagesByInternalIdRequest
        {
            MessageRequests = internalIds.Select(aId => receiver.For(new DaFentaVoMessageByInternalId { InternalId = aId })).ToArray(),
        });

        Assert.True(response.EhealthConnectorStatus.Success);
        // Expecting send order relies on the inbox listing the messages in that order and on the
        // fetch keeping the order of MessageRequests.
        Assert.Equal(new[] { "Eerste", "Tweede" }, response.Messages.Messages.Select(aMessage => aMessage.Subject));
        Assert.Equal(2, response.Messages.NbrMessages);
    }

    [Fact]
    public void FentaVoGetMessagesByInternalId_KeepsAMessageWithoutStatusText()
    {
        var receiver = PlatformFixture.NewSession();
        receiver.Send(Letter("Zonder status"), receiver);
        // With one message in the mailbox, MaxInternalId is that message's id.
        var request = receiver.For(new DaFentaVoMessageByInternalId { InternalId = receiver.Inbox().MaxInternalId });

        // Only this service's full-message fetch is changed; a success with a null status text
        // must not cause the message to be dropped.
        var service = new FentaVoService { FentaVoWebClient = new WebClientWithoutStatusText() };
        var response = service.FentaVoGetMessagesByInternalId(new DaFentaVoGetMessagesByInternalIdRequest { MessageRequests = [request] });

        Assert.Equal("Zonder status", Assert.Single(response.Messages.Messages).Subject);
    }

    [Fact]
    public void FentaVoSendMessage_DerivesAnInstitutionsQualityFromItsNumber()
    {
        var sender = PlatformFixture.NewSession();
        var message = Letter("Vervoer");
        // Sender and receiver are set by hand instead of through Session.Send, because the
        // receiver is a fixed number rather than another session.
        message.Sender = new DaFentaVoSendMessageRequestSender { Id = sender.Verstrekker.RizivNr, SenderType = "NIHII" };
        message.Receivers = [new DaFentaVoSendMessageRequestReceiver { Id = "79600000001", ReceiverType = "NIHII" }];

        var response = new FentaVoService().FentaVoSendMessage(sender.For(new DaFentaVoSendMessageRequest { Message = message }));

        Assert.True(response.EhealthConnectorStatus.Success, response.EhealthConnectorStatus.Message);
        // The derived quality is written back into the receiver object of the request, so the
        // assertion reads the message that was sent.
        Assert.Equal("AMBU_SERVICE", message.Receivers[0].Quality);
    }

    [Fact]
    public void MessageDates_ReadIntoADateWithoutAnEarlierValue()
    {
        // Needs no platform: Json.NET reads an ISO date string into a nullable DateTime that has
        // no earlier value.
        Assert.Equal(new DateTime(2026, 12, 13, 9, 0, 0), JsonConvert.DeserializeObject<DateTime?>("\"2026-12-13T09:00:00\""));
    }

    [Fact]
    public void FentaVoGetMessagesReadStatus_TellsWhetherEachMessageWasRead()
    {
        var receiver = PlatformFixture.NewSession();
        receiver.Send(Letter("Ongelezen"), receiver);
        var internalId = receiver.Inbox().MaxInternalId.ToString();

        // ReadStates gives one entry per requested id, and a new message is unread.
        var readState = Assert.Single(ReadStates(receiver, internalId));

        Assert.True(readState.Success, readState.Message);
        Assert.Equal(internalId, readState.InternalId);
        Assert.False(readState.IsRead);
    }

    [Fact]
    public void FentaVoSetReadStatus_MarksTheMessageRead()
    {
        var receiver = PlatformFixture.NewSession();
        receiver.Send(Letter("Te lezen"), receiver);
        var internalId = receiver.Inbox().MaxInternalId;

        var response = new FentaVoService().FentaVoSetReadStatus(receiver.For(new DaFentaVoSetReadStatusRequest { InternalIds = [internalId], IsRead = true }));

        Assert.True(response.EhealthConnectorStatus.Success, response.EhealthConnectorStatus.Message);
        Assert.Equal(internalId.ToString(), Assert.Single(response.MessageResponses).InternalId);
        // Reading the status again confirms that the change reached the server, not only the
        // response.
        Assert.True(Assert.Single(ReadStates(receiver, internalId.ToString())).IsRead);
    }

    [Fact]
    public void FentaVoDeleteMessages_RemovesTheMessage()
    {
        var receiver = PlatformFixture.NewSession();
        receiver.Send(Letter("Weg ermee"), receiver);
        var internalId = receiver.Inbox().MaxInternalId;

        // DeleteOnEHealth asks for removal on the server as well, and each message's response
        // reports whether that happened.
        var response = new FentaVoService().FentaVoDeleteMessages(receiver.For(new DaFentaVoDeleteMessagesRequest { InternalIds = [internalId], DeleteOnEHealth = true }));

        Assert.True(response.EhealthConnectorStatus.Success, response.EhealthConnectorStatus.Message);
        Assert.True(Assert.Single(response.MessageResponses).DeletedOnEHealth);
        Assert.Empty(receiver.Inbox().Messages.Messages);
        // After the deletion, the read-status call still gives an entry for that id, whose message
        // starts with the 806 error of the web service call.
        Assert.StartsWith("Error while executing web service call: 806", Assert.Single(ReadStates(receiver, internalId.ToString())).Message);
    }

    [Fact]
    public void FentaVoGetMessages_LeavesOut806Messages_AndReportsTheHighestIdAndWhetherAllCame()
    {
        var receiver = PlatformFixture.NewSession();
        foreach (var subject in new[] { "Een", "Twee", "Drie" })
        {
            receiver.Send(Letter(subject), receiver);
        }
        // A limit of 2 with three messages sent yields two ids; listed[0] is the one the custom
        // client will fail to fetch.
        var listed = receiver.Inbox(2).Messages.Messages.Select(aMessage => aMessage.InternalId).ToArray();

        var service = new FentaVoService { FentaVoWebClient = new WebClientLosingMessage(listed[0]) };
        var response = service.FentaVoGetMessages(receiver.For(new DaFentaVoGetMessagesRequest { MaxNumberOfMsgs = 2 }));

        // The lost message is left out rather than failing the whole call, and the other message
        // is kept.
        Assert.Equal(listed[1], Assert.Single(response.Messages.Messages).InternalId);
        // MaxInternalId is the id of the message actually returned, not of the lost one.
        Assert.Equal(int.Parse(listed[1]), response.MaxInternalId);
        // Three messages in the mailbox, a limit of two and one lost fetch give AllMsgsReturned
        // false.
        Assert.False(response.AllMsgsReturned);
    }

    /// <summary>
    /// Asks a new service for the read state of one id and returns the array of states for each id.
    /// </summary>
    private static DaFentaVoGetMessagesReadStatus[] ReadStates(Session aSession, string aInternalId)
    {
        return new FentaVoService().FentaVoGetMessagesReadStatus(aSession.For(new DaFentaVoGetMessagesReadStatusRequest { InternalIdList = [aInternalId] })).ReadStates;
    }

    /// <summary>
    /// Fetches one message as if it was gone from the server between the list and the fetch.
    /// </summary>
    private class WebClientLosingMessage : FentaVoWebClient
    {
        /// <summary>
        /// The internal id whose fetch is redirected.
        /// </summary>
        private readonly string _lostInternalId;

        public WebClientLosingMessage(string aLostInternalId) : base(true)
        {
            _lostInternalId = aLostInternalId;
        }

        public override void FentaVoEhealthBoxFull(object aGetFullMessageRequest, FentaVoHealthBoxFullMessageResponseMessage aFullMessage)
        {
            var request = (DaFentaVoFullMessageRequest)aGetFullMessageRequest;
            // The cast request is the caller's own object, so the rewrite to "0" stays on it after
            // the call and makes the server answer as for a message that no longer exists.
            if (request.InternalId == _lostInternalId)
            {
                request.InternalId = "0";
            }
            base.FentaVoEhealthBoxFull(aGetFullMessageRequest, aFullMessage);
        }
    }

    /// <summary>
    /// Fetches each message as a server that gives no status text with a success.
    /// </summary>
    private class WebClientWithoutStatusText : FentaVoWebClient
    {
        public WebClientWithoutStatusText() : base(true)
        {
        }

        public override void FentaVoEhealthBoxFull(object aGetFullMessageRequest, FentaVoHealthBoxFullMessageResponseMessage aFullMessage)
        {
            base.FentaVoEhealthBoxFull(aGetFullMessageRequest, aFullMessage);
            // Cleared after the base fetch, so the message content is real and only the status
            // text is missing.
            aFullMessage.Status.Message = null;
        }
    }
}
