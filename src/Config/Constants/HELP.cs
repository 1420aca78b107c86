/*
 * Groups help-page web addresses as string constants, nested first by purpose (general help or
 * store contact) and then by language. Under each purpose, ENGLISH and KOREAN declare the same
 * field names, so a caller switches language by switching class and reads the same field.
 */
namespace Mystic.Config.Constants
{
    public static class HELP
    {
        public static class GENERAL {
            public static class ENGLISH {
                public readonly static string
                    BUG_REPORT = "https://support.example/en/bug-report",
                    DATA_LOST = "https://support.example/en/data-lost",
                    SUGGESTIONS = "https://support.example/en/suggestions";
            }

            public static class KOREAN {
                public readonly static string
                    BUG_REPORT = "https://support.example/ko/bug-report",
                    DATA_LOST = "https://support.example/ko/data-lost",
                    SUGGESTIONS = "https://support.example/ko/suggestions";
            }
        }

        /// <summary>
        /// Holds one CONTACT entry per language.
        /// </summary>
        public static class STORE {
            public static class ENGLISH {
                public readonly static string
                    CONTACT = "https://support.example/en/store-contact";
            }

            public static class KOREAN {
                public readonly static string
                    CONTACT = "https://support.example/ko/store-contact";
            }
        }
    }
}
