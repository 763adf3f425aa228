/*
 * Deduplicates, normalizes and encrypts patient metadata on outgoing send requests, and
 * deduplicates, decrypts and normalizes it on incoming full messages. Patient keys starting with
 * ECPATIENT or CGMPATIENT are mapped by GetMappedKey to one canonical key per field, so two
 * spellings of the same field count as duplicates. GetMappedValue decrypts when asked and
 * normalizes sex, language and birth values, and the send path then encrypts the result for the
 * five patient fields. Both Interpret methods remove duplicates first, then run the value pass,
 * then SetDateTime, which stamps the current time on send and copies the send time into
 * PublicationDateTime on receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FentaVo.Common;
using FentaVo.Common.Extensions;
using FentaVo.Common.Logging;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Exceptions;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters
{
    public class ValvivexMetadataInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>, IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
    {
        private readonly FentaVoLogger _logger;

        /// <summary>
        /// Raw key names, compared against each key after Trim and ToUpper, that decide whether a
        /// message carries this metadata at all; the response HasToInterpret and the request
        /// SetDateTime check them, while GetMappedKey keeps its own mapping.
        /// </summary>
        private readonly List<string> _knownMetaDataKeys = new()
        {
            "CGMPATIENTSEXE",
            "ECPATIENTSEXE",
            "CGMPATIENTLANGUAGE",
            "ECPATIENTLANGUAGE",
            "CGMPATIENTBIRTH",
            "ECPATIENTBIRTH",
            "CGMPATIENTLASTNAME",
            "ECPATIENTLASTNAME",
            "CGMPATIENTFIRSTNAME",
            "ECPATIENTFIRSTNAME",
            "TIT-SENDDATETIME",
        };

        public ValvivexMetadataInterpreter(FentaVoLogger aLogger)
        {
            _logger = aLogger;
        }

        /// <summary>
        /// Duplicates are removed first, comparing mapped keys while entries still hold their
        /// incoming keys and values, before EncryptValues renames keys and replaces values.
        /// </summary>
        public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            RemoveDuplicates(aContext);
            EncryptValues(aContext);
            SetDateTime(aContext);
        }

        /// <summary>
        /// Stamps the current local time, as yyyy/MM/dd HH:mm:ss, into the entry whose key is
        /// exactly TIT_SENDDATETIME, adding that entry if none exists; nothing happens unless at
        /// least one key, trimmed and uppercased, is in the known list, and that check sees the
        /// keys as EncryptValues left them.
        /// </summary>
        private void SetDateTime(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Process all the known metadata keys
            if (aContext.Message?.CustomMetas?.Any(aX => _knownMetaDataKeys?.Contains(aX.Key?.Trim().ToUpper()) ?? false) ?? false)
            {
                // Exists ?
                var lCustomMeta = aContext.Message?.CustomMetas?.FirstOrDefault(aX => aX.Key == Constants.MetaDataKeys.TIT_SENDDATETIME);
                // The lookup above compares keys exactly, so a send-time entry with other casing
                // or surrounding spaces is not found and a new entry is added next to it.
                if (lCustomMeta == null)
                {
                    if (aContext.Message != null)
                    {
                        // Add's result is assigned back to CustomMetas, the pattern this class
                        // also uses for Remove, Clear and AddRange.
                        aContext.Message.CustomMetas = aContext.Message.CustomMetas.Add(new DaFentaVoSendMessageRequestCustomMeta()
                        {
                            Key = Constants.MetaDataKeys.TIT_SENDDATETIME,
                            Value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                        });
                    }
                }
                else
                {
                    lCustomMeta.Value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
        }

        /// <summary>
        /// Requests are always interpreted; SetDateTime does its own known-key check.
        /// </summary>
        public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext) => true;

        /// <summary>
        /// Same order as the send path, with decryption in place of encryption, so SetDateTime
        /// reads the send time only after keys and values have been normalized.
        /// </summary>
        public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            RemoveDuplicates(aContext);
            DecryptValues(aContext);
            SetDateTime(aContext);
        }

        /// <summary>
        /// Copies the send-time entry into PublicationDateTime with DateTime.Parse under the
        /// current culture; a value it can't read throws FormatException out of this method, and a
        /// message without that entry keeps its PublicationDateTime.
        /// </summary>
        private void SetDateTime(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            var lCustomMeta_SendDateTime = aContext.Message.CustomMetas.FirstOrDefault(aX => aX.Key == Constants.MetaDataKeys.TIT_SENDDATETIME);
            if (lCustomMeta_SendDateTime != null)
            {
                aContext.Message.PublicationDateTime = DateTime.Parse(lCustomMeta_SendDateTime.Value);
            }
        }

        public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            // A null message or null CustomMetas gives false, so such responses skip the whole
            // pipeline.
            return aContext.Message?.CustomMetas?.Any(aX => _knownMetaDataKeys?.Contains(aX.Key?.Trim().ToUpper()) ?? false) == true;
        }

        /// <summary>
        /// Keeps the first entry with a non-empty value for each mapped key and removes later ones,
        /// recording each removal in LoggerInfo.StatusExceptions; for example ECPATIENTSEXE=M
        /// followed by CGMPATIENTSEXE=F both map to the sex key, so the second is removed, while
        /// entries with an empty value are neither counted nor removed.
        /// </summary>
        private void RemoveDuplicates(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            // Iterates a snapshot so the removals below, which replace CustomMetas, don't disturb
            // the loop.
            var lCustomMetasToCheck = aContext.Message.CustomMetas.ToList();
            var lKeysAndValues = new Dictionary<string, string>();

            foreach (var lCustomMeta in lCustomMetasToCheck)
            {
                try
                {
                    // Keys without a patient prefix come back unchanged and are deduplicated on
                    // their raw text; prefixed keys outside the five known fields come back null
                    // and are skipped.
                    var lMappedKey = GetMappedKey(lCustomMeta.Key);
                    if (string.IsNullOrEmpty(lMappedKey))
                    {
                        continue;   // Not a metadata -> Skip
                    }

                    if (string.IsNullOrEmpty(lCustomMeta.Value))
                    {
                        continue;   // No value -> Skip
                    }

                    // Check if the key is already present in the list
                    if (lKeysAndValues.ContainsKey(lMappedKey))                        // The key is already present
                    {
                        // This is a duplicate
                        aContext.Message.CustomMetas = aContext.Message.CustomMetas.Remove(lCustomMeta);
                        // The exception's Data carries the original key and value of the removed
                        // entry.
                        aContext.LoggerInfo.StatusExceptions.Add(new InvalidResponseException($"Metadata {lCustomMeta.Key} was een duplicaat en is uit de lijst verwijderd")
                        {
                            Data =
                            {
                                {lCustomMeta.Key, lCustomMeta.Value},
                            }
                        });
                        continue;
                    }
                    // Records the mapped key so any later entry for the same field counts as a
                    // duplicate.
                    lKeysAndValues.Add(lMappedKey, lCustomMeta.Value);
                }
                catch (Exception lEx)
                {
                    // A failure, such as a null key making ToUpper throw inside GetMappedKey, is
                    // copied into the context's exceptions and logged, and the loop goes on with
                    // the next entry.
                    aContext.Exceptions = aContext.Exceptions.Add(new EhBoxException()
                    {
                        HelpLink = lEx.HelpLink,
                        Message = lEx.Message,
                        Source = lEx.Source,
                    });

                    _logger.SetCallerMethod(aContext.LoggerInfo.Callermethod);
                    _logger.SetPractice(aContext.LoggerInfo.PracticeInfo);
                    _logger.SetVerstrekkers(aContext.LoggerInfo.VerstrekkerInfosList);
                    _logger.Error(lEx.Message, lEx);
                }
            }
        }

        /// <summary>
        /// Normalizes each patient value through GetMappedValue without decryption, renames its key
        /// to the canonical constant and encrypts the value, while non-patient entries keep their
        /// key and value; entries are changed in place through the snapshot, which holds the same
        /// objects as CustomMetas.
        /// </summary>
        private void EncryptValues(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
        {
            var lCustomMetasClone = aContext.Message.CustomMetas.ToList();

            #region Encrypt data

            foreach (var lCustomMeta in lCustomMetasClone)
            {
                try
                {
                    var lCleanedKey = GetMappedKey(lCustomMeta.Key);
                    if (string.IsNullOrEmpty(lCleanedKey))
                    {
                        continue;   // Not a metadata -> Skip
                    }

                    if (string.IsNullOrEmpty(lCustomMeta.Value))
                    {
                        continue;   // No value -> Skip
                    }

                    // GetMappedValue returns values of keys it does not treat as patient fields
                    // unchanged, and the switch below has no case for them.
                    var lMappedValue = GetMappedValue(lCleanedKey, lCustomMeta.Value, aContext.LoggerInfo, false);

                    // Only the five canonical patient keys have a case; any other mapped key
                    // leaves the entry as it is.
                    switch (lCleanedKey)
                    {
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH;
                            lCustomMeta.Value = StringCipher.Encrypt(lMappedValue, "__METADATA_CIPHER_PASSPHRASE__");
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_LASTNAME:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_LASTNAME;
                            lCustomMeta.Value = StringCipher.Encrypt(lMappedValue, "__METADATA_CIPHER_PASSPHRASE__");
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_FIRSTNAME:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_FIRSTNAME;
                            lCustomMeta.Value = StringCipher.Encrypt(lMappedValue, "__METADATA_CIPHER_PASSPHRASE__");
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE;
                            lCustomMeta.Value = StringCipher.Encrypt(lMappedValue, "__METADATA_CIPHER_PASSPHRASE__");
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE;
                            lCustomMeta.Value = StringCipher.Encrypt(lMappedValue, "__METADATA_CIPHER_PASSPHRASE__");
                            break;
                    }
                }
                catch (Exception lEx)
                {
                    aContext.Exceptions = aContext.Exceptions.Add(new EhBoxException()
                    {
                        HelpLink = lEx.HelpLink,
                        Message = lEx.Message,
                        Source = lEx.Source,
                    });

                    _logger.SetCallerMethod(aContext.LoggerInfo.Callermethod);
                    _logger.SetPractice(aContext.LoggerInfo.PracticeInfo);
                    _logger.SetVerstrekkers(aContext.LoggerInfo.VerstrekkerInfosList);
                    _logger.Error(lEx.Message, lEx);
                }
            }

            #endregion

            #region Make sure there are no duplicates when saving

            // CustomMetas is rebuilt from the snapshot without entries whose key or value is
            // empty, so entries skipped above for an empty value are removed here.
            aContext.Message.CustomMetas = aContext.Message.CustomMetas.Clear();

            aContext.Message.CustomMetas = aContext.Message.CustomMetas.AddRange(lCustomMetasClone.Where(aX => !string.IsNullOrEmpty(aX.Key) && !string.IsNullOrEmpty(aX.Value)));

            #endregion
        }

        private void RemoveDuplicates(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            // Same rule as the request overload: the first non-empty value per mapped key stays
            // and later ones are removed, with the removed key and value kept in the exception's
            // Data since its message names no key.
            var lCustomMetasToCheck = aContext.Message.CustomMetas.ToList();
            var lKeysAndValues = new Dictionary<string, string>();

            foreach (var lCustomMeta in lCustomMetasToCheck)
            {
                try
                {
                    var lCleanedKey = GetMappedKey(lCustomMeta.Key);

                    if (string.IsNullOrEmpty(lCleanedKey))
                    {
                        continue;   // Not a metadata -> Skip
                    }

                    if (string.IsNullOrEmpty(lCustomMeta.Value))
                    {
                        continue;   // No value -> Skip
                    }

                    // Check if the key is already present in the list
                    if (lKeysAndValues.ContainsKey(lCleanedKey))                        // The key is already present
                    {
                        // This is a duplicate
                        aContext.Message.CustomMetas = aContext.Message.CustomMetas.Remove(lCustomMeta);
                        aContext.LoggerInfo.StatusExceptions.Add(new InvalidResponseException($"Deze Metadata was een duplicaat en is uit de lijst verwijderd")
                        {
                            Data =
                            {
                                {lCustomMeta.Key, lCustomMeta.Value},
                            }
                        });
                        continue;
                    }
                    lKeysAndValues.Add(lCleanedKey, lCustomMeta.Value);
                }
                catch (Exception lEx)
                {
                    aContext.Exceptions = aContext.Exceptions.Add(new EhBoxException()
                    {
                        HelpLink = lEx.HelpLink,
                        Message = lEx.Message,
                        Source = lEx.Source,
                    });

                    _logger.SetCallerMethod(aContext.LoggerInfo.Callermethod);
                    _logger.SetPractice(aContext.LoggerInfo.PracticeInfo);
                    _logger.SetVerstrekkers(aContext.LoggerInfo.VerstrekkerInfosList);
                    _logger.Error(lEx.Message, lEx);
                }
            }
        }

        /// <summary>
        /// Decrypts and normalizes each patient value and renames its key to the canonical
        /// constant, leaving non-patient entries as they are; a decryption failure is handled
        /// inside GetMappedValue, which falls back to normalizing the raw value.
        /// </summary>
        private void DecryptValues(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
        {
            var lCustomMetasClone = aContext.Message.CustomMetas.ToList();

            #region Decrypt data

            foreach (var lCustomMeta in lCustomMetasClone)
            {
                try
                {
                    var lCleanedKey = GetMappedKey(lCustomMeta.Key);
                    if (string.IsNullOrEmpty(lCleanedKey))
                    {
                        continue;   // Not a metadata -> Skip
                    }

                    if (string.IsNullOrEmpty(lCustomMeta.Value))
                    {
                        continue;   // No value -> Skip
                    }

                    var lMappedValue = GetMappedValue(lCleanedKey, lCustomMeta.Value, aContext.LoggerInfo, true);

                    switch (lCleanedKey)
                    {
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH;
                            lCustomMeta.Value = lMappedValue;
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_LASTNAME:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_LASTNAME;
                            lCustomMeta.Value = lMappedValue;
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_FIRSTNAME:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_FIRSTNAME;
                            lCustomMeta.Value = lMappedValue;
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE;
                            lCustomMeta.Value = lMappedValue;
                            break;
                        case Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE:
                            lCustomMeta.Key = Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE;
                            lCustomMeta.Value = lMappedValue;
                            break;
                    }
                }
                catch (FormatException lEx)
                {
                    // A FormatException is added to the context's exceptions and sets the logger
                    // context, but writes no error log entry, unlike the general catch below.
                    aContext.Exceptions = aContext.Exceptions.Add(new EhBoxException()
                    {
                        HelpLink = lEx.HelpLink,
                        Message = lEx.Message,
                        Source = lEx.Source,
                    });

                    _logger.SetCallerMethod(aContext.LoggerInfo.Callermethod);
                    _logger.SetPractice(aContext.LoggerInfo.PracticeInfo);
                    _logger.SetVerstrekkers(aContext.LoggerInfo.VerstrekkerInfosList);
                }
                catch (Exception lEx)
                {
                    aContext.Exceptions = aContext.Exceptions.Add(new EhBoxException()
                    {
                        HelpLink = lEx.HelpLink,
                        Message = lEx.Message,
                        Source = lEx.Source,
                    });

                    _logger.SetCallerMethod(aContext.LoggerInfo.Callermethod);
                    _logger.SetPractice(aContext.LoggerInfo.PracticeInfo);
                    _logger.SetVerstrekkers(aContext.LoggerInfo.VerstrekkerInfosList);
                    _logger.Error(lEx.Message, lEx);
                }
            }

            #endregion

            #region Make sure there are no duplicates when saving

            aContext.Message.CustomMetas = aContext.Message.CustomMetas.Clear();

            // Unlike the send path, this rebuild keeps entries with an empty key or value.
            aContext.Message.CustomMetas = aContext.Message.CustomMetas.AddRange(lCustomMetasClone);

            #endregion
        }

        /// <summary>
        /// Returns the value unchanged when the mapped key, uppercased, does not start with
        /// VALVIVEXPATIENT; otherwise it decrypts if asked and then normalizes sex, language and
        /// birth values, passing last and first names through. If anything throws, for instance
        /// decryption of a value that is not encrypted, the error is logged and the raw value is
        /// normalized instead, so such values still come out mapped.
        /// </summary>
        private string GetMappedValue(string aCleanedKey, string aDirtyValue, LoggerInfo aLogInfoRequest, bool aNeedsDecrypt)
        {
            if (!aCleanedKey.ToUpper().StartsWith("VALVIVEXPATIENT"))
            {
                return aDirtyValue;           // Not a metadata -> return the original value
            }

            try
            {
                // When the value can't be decrypted?  -> ERROR
                var lDecryptedValue = aDirtyValue;
                if (aNeedsDecrypt)
                {
                    lDecryptedValue = StringCipher.Decrypt(aDirtyValue, "__METADATA_CIPHER_PASSPHRASE__");
                }

                switch (aCleanedKey)
                {
                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE:
                        return MapSexeValue(lDecryptedValue);

                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE:
                        return MapLanguageValue(lDecryptedValue);

                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH:
                        return MapBirthValue(lDecryptedValue);

                    default:
                        return lDecryptedValue;
                }
            }
            catch (Exception lEx)
            {
                _logger.SetCallerMethod(aLogInfoRequest.Callermethod);
                _logger.SetPractice(aLogInfoRequest.PracticeInfo);
                _logger.SetVerstrekkers(aLogInfoRequest.VerstrekkerInfosList);
                _logger.Error(lEx.Message, lEx);

                switch (aCleanedKey)
                {
                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE:
                        return MapSexeValue(aDirtyValue);

                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE:
                        return MapLanguageValue(aDirtyValue);

                    case Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH:
                        return MapBirthValue(aDirtyValue);

                    default:
                        return aDirtyValue;
                }
            }
        }

        /// <summary>
        /// Returns the date part as yyyy/MM/dd, dropping any time of day, or null when
        /// DateTime.TryParse under the current culture can't read the value.
        /// </summary>
        private string? MapBirthValue(string? aDecryptedValue)
        {
            if (!DateTime.TryParse(aDecryptedValue, out var lDateTime))
            {
                return null;
            }

            return lDateTime.ToString("yyyy/MM/dd");
        }

        private string? MapLanguageValue(string? aDecryptedValue)
        {
            return aDecryptedValue;
        }

        /// <summary>
        /// Maps by the first character after Trim and ToUpper: M to male, V or F to female, X to
        /// the transgender constant, and anything else, or null or empty input, to an empty string;
        /// e.g. " female" starts with F and maps to female.
        /// </summary>
        private string MapSexeValue(string? aDecryptedValue)
        {
            if (string.IsNullOrEmpty(aDecryptedValue))
            {
                return string.Empty;
            }

            switch (aDecryptedValue.Trim().ToUpper().Substring(0, 1))
            {
                case "M":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE_MALE;
                case "V":
                case "F":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE_FEMALE;
                case "X":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE_TRANSGENDER;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Keys that don't start with ECPATIENT or CGMPATIENT, checked case-insensitively before
        /// trimming, come back unchanged, so a key with a leading space is returned as is. Prefixed
        /// keys are trimmed, uppercased and mapped in pairs to one canonical constant, so
        /// "ecPatientBirth " and "CGMPATIENTBIRTH" both give the birth key; any other prefixed key,
        /// e.g. ECPATIENTADDRESS, gives null, which callers skip.
        /// </summary>
        private string? GetMappedKey(string aDirtyKey)
        {
            if (!aDirtyKey.ToUpper().StartsWith("ECPATIENT") && !aDirtyKey.ToUpper().StartsWith("CGMPATIENT"))
            {
                return aDirtyKey;           // Not a metadata -> return the original value
            }

            switch (aDirtyKey.ToUpper().Trim())
            {
                case "CGMPATIENTSEXE":
                case "ECPATIENTSEXE":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE;
                case "CGMPATIENTLANGUAGE":
                case "ECPATIENTLANGUAGE":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_LANGUAGE;
                case "CGMPATIENTBIRTH":
                case "ECPATIENTBIRTH":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_BIRTH;
                case "CGMPATIENTLASTNAME":
                case "ECPATIENTLASTNAME":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_LASTNAME;
                case "CGMPATIENTFIRSTNAME":
                case "ECPATIENTFIRSTNAME":
                    return Constants.MetaDataKeys.VALVIVEX_PATIENT_FIRSTNAME;
                default:
                    return null;
            }
        }
    }
}
