/*
 * Holds shared string and number constants: the application number, the metadata password, eHealth
 * folder, environment and receiver-type names, metadata keys with their allowed values, and the
 * numeric response codes. Nested classes group them so callers write paths such as
 * Constants.MetaDataKeys.VALVIVEX_PATIENT_SEXE. The one instance member stores the
 * test-environment flag passed to the constructor.
 */
namespace FentaVo.Common;

public class Constants
    {
        public const string APPLICATION_NUMBER = "<APPLICATION_NUMBER>";
        public const string META_DATA_PW = "<META_DATA_PASSWORD>";
        private readonly bool _isTestEnvironment;

        public Constants(bool aIsTestEnvironment)
        {
            _isTestEnvironment = aIsTestEnvironment;
        }

        /// <summary>
        /// Parses a new DateTime on every read. The value is midnight on 30 December 1899, the day
        /// OLE Automation dates count from, so it equals DateTime.FromOADate(0).
        /// </summary>
        public static DateTime CppNullDateTime
        {
            get
            {
                return
                    DateTime.Parse("1899/12/30 00:00:00");
            }

        }

        public class EHealthFolder
        {
            public const string INBOX = "INBOX";
        }

        public class EHealthEnvironment
        {
            public const string ACCEPTANCE = "acc";
            public const string PRODUCTION = "prod";
        }

        public class ReceiverTypes
        {
            public const string NIHII = "NIHII";
        }

        /// <summary>
        /// Metadata key names, plus the fixed values some of those keys take, as described in the
        /// comments on each key.
        /// </summary>
        public class MetaDataKeys
        {


            /// <summary>
            /// "Man" of "Vrouw"
            /// </summary>
            public const string VALVIVEX_PATIENT_SEXE = "VALVIVEXPatientSexe";
            /// <summary>
            /// De waarde "M" betekent "Man"
            /// </summary>
            public const string VALVIVEX_PATIENT_SEXE_MALE = "M";
            /// <summary>
            /// De waarde "F" betekent "Vrouw"
            /// </summary>
            public const string VALVIVEX_PATIENT_SEXE_FEMALE = "F";
            /// <summary>
            /// De waarde "X" betekent "Transgender"
            /// </summary>
            public const string VALVIVEX_PATIENT_SEXE_TRANSGENDER = "X";

            /// <summary>
            /// "1" voor Frans of "2" voor Nederlands
            /// </summary>
            public const string VALVIVEX_PATIENT_LANGUAGE = "VALVIVEXPatientLanguage";


            /// <summary>
            /// Achternaam van de afzender
            /// </summary>
            public const string VALVIVEX_PATIENT_LASTNAME = "VALVIVEXPatientLastname";

            public const string VALVIVEX_PATIENT_BIRTH = "VALVIVEXPatientBirth";
            public const string VALVIVEX_PATIENT_FIRSTNAME = "VALVIVEXPatientFirstname";

            /// <summary>
            /// Unlike the keys above it, this key has a "TIT-" prefix and no VALVIVEX prefix.
            /// </summary>
            public const string TIT_SENDDATETIME = "TIT-SendDateTime";
        }


        /// <summary>
        /// The 1000 range holds positive outcomes (success, patient created, access granted). The
        /// 2000 range holds failures.
        /// </summary>
        public class FentaVoResponseCodes
        {
            public const int SUCCESS = 1000;
            public const int PATIENT_CREATED = 1001;
            public const int OXY_CITY_ACCESS_GRANTED = 1002;
            public const int DUPLICATE_INSZ = 2000;
            public const int INVALID_INSZ = 2001;
            public const int INVALID_EMAIL = 2002;
            public const int INVALID_TOKEN = 2003;
            public const int COMMON_ERROR = 2004;
            public const int INVALID_TOP = 2005;
            public const int DATABASE_NOT_FOUND = 2006;
            public const int SCHEDULE_COLUMN_NOT_FOUND = 2007;
            public const int PATIENT_NOT_FOUND = 2008;
        }
    }
