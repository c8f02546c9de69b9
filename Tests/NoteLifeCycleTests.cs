/*
 * Follows notes from start to end. The tests cover creation from the tray with the user's
 * settings, saving on quit and reopening on the next start, the delete prompt on close, and the
 * settings dialog showing the stored values.
 */
using ALVIMEX.Framework.Entities;
using MYNotes;
using MYNotes.Forms;
using MYNotes.Helpers;
using MYNotes.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class NoteLifeCycleTests : NoteTestBase
{
    [Fact]
    public void NewNoteFromTheTrayUsesTheSettings()
    {
        // Position 32 puts a new note at the bottom right of the primary screen's working area, as
        // the asserts show.
        Settings.Default.NoteForm_StartPosition = 32;
        Settings.Default.NoteForm_Background_Color = Color.FromArgb(255, 170, 220, 255);
        Settings.Default.NoteForm_Font = new Font(FontFamily.GenericSerif, 14f);
        Settings.Default.NoteForm_Collapsed = true;

        var noteForm = NewNote();

        Assert.Equal(L.NOTEFORM_ToolStripMenuItem_NewNote_Text, noteForm.Text);
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, noteForm.Right);
        // The bottom is checked against the saved full height, because the note starts rolled up
        // at 39 pixels while its position uses the full height.
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Bottom, noteForm.Top + noteForm.NoteFormSetting.Height);
        Assert.Equal(Color.FromArgb(255, 170, 220, 255).ToArgb(), noteForm.BackColor.ToArgb());
        Assert.Equal(Color.FromArgb(255, 170, 220, 255).ToArgb(), Find<RichTextBox>(noteForm).BackColor.ToArgb());
        Assert.Equal(14f, Find<RichTextBox>(noteForm).Font.Size);
        Assert.True(noteForm.IsCollapsed);
        Assert.Equal(39, noteForm.Height);
    }

    [Fact]
    public void QuitSavesTheNotesAndTheNextStartShowsThemAgain()
    {
        // Opened with its own font and colour strings and no saved setting, like a note from the
        // tray.
        var written = Program.OpenNote(new Note
        {
            note_id = Guid.NewGuid().ToString(),
            subject = "Einkauf",
            font = "Courier New, 15pt",
            color = Color.FromArgb(255, 200, 255, 200).ToArgb().ToString()
        }, null);
        Find<RichTextBox>(written).Text = "Milch und Brot";
        written.Location = new Point(30, 40);
        written.Width = 300;
        // Set after the first note opens, so only the second note starts rolled up.
        Settings.Default.NoteForm_Collapsed = true;
        var rolledUp = NewNote();
        // The rolled-up window is 39 pixels tall, but its NoteFormSetting keeps the full height.
        var height = rolledUp.NoteFormSetting.Height;

        // Quit saves and closes every note without the delete prompt; DoEvents lets the closes
        // run.
        ClickTrayItem(L.NOTIFYICON_ToolStripMenuItem_Quit_Text);
        Application.DoEvents();

        Assert.True(written.IsDisposed && rolledUp.IsDisposed);
        // Clearing the list and the exit flag makes this a fresh start that reads the saved file
        // back.
        NoteFormManager.NoteForms.Clear();
        CurrentSession.ApplicationExitRequested = false;
        Program.OpenSavedNotes();
        Assert.Equal(2, NoteFormManager.NoteForms.Count);
        var restored = NoteFormManager.NoteForms.Single(noteForm => noteForm.Text == "Einkauf");
        Assert.Equal("Milch und Brot", Find<RichTextBox>(restored).Text.TrimEnd());
        Assert.Equal(15f, Find<RichTextBox>(restored).Font.Size);
        Assert.Equal(Color.FromArgb(255, 200, 255, 200).ToArgb(), restored.BackColor.ToArgb());
        Assert.Equal(new Point(30, 40), restored.Location);
        Assert.Equal(300, restored.Width);
        var restoredRolledUp = NoteFormManager.NoteForms.Single(noteForm => noteForm != restored);
        Assert.True(restoredRolledUp.IsCollapsed);
        Assert.Equal(39, restoredRolledUp.Height);
        // The rolled-up note comes back rolled up and still has its full height in
        // NoteFormSetting.
        Assert.Equal(height, restoredRolledUp.NoteFormSetting.Height);
    }

    [Fact]
    public void ClosingANoteAsksAndOnlyYesDeletesIt()
    {
        var kept = NewNote();
        var deleted = NewNote();
        string caption = null;

        // The first prompt is answered No and its caption is captured; the second prompt is
        // answered Yes.
        AnswerDialog(dialog => { caption = dialog.Text; dialog.DialogResult = DialogResult.No; });
        kept.Close();
        AnswerDialog(dialog => dialog.DialogResult = DialogResult.Yes);
        deleted.Close();

        Assert.Equal(L.NOTEFORM_MESSAGE_DELETE_NOTE_Caption, caption);
        Assert.False(kept.IsDisposed);
        Assert.True(deleted.IsDisposed);
        // Only Yes removes the note, both from the open list and from the saved file, which
        // RemoveNote rewrites.
        Assert.Equal(new[] { kept }, NoteFormManager.NoteForms);
        Assert.Equal(new[] { kept.Note.note_id }, CurrentSession.LoadNotes().Select(saved => saved.note.note_id));
    }

    [Fact]
    public void UserSettingsFromTheTrayShowTheStoredSettings()
    {
        Settings.Default.NoteForm_StartPosition = 32;
        Settings.Default.NoteForm_Collapsed = true;
        Form shown = null;
        object position = null;
        bool collapsed = false;

        AnswerDialog(dialog =>
        {
            shown = dialog;
            position = Find<ComboBox>(dialog, "comboBoxNoteForm_StartPosition").SelectedValue;
            collapsed = Find<CheckBox>(dialog, "checkBoxNoteForm_Collapsed").Checked;
            // Closing the dialog lets ShowDialog return, so the tray handler can finish.
            dialog.Close();
        });
        ClickTrayItem(L.NOTIFYICON_ToolStripMenuItem_UserSettings_Text);

        Assert.IsType<UserSettingsForm>(shown);
        Assert.Equal(32, position);
        Assert.True(collapsed);
    }
}
