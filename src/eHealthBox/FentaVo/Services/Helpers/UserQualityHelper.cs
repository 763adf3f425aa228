/*
 * Maps an identification number to a quality label for a profession or organisation. GetQuality
 * strips non-digits and drops the leading zero of a 10-digit value. It then chooses the label from
 * the first two digits, or, for prefixes 71, 72 and 79, from the first three. Null or blank input
 * returns null, and any digits with no mapping throw UserQualityException.
 */
using System;
using System.Text.RegularExpressions;
using FentaVo.eHealthBox.FentaVo.Exceptions;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers
{
    public class UserQualityHelper
    {
        /// <summary>
        /// Always returns false; no state lies behind it.
        /// </summary>
        public static bool LastOk
        {
            get { return false; }
        }

        /// <summary>
        /// A mutable public static field returned for the 710–726 range, so reassigning it changes
        /// what GetQuality returns.
        /// </summary>
        public static string Hospital = "HOSPITAL";

        public static string GetQuality(string aRiziv)
        {
            if (string.IsNullOrWhiteSpace(aRiziv))
            {
                return null;
            }
            
            // E.g. "1-23456-78-901" becomes "12345678901".
            var lRizivDigits = Regex.Replace(aRiziv, @"[^\d]", "");

            // A 10-digit value starting with 0 loses that zero, e.g. "0123456789" becomes
            // "123456789"; 11-digit values are left as they are.
            if (lRizivDigits.Length == 10 && lRizivDigits.StartsWith("0"))
            {
                lRizivDigits = lRizivDigits.Substring(1);
            }

            // Only group 1, the first two digits, and group 2, the optional third digit, are read.
            // With fewer than two digits there is no match, group 1 is empty and parsing fails.
            var result = Regex.Match(lRizivDigits, @"(\d{2})(\d{1})?(\d{3})*(\d{2})*(\d{3})*");
            var lRizivData = result.Groups;

            // A prefix like "05" parses to 5, which no branch below covers.
            if (int.TryParse(lRizivData[1].Value, out var lRizivQuality))
            {
                // The ranges do not overlap, so the order of checks does not change the result;
                // several codes share a label, e.g. 58 and 61.
                if (lRizivQuality >= 10 && lRizivQuality <= 19)
                {
                    return "DOCTOR";
                }
                if (lRizivQuality >= 20 && lRizivQuality <= 29)
                {
                    return "PHARMACIST";
                }
                if (lRizivQuality >= 30 && lRizivQuality <= 39)
                {
                    return "DENTIST";
                }
                if (lRizivQuality == 40)
                {
                    return "MIDWIFE";
                }
                if (lRizivQuality >= 41 && lRizivQuality <= 49)
                {
                    return "NURSE";
                }
                if (lRizivQuality >= 50 && lRizivQuality <= 55)
                {
                    return "PHYSIOTHERAPIST";
                }
                if (lRizivQuality == 56)
                {
                    return "DIETICIAN";
                }
                if (lRizivQuality == 57)
                {
                    return "PODOLOGIST";
                }
                if (lRizivQuality == 58)
                {
                    return "LOGOPEDIST";
                }
                if (lRizivQuality == 59)
                {
                    return "ORTHOPTIST";
                }
                if (lRizivQuality == 60)
                {
                    return "OPTICIAN";
                }
                if (lRizivQuality == 61)
                {
                    return "LOGOPEDIST";
                }
                if (lRizivQuality == 62)
                {
                    return "TRUSS_MAKER";
                }
                if (lRizivQuality == 63)
                {
                    return "IMPLANTPROVIDER";
                }
                if (lRizivQuality == 64)
                {
                    return "TRUSS_MAKER";
                }
                if (lRizivQuality == 65)
                {
                    return "OCCUPATIONAL_THERAPIST";
                }
                if (lRizivQuality == 66)
                {
                    return "OPTICIAN";
                }
                if (lRizivQuality == 67)
                {
                    return "AUDICIAN";
                }
                if (lRizivQuality == 68)
                {
                    return "PHARMACIST-BIOLOGIST";
                }
                if (lRizivQuality == 69)
                {
                    return "PHARMACIST-BIOLOGIST";
                }
                if ((lRizivQuality >= 71 && lRizivQuality <= 72) || lRizivQuality == 79)
                {
                    // Group 2 is empty when only two digits remain, so this yields no label.
                    if (int.TryParse(lRizivData[2].Value, out var lOrganisatieType))
                    {
                        // The prefix and third digit are joined as text, e.g. 71 and 4 give 714, a
                        // hospital, and 79 and 6 give 796. Other 79 values and 727–729 fall
                        // through to the throw.
                        var lInstelingVolledig = int.Parse(lRizivQuality + lOrganisatieType.ToString());

                        if (lInstelingVolledig >= 710 && lInstelingVolledig <= 726)
                        {
                            return Hospital;
                        }
                        if (lInstelingVolledig == 796)
                        {
                            return "AMBU_SERVICE";
                        }
                    }
                }
                if (lRizivQuality >= 80 && lRizivQuality <= 94)
                {
                    return "PRACTICAL_NURSE";
                }
            }

            // Reached for fewer than two digits, prefixes 00–09, 70, 73–78 and 95–99, and the
            // unmatched 71, 72 and 79 cases.
            throw new UserQualityException(aRiziv);
        }
    }
}
