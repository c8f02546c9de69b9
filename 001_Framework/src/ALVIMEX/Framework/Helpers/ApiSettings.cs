/*
 * Serializable settings for reaching an API, with every string starting empty rather than null.
 */
using System;

namespace ALVIMEX.Framework.Helpers
{
    [Serializable]
    public class ApiSettings
    {
        public string ApiUrl { get; set; } = "";
        public string ApiKey { get; set; } = "";
        public string UserName { get; set; } = "";
        public string PasswordEncrypted { get; set; } = "";
    }
}
