/*
 * Builds one Agent for the running process the first time the class is touched. It takes the
 * current Windows identity's SID and the environment's machine and user names, and uses an empty
 * SID where none can be read.
 */
using System;
using System.Security.Principal;
using ALVIMEX.Framework.Entities;

namespace ALVIMEX.Framework.Helpers
{
    public static class UserSecurityHelper
    {
        public static Agent CurrentAgent { get; } = new Agent
        {
            security_identifier = GetSecurityIdentifier(),
            pc_machine_name = Environment.MachineName,
            pc_user_name = Environment.UserName
        };

        /// <summary>
        /// Mono has no SIDs and throws NotImplementedException, so the SID stays empty there.
        /// </summary>
        private static string GetSecurityIdentifier()
        {
            try
            {
                // User can be null, and the SID is then the empty string as well.
                return WindowsIdentity.GetCurrent().User?.Value ?? "";
            }
            catch (NotImplementedException)
            {
                return "";
            }
        }
    }
}
