/*
 * Checks that an exception thrown while a note paints is caught by the handler Logger.Init
 * installs. The form stays open, and exactly one JSON log file is written into the Logs folder
 * beside the program. The entry records the message, the exception type and the current agent.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

public class LoggerTests : NoteTestBase
{
    [Fact]
    public void AnUnhandledUiExceptionIsLoggedAndTheProgramGoesOn()
    {
        var logDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        Logger.Init();
        // Files that existed before are excluded, so only the new log is read.
        var before = Directory.GetFiles(logDirectory);
        var noteForm = NewNote();

        var thrown = false;
        noteForm.Paint += (sender, e) =>
        {
            // Throws only on the first paint, so later repaints during the pump succeed.
            if (thrown) return;
            thrown = true;
            throw new InvalidOperationException("Notiz kaputt");
        };
        noteForm.Invalidate();
        Pump(300);

        Assert.False(noteForm.IsDisposed);
        var log = Directory.GetFiles(logDirectory).Except(before).Single();
        Assert.Matches(@"Log_\d{17}\.json$", log);
        var entry = JsonDocument.Parse(File.ReadAllText(log)).RootElement;
        Assert.Equal("Notiz kaputt", entry.GetProperty("Message").GetString());
        Assert.Equal("System.InvalidOperationException", entry.GetProperty("ExceptionType").GetString());
        Assert.Equal(Environment.MachineName, entry.GetProperty("pc_machine_name").GetString());
        Assert.Equal(Environment.UserName, entry.GetProperty("pc_user_name").GetString());
        // Expects the empty SID that UserSecurityHelper uses where no SID can be read.
        Assert.Equal("", entry.GetProperty("security_identifier").GetString());
    }
}
