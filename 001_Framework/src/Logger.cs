using System;
using System.IO;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using ALVIMEX.Framework.Helpers;

public static class Logger
{
    private static readonly string LogDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

    /// <summary>
    /// Call before Application.Run so UI-thread exceptions reach the handler. Each further call
    /// adds the handler again.
    /// </summary>
    public static void Init()
    {
        // Hook up the global UI thread exception handler
        Application.ThreadException += Application_ThreadException;

        // Make sure log directory exists
        if (!Directory.Exists(LogDirectory))
            Directory.CreateDirectory(LogDirectory);
    }

    /// <summary>
    /// With a handler attached, WinForms no longer shows its default error dialog.
    /// </summary>
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {

        // Build a rich log object
        var logObject = new
        {
            Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            e.Exception.Message,
            ExceptionType = e.Exception.GetType().ToString(),
            e.Exception.StackTrace,
            e.Exception.Source,
            TargetSite = e.Exception.TargetSite?.ToString(),
            InnerException = e.Exception.InnerException?.ToString(),
            UserSecurityHelper.CurrentAgent.security_identifier,
            UserSecurityHelper.CurrentAgent.pc_machine_name,
            UserSecurityHelper.CurrentAgent.pc_user_name
        };

        // File name style: Log_20251127153915123.json, to the millisecond, so a second error
        // within the same second gets its own file.
        var fileName = $"Log_{DateTime.Now:yyyyMMddHHmmssfff}.json";
        var fullPath = Path.Combine(LogDirectory, fileName);

        var jsonOptions = new JsonSerializerOptions
        {
            WriteIndented = true
        };

        File.WriteAllText(fullPath, JsonSerializer.Serialize(logObject, jsonOptions));
    }
}
