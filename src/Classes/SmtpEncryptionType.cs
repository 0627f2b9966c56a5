/*
 * Integer codes for SMTP encryption modes, with Enum mapping each code to its display label.
 */
using System.Collections.Generic;

namespace ProofOfLife.Classes
{
    public class SmtpEncryptionType
    {
        public SmtpEncryptionType()
        {
        }

        public static int None = 0;
        /// <summary>
        /// MonitorClient turns on EnableSsl only for this value.
        /// </summary>
        public static int StartTls = 1;
        public static Dictionary<int, string> Enum = new Dictionary<int, string>
        {
            {None, "None" },
            {StartTls, "STARTTLS" }
        };
    }
}
