/*
 * Builds LoggerInfo objects for logging from three kinds of request: an update-practice request, a
 * logger-info request and a set-supplier request. Each extension method fills PracticeInfo from
 * the request and then adds VerstrekkerInfo entries to VerstrekkerInfosList. It adds to that list
 * directly without creating it, so it relies on LoggerInfo creating the list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.DTO;

namespace FentaVo.eHealthBox.FentaVo.Mappers
{
    public static class LoggingMapper
    {
        public static LoggerInfo ToLoggerInfo(this IDaUpdatePracticeRequest aRequest)
        {
            var result = new LoggerInfo
            {
                PracticeInfo = new PracticeInfo
                {
                    Practice = new LogPractice
                    {
                        InstallationId = aRequest.Practice?.InstallationId,
                        PracticeName = aRequest.Practice?.PracticeName,
                        DentAdminVersion = aRequest.Practice?.DentAdminVersion,
                        PracticeLanguageId = aRequest.Practice?.Language
                    }
                }
            };

            // With no verstrekkers the result carries only practice data, and the licenses are not
            // read at all, even when there are some.
            if (aRequest.Verstrekkers == null || aRequest.Verstrekkers.Length == 0)
            {
                return result;
            }

            var verstrekkerInfos = new List<VerstrekkerInfo>();
            var logVerstrekkers = new List<LogVerstrekker>();

            // Null entries are dropped, and the remaining verstrekkers form the pool that each
            // license is matched against by INSS.
            foreach (var foundVerstrekker in aRequest.Verstrekkers)
            {
                if (foundVerstrekker == null)
                {
                    continue;
                }

                logVerstrekkers.Add(foundVerstrekker);
            }

            // Each license gives one VerstrekkerInfo. With no matching verstrekker it holds a
            // fresh LogVerstrekker with Id 0 and an empty abbreviation, built from the license's
            // names and INSZ.
            foreach (var license in aRequest.Licenses)
            {
                // Matching is by equality of Inss and Insz, so several verstrekkers can match one
                // license.
                var verstrekkers = logVerstrekkers.Where(aV => aV.Inss == license.Insz).ToList();

                var verstrekkerInfo = new VerstrekkerInfo
                {
                    CurrentLogVerstrekker = new LogVerstrekker
                    {
                        Id = 0,
                        FirstName = license.Voornaam,
                        LastName = license.Naam,
                        Abbreviation = string.Empty,
                        Inss = license.Insz
                    },
                    CrmLicenseNumber = license.CrmLicenseNumber
                };

                if (verstrekkers.Any())
                {
                    // The lower-cased abbreviation of the first match is the reference, and
                    // verstrekkerFromDb is the first match whose lower-cased abbreviation differs
                    // from it. Example: matches abbreviated "AB", "ab" and "CD" give the "CD" one,
                    // while matches "AB" and "ab" give null.
                    var firstAbbreviation = verstrekkers.First()?.Abbreviation.ToLower();

                    var verstrekkerFromDb = verstrekkers.FirstOrDefault(aL =>
                        !aL.Abbreviation.ToLower().Equals(firstAbbreviation));

                    // When every match shares the first abbreviation, the names still come from
                    // the license, but Id and abbreviation come from the first match.
                    if (verstrekkerFromDb == null)
                    {
                        verstrekkerInfo.CurrentLogVerstrekker = new LogVerstrekker
                        {
                            Id = verstrekkers.First().Id,
                            FirstName = license.Voornaam,
                            LastName = license.Naam,
                            Abbreviation = verstrekkers.First()?.Abbreviation,
                            Inss = license.Insz,
                        };
                    }
                    else
                    {
                        // A differing verstrekker is used as it is, with its own names instead of
                        // the license's.
                        verstrekkerInfo.CurrentLogVerstrekker = verstrekkerFromDb;
                    }
                }

                verstrekkerInfos.Add(verstrekkerInfo);
            }

            result.VerstrekkerInfosList.AddRange(verstrekkerInfos);

            return result;
        }

        public static LoggerInfo ToLoggerInfo(this ILoggerInfoRequest aRequest)
        {
            var result = new LoggerInfo
            {
                PracticeInfo = new PracticeInfo
                {
                    CrmLicenseNumber = aRequest.PracticeCRMLicenseNumber
                }
            };

            // Without an active verstrekker only the practice CRM license number is logged, and
            // UserCRMLicenseNumber is dropped.
            if (aRequest.ActieveVerstrekker == null)
            {
                return result;
            }

            result.VerstrekkerInfosList.Add(new VerstrekkerInfo
            {
                CrmLicenseNumber = aRequest.UserCRMLicenseNumber,
                CurrentLogVerstrekker = aRequest.ActieveVerstrekker
            });

            return result;
        }

        /// <summary>
        /// Unlike the ILoggerInfoRequest overload, this one always adds one VerstrekkerInfo, even
        /// when ActieveVerstrekker is null.
        /// </summary>
        public static LoggerInfo ToLoggerInfo(this IDaFentaVoSetSupplierRequest aRequest)
        {
            return new LoggerInfo
            {
                PracticeInfo = new PracticeInfo
                {
                    CrmLicenseNumber = aRequest.PracticeCRMLicenseNumber
                },
                VerstrekkerInfosList =
                {
                    new VerstrekkerInfo
                    {
                        CurrentLogVerstrekker = aRequest.ActieveVerstrekker,
                        CrmLicenseNumber = aRequest.UserCRMLicenseNumber
                    }
                }
            };
        }
    }
}
