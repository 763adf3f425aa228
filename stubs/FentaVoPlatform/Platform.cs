// Stand-in for the FentaVo platform: login service, eHealthBox and web API, kept in memory. Every
// answer is computed from the requests it has seen; nothing is canned.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace FentaVoPlatform;

public record LicenseStatusRequest(string ApplicationNumber, int LicenseType, string LicenseNumber, string Nonce, string Signature);
public record LoginRequest(string ApplicationNumber, string PracticeLicenseNumber, string UserLicenseNumber, string Nonce, string Signature);
public record Verstrekker(string RizivNr, string Inss, string LastName, string FirstName, string Quality, bool Active);
public record SetSupplierRequest(Verstrekker Verstrekker, string EHealthEnvironment, int MessageDeleteStrategy, string ObToken);
public record CertAddRequest(string Base64String, string ObToken, string Password);
public record TokenAddRequest(string ObToken, string SamlTokenXml);
public record SendRequest(string ObToken, JsonObject Message);
public record ReadStatusRequest(int[] InternalIds, bool IsRead, string ObToken);
public record DeleteRequest(string ObToken, string Folder, int[] InternalIds, bool DeleteOnObHard, bool DeleteOnObSoft, bool DeleteOnEHealth);
public record DatabaseRequest(string Insz, string Nonce, string Signature, string ApplicationNumber);

public class Platform
{
    private class Session
    {
        public string Mailbox;
    }

    private class StoredMessage
    {
        public int InternalId;
        public string MessageId;
        public string Mailbox;
        public string Folder;
        public JsonObject Message;
        public DateTime CreUtcDate;
        public DateTime? ReadDate;
    }

    private readonly object _lock = new();
    private readonly RSA _publicKey = RSA.Create();
    private readonly HashSet<string> _nonces = new();
    private readonly Dictionary<string, Session> _sessions = new();
    private readonly HashSet<string> _databases = new();
    private readonly List<StoredMessage> _messages = new();
    private int _lastInternalId;

