/*
 * Picks a file from a directory by the yyyyMMddHHmmss stamp at the front of its name, so the
 * import readers can take the newest export.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ALVIMEX.Framework.Helpers
{
    internal class FileHelper
    {
      
        public static string GetFileByAge(string directory, bool newest, string pattern = "*_de_psd_*.csv")
        {
            var files = Directory.GetFiles(directory, pattern);
            // Names without a parsable stamp are dropped; if none is left, FirstOrDefault yields
            // null and so does the method.
            if (files.Length == 0) return null;

            var fileInfos = files.Select(f => new
                {
                    Path = f,
                    Timestamp = ParseTimestamp(Path.GetFileName(f))
                })
                .Where(x => x.Timestamp.HasValue);

            return newest 
                ? fileInfos.OrderByDescending(x => x.Timestamp).FirstOrDefault()?.Path 
                : fileInfos.OrderBy(x => x.Timestamp).FirstOrDefault()?.Path;
        }

        private static DateTime? ParseTimestamp(string fileName)
        {
            var parts = fileName.Split('_');
            if (parts.Length == 0) return null;

            var datePart = parts[0]; // e.g., 20250530165238
            // The text before the first underscore must match the fourteen-digit layout exactly
            // under the invariant culture; otherwise the result is null.
            if (DateTime.TryParseExact(datePart, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDate))
            {
                return parsedDate;
            }

            return null;
        }
    }
}
