/*
 * Gives each test a fresh start and helpers that drive the app through its own entry points. The
 * constructor resets the settings and reloads localization, and Dispose disposes and forgets every
 * note form the test opened. ClickTrayItem builds the tray menu and clicks an item by its
 * localized text, and NewNote uses it and returns the newest form. AnswerDialog, SendMessage and
 * Pump cover modal dialogs, window messages and message pumping. Test parallelization is off for
 * the assembly because all tests share these static settings and the static note list.
 */
using ALVIMEX.Framework.Helpers;
using MYNotes;
using MYNotes.Forms;
using MYNotes.Helpers;
using MYNotes.Properties;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as Main does (de-DE localization, default settings, no open note) and closes
/// the notes it opened.
/// </summary>
public abstract class NoteTestBase : IDisposable
{
    /// <summary>
    /// Expression-bodied, so after LoadLocalizationSettings it returns the newly loaded strings.
    /// </summary>
    protected static LocalizationSettings L => SettingsManager.LocalizationSettings;

    protected NoteTestBase()
    {
        Settings.Default.Reset();
        SettingsManager.LoadLocalizationSettings(Settings.Default.Language);
        CurrentSession.ApplicationExitRequested = false;
    }

    public void Dispose()
    {
        // The flag is raised only around the disposal and cleared afterwards, so the next test
        // starts with it false.
        CurrentSession.ApplicationExitRequested = true;
        NoteFormManager.NoteForms.ForEach(noteForm => noteForm.Dispose());
        NoteFormManager.NoteForms.Clear();
        CurrentSession.ApplicationExitRequested = false;
    }

    protected static void ClickTrayItem(string text)
    {
        // Single throws if no item or several items carry the text, so a missing or duplicated
        // localized string fails the test.
        Program.CreateTrayMenu().Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
    }

    protected static NoteForm NewNote()
    {
        ClickTrayItem(L.NOTIFYICON_ToolStripMenuItem_NewNote_Text);
        // Relies on the click appending the new form to the end of NoteFormManager.NoteForms.
        return NoteFormManager.NoteForms.Last();
    }

    protected static ToolStripMenuItem MenuItem(NoteForm noteForm, string text)
    {
        return noteForm.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == text);
    }

    protected static T Find<T>(Control parent, string name = null) where T : Control
    {
        // Depth-first: a control is checked before its children, the first match in control order
        // wins, and null comes back if nothing matches.
        foreach (Control control in parent.Controls)
        {
            if (control is T found && (name == null || control.Name == name)) return found;
            var inner = Find<T>(control, name);
            if (inner != null) return inner;
        }
        return null;
    }

    /// <summary>
    /// Lets the next modal dialog be answered from a timer while the code under test waits on it.
    /// </summary>
    protected static void AnswerDialog(Action<Form> answer)
    {
        // A Windows Forms timer ticks on the message loop that the modal dialog itself runs. It
        // polls every 100 ms until a modal form is open and disposes itself first, so the answer
        // runs once.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog == null) return;
            timer.Dispose();
            answer(dialog);
        };
        timer.Start();
    }

    protected static void SendMessage(Form form, int msg, int wParam)
    {
        var message = Message.Create(form.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
        // WndProc is protected, so reflection calls it directly and the message is handled at once
        // instead of being queued.
        typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { message });
    }

    protected static void Pump(int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        // Busy-waits while processing messages, so timers and posted messages get handled during
        // the wait.
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
        }
    }
}