    public Platform(string aSigningKeyFile)
    {
        _publicKey.FromXmlString(Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(aSigningKeyFile).Trim())));
    }

    public string NewNonce()
    {
        lock (_lock)
        {
            var nonce = Guid.NewGuid().ToString("N");
            _nonces.Add(nonce);
            return nonce;
        }
    }

    public object LicenseStatus(LicenseStatusRequest aRequest)
    {
        // The licence check always refuses; only the reason depends on the request.
        var error = CheckSignedRequest(aRequest.Nonce, aRequest.ApplicationNumber + aRequest.LicenseType + aRequest.LicenseNumber + aRequest.Nonce, aRequest.Signature);
        return new
        {
            LicType = aRequest.LicenseType,
            UserCRMLicenseNumber = aRequest.LicenseNumber,
            Status = new
            {
                Success = false,
                ErrorCode = error == null ? "403" : "401",
                Message = error ?? $"License {aRequest.LicenseNumber} (type {aRequest.LicenseType}) is not active for application {aRequest.ApplicationNumber}",
            },
        };
    }

    public object Login(LoginRequest aRequest)
    {
        var error = CheckSignedRequest(aRequest.Nonce, aRequest.ApplicationNumber + aRequest.UserLicenseNumber + aRequest.Nonce, aRequest.Signature);
        if (error != null)
        {
            return new { Status = new { Success = false, ErrorCode = "401", Message = error } };
        }

        lock (_lock)
        {
            var token = Guid.NewGuid().ToString("N");
            _sessions[token] = new Session();
            return new { Token = token, Status = new { Success = true, ErrorCode = "200", Message = $"User {aRequest.UserLicenseNumber} logged in" } };
        }
    }

    public object SetSupplier(SetSupplierRequest aRequest)
    {
        lock (_lock)
        {
            var session = FindSession(aRequest.ObToken);
            if (session == null || aRequest.Verstrekker == null)
            {
                return new { EhealthConnectorStatus = session == null ? UnknownSession(aRequest.ObToken) : Status(false, "400", "No supplier given") };
            }

            session.Mailbox = Digits(aRequest.Verstrekker.RizivNr);
            if (!string.IsNullOrEmpty(aRequest.Verstrekker.Inss))
            {
                _databases.Add(aRequest.Verstrekker.Inss);
            }
            return new { EhealthConnectorStatus = Status(true, "200", $"Supplier {session.Mailbox} set") };
        }
    }

    public object CertAdd(CertAddRequest aRequest)
    {
        lock (_lock)
        {
            if (FindSession(aRequest.ObToken) == null)
            {
                return new { EhealthConnectorStatus = UnknownSession(aRequest.ObToken) };
            }
        }

        try
        {
            using var certificate = X509CertificateLoader.LoadPkcs12(Convert.FromBase64String(aRequest.Base64String ?? ""), aRequest.Password);
            return new { EhealthConnectorStatus = Status(true, "200", $"Certificate {certificate.Subject} added") };
        }
        catch (Exception e) when (e is CryptographicException or FormatException)
        {
            return new { EhealthConnectorStatus = Status(false, "400", "Certificate could not be opened: " + e.Message) };
        }
    }

    public object TokenAdd(TokenAddRequest aRequest)
    {
        lock (_lock)
        {
            if (FindSession(aRequest.ObToken) == null)
            {
                return new { EhealthConnectorStatus = UnknownSession(aRequest.ObToken) };
            }
        }

        string assertionId = null;
        try
        {
            var assertion = XDocument.Parse(aRequest.SamlTokenXml ?? "").Descendants().FirstOrDefault(aElement => aElement.Name.LocalName == "Assertion");
            assertionId = (string)assertion?.Attribute("ID") ?? (string)assertion?.Attribute("AssertionID");
        }
        catch (System.Xml.XmlException)
        {
        }

        return assertionId == null
            ? new { AssertionID = (string)null, EhealthConnectorStatus = Status(false, "400", "No SAML assertion with an ID found") }
            : new { AssertionID = assertionId, EhealthConnectorStatus = Status(true, "200", $"Assertion {assertionId} added") };
    }

    public object Send(SendRequest aRequest)
    {
        lock (_lock)
        {
            var session = FindSession(aRequest.ObToken);
            var receivers = (aRequest.Message?["Receivers"] as JsonArray ?? new JsonArray()).Select(aReceiver => Digits((string)aReceiver?["Id"])).ToList();
            if (session?.Mailbox == null || receivers.Count == 0)
            {
                return new { EhealthConnectorStatus = session == null ? UnknownSession(aRequest.ObToken) : Status(false, "400", "A supplier and at least one receiver are needed") };
            }

            var messageId = Guid.NewGuid().ToString();
            foreach (var receiver in receivers)
            {
                Store(receiver, "INBOX", messageId, aRequest.Message);
            }
            var sent = Store(session.Mailbox, "SENTBOX", messageId, aRequest.Message);
            return new { EhealthConnectorStatus = Status(true, "200", $"Message sent to {receivers.Count} receiver(s)"), MessageId = messageId, InternalId = sent.InternalId.ToString() };
        }
    }

    public object MessageList(string aObToken, string aFolder, int aLatestInternalId, int aNumberOfMessages)
    {
        lock (_lock)
        {
            var session = FindSession(aObToken);
            if (session == null)
            {
                return new { Status = UnknownSession(aObToken) };
            }

            var matching = _messages.Where(aM => aM.Mailbox == session.Mailbox && aM.Folder == aFolder && aM.InternalId >= aLatestInternalId).OrderBy(aM => aM.InternalId).ToList();
            return new
            {
                Messages = matching.Take(aNumberOfMessages).Select(ToJson).ToList(),
                NbrMessages = matching.Count,
                Status = Status(true, "200", $"{matching.Count} message(s) in {aFolder}"),
            };
        }
    }

    public object FullMessage(string aObToken, string aFolder, string aInternalId)
    {
        lock (_lock)
        {
            var session = FindSession(aObToken);
            if (session == null)
            {
                return new { EhealthConnectorStatus = UnknownSession(aObToken) };
            }

            var message = _messages.FirstOrDefault(aM => aM.Mailbox == session.Mailbox && aM.Folder == aFolder && aM.InternalId.ToString() == aInternalId);
            return message == null
                ? new { Message = (JsonObject)null, EhealthConnectorStatus = NotFound(aInternalId, aFolder) }
                : new { Message = ToJson(message), EhealthConnectorStatus = Status(true, "200", "OK", aInternalId) };
        }
    }

    public object ReadStatus(ReadStatusRequest aRequest)
    {
        lock (_lock)
        {
            var session = FindSession(aRequest.ObToken);
            if (session == null)
            {
                return new { EHealthConnectorStatus = UnknownSession(aRequest.ObToken) };
            }

            var responses = (aRequest.InternalIds ?? []).Select(aId =>
            {
                var message = _messages.FirstOrDefault(aM => aM.Mailbox == session.Mailbox && aM.InternalId == aId);
                if (message != null)
                {
                    message.ReadDate = aRequest.IsRead ? DateTime.UtcNow : null;
                }
                return new { InternalId = aId.ToString(), EhealthConnectorStatus = message == null ? NotFound(aId.ToString(), "any folder") : Status(true, "200", aRequest.IsRead ? "Read" : "Unread", aId.ToString()) };
            }).ToList();
            return new { MessageResponses = responses, EHealthConnectorStatus = Status(responses.All(aR => aR.EhealthConnectorStatus.Success), "200", $"{responses.Count} read status(es) set") };
        }
    }

    public object Delete(DeleteRequest aRequest)
    {
        lock (_lock)
        {
            var session = FindSession(aRequest.ObToken);
            if (session == null)
            {
                return new { EhealthConnectorStatus = UnknownSession(aRequest.ObToken) };
            }

            var responses = (aRequest.InternalIds ?? []).Select(aId =>
            {
                var removed = _messages.RemoveAll(aM => aM.Mailbox == session.Mailbox && aM.Folder == aRequest.Folder && aM.InternalId == aId) > 0;
                return new
                {
                    InternalId = aId.ToString(),
                    DeletedOnEHealth = removed && aRequest.DeleteOnEHealth,
                    DeletedOnObHard = removed && aRequest.DeleteOnObHard,
                    DeletedOnObSoft = removed && aRequest.DeleteOnObSoft,
                    EhealthConnectorStatus = removed ? Status(true, "200", "Deleted", aId.ToString()) : NotFound(aId.ToString(), aRequest.Folder),
                };
            }).ToList();
            return new { MessageResponses = responses, EhealthConnectorStatus = Status(responses.All(aR => aR.EhealthConnectorStatus.Success), "200", $"{responses.Count(aR => aR.EhealthConnectorStatus.Success)} message(s) deleted") };
        }
    }

    public object DatabaseExists(DatabaseRequest aRequest)
    {
        var error = CheckSignedRequest(aRequest.Nonce, aRequest.ApplicationNumber + aRequest.Insz + aRequest.Nonce, aRequest.Signature);
        lock (_lock)
        {
            return error != null ? new { Code = 2003, Message = error }
                : _databases.Contains(aRequest.Insz ?? "") ? new { Code = 1000, Message = $"A database exists for {aRequest.Insz}" }
                : new { Code = 2006, Message = $"No database for {aRequest.Insz}" };
        }
    }

    public object CleanDatabase(DatabaseRequest aRequest)
    {
        var error = CheckSignedRequest(aRequest.Nonce, aRequest.ApplicationNumber + aRequest.Insz + aRequest.Nonce, aRequest.Signature);
        lock (_lock)
        {
            return error != null ? new { Code = 2003, Message = error }
                : _databases.Remove(aRequest.Insz ?? "") ? new { Code = 1000, Message = $"The database of {aRequest.Insz} was removed" }
                : new { Code = 2006, Message = $"No database for {aRequest.Insz}" };
        }
    }

    /// <summary>
    /// A signed request is good when its nonce was handed out and not used before, and its
    /// signature (RSA/SHA-256 over aSignedData) verifies with the public half of the signing key.
    /// </summary>
    private string CheckSignedRequest(string aNonce, string aSignedData, string aSignature)
    {
        lock (_lock)
        {
            if (!_nonces.Remove(aNonce ?? ""))
            {
                return "Unknown or already used nonce";
            }
        }

        try
        {
            return _publicKey.VerifyData(Encoding.UTF8.GetBytes(aSignedData), Convert.FromBase64String(aSignature ?? ""), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                ? null
                : "Invalid signature";
        }
        catch (FormatException)
        {
            return "Invalid signature";
        }
    }

    private Session FindSession(string aObToken) => _sessions.GetValueOrDefault(aObToken ?? "");

    private StoredMessage Store(string aMailbox, string aFolder, string aMessageId, JsonObject aMessage)
    {
        var stored = new StoredMessage
        {
            InternalId = ++_lastInternalId,
            MessageId = aMessageId,
            Mailbox = aMailbox,
            Folder = aFolder,
            Message = (JsonObject)aMessage.DeepClone(),
            CreUtcDate = DateTime.UtcNow,
        };
        _messages.Add(stored);
        return stored;
    }

    private static JsonObject ToJson(StoredMessage aMessage)
    {
        var json = (JsonObject)aMessage.Message.DeepClone();
        json["InternalId"] = aMessage.InternalId.ToString();
        json["ExternalId"] = aMessage.MessageId;
        json["CreUtcDate"] = aMessage.CreUtcDate;
        json["PublicationDateTime"] = aMessage.CreUtcDate;
        json["ReadDate"] = aMessage.ReadDate;
        return json;
    }

    private static string Digits(string aValue) => Regex.Replace(aValue ?? "", @"\D", "");

    private static ConnectorStatus Status(bool aSuccess, string aCode, string aMessage, string aInternalId = null) => new(2, aCode, aMessage, aSuccess, aInternalId);

    private static ConnectorStatus UnknownSession(string aObToken) => Status(false, "401", $"Unknown session token '{aObToken}'");

    private static ConnectorStatus NotFound(string aInternalId, string aFolder) =>
        Status(false, "806", $"Error while executing web service call: 806 - message {aInternalId} not found in {aFolder}", aInternalId);
}

public record ConnectorStatus(int Type, string Code, string Message, bool Success, string InternalId);
