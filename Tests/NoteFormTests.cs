/*
 * Drives note windows through menus, dialogs and raw window messages. The tests cover background
 * colour and font with their history lists, hiding and showing the other notes, topmost modes,
 * renaming from the caption menu, and rolling up when the mouse leaves. NewNote, MenuItem, Find,
 * AnswerDialog, SendMessage and Pump come from NoteTestBase. Each AnswerDialog callback handles
 * the modal dialog that the next click opens.
 */
using MYNotes.Forms;
using MYNotes.Helpers;
using MYNotes.Properties;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class NoteFormTests : NoteTestBase
{
    [Fact]
    public void ChosenColourPaintsTheNoteAndLeadsTheHistory()
    {
        CurrentSession.ColorHistory.Clear();
        // Six entries, among them an opaque black built from ARGB values. It has Color.Black's
        // ARGB but is not equal to it by ==.
        CurrentSession.ColorHistory.AddRange(new[] { Color.Red, Color.FromArgb(255, 0, 0, 0), Color.Green, Color.Blue, Color.Gray, Color.White });
        var noteForm = NewNote();
        var colorMenu = MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_BackgroundColor_Text);

        // The dialog answers OK with its starting colour, black.
        AnswerDialog(dialog => dialog.DialogResult = DialogResult.OK);
        // Item 0 opens the colour dialog; the history entries follow.
        colorMenu.DropDownItems[0].PerformClick();

        Assert.Equal(Color.Black.ToArgb(), noteForm.BackColor.ToArgb());
        Assert.Equal(Color.Black.ToArgb(), Find<RichTextBox>(noteForm).BackColor.ToArgb());
        // The note stores the colour as the decimal string of its ARGB integer.
        Assert.Equal(Color.Black.ToArgb().ToString(), noteForm.Note.color);
        // Choosing black puts it first and removes the other black, because the ARGB values match.
        // The list is then cut to five entries, which drops White.
        Assert.Equal(new[] { Color.Black, Color.Red, Color.Green, Color.Blue, Color.Gray }.Select(color => color.ToArgb()),
            CurrentSession.ColorHistory.Select(color => color.ToArgb()));

        noteForm.ContextMenuStrip.Show(noteForm, Point.Empty);
        colorMenu.ShowDropDown();
        // Index 2 gives Red, the second history entry, so history items start at index 1.
        colorMenu.DropDownItems[2].PerformClick();

        Assert.Equal(Color.Red.ToArgb(), noteForm.BackColor.ToArgb());
        Assert.Equal(Color.Red.ToArgb().ToString(), noteForm.Note.color);
    }

    [Fact]
    public void ChosenFontSetsTheNoteFontAndLeadsTheHistory()
    {
        Settings.Default.NoteForm_Font = new Font(FontFamily.GenericMonospace, 11f);
        CurrentSession.FontHistory.Clear();
        // The history starts with serif at 9 points and bold monospace at 11 points.
        CurrentSession.FontHistory.AddRange(new[] { new Font(FontFamily.GenericSerif, 9f), new Font(FontFamily.GenericMonospace, 11f, FontStyle.Bold) });
        var noteForm = NewNote();
        var fontMenu = MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_Font_Text);

        // The dialog answers OK with its starting font, the one of the settings.
        AnswerDialog(dialog => dialog.DialogResult = DialogResult.OK);
        fontMenu.DropDownItems[0].PerformClick();

        Assert.Equal(FontFamily.GenericMonospace.Name, Find<RichTextBox>(noteForm).Font.FontFamily.Name);
        Assert.Equal(11f, noteForm.Note.CurrentFont.Size);
        // Two entries remain, regular monospace first and then serif, so the new font replaced the
        // bold monospace entry.
        Assert.Equal(new[] { FontFamily.GenericMonospace.Name, FontFamily.GenericSerif.Name }, CurrentSession.FontHistory.Select(font => font.FontFamily.Name));
        Assert.Equal(FontStyle.Regular, CurrentSession.FontHistory[0].Style);

        noteForm.ContextMenuStrip.Show(noteForm, Point.Empty);
        fontMenu.ShowDropDown();
        // Index 2 is now the serif font at 9 points.
        fontMenu.DropDownItems[2].PerformClick();

        Assert.Equal(FontFamily.GenericSerif.Name, Find<RichTextBox>(noteForm).Font.FontFamily.Name);
        Assert.Equal(9f, noteForm.Note.CurrentFont.Size);
    }

    [Fact]
    public void OtherNotesAreHiddenAndShown()
    {
        var noteForm = NewNote();
        var other = NewNote();

        // Hiding all notes hides every other note but keeps the one whose menu was used.
        MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_HideAll_Text).PerformClick();
        Assert.True(noteForm.Visible);
        Assert.False(other.Visible);

        MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_ShowAll_Text).PerformClick();
        Assert.True(other.Visible);
    }

    [Fact]
    public void TopMostItemsSetTheNotesTopMost()
    {
        var noteForm = NewNote();
        var other = NewNote();

        // None clears topmost on every note, All sets it on the others but not on this one, and
        // Only me sets it on this note alone.
        MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_TopMostNone_Text).PerformClick();
        Assert.False(noteForm.TopMost || other.TopMost);

        MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_TopMostAll_Text).PerformClick();
        Assert.True(other.TopMost);
        Assert.False(noteForm.TopMost);

        MenuItem(noteForm, L.NOTEFORM_ToolStripMenuItem_TopMostOnlyMe_Text).PerformClick();
        Assert.True(noteForm.TopMost);
        Assert.False(other.TopMost);
    }

    [Fact]
    public void RightClickOnTheCaptionChangesTheTitle()
    {
        var noteForm = NewNote();
        Find<RichTextBox>(noteForm).Text = "Anruf Meier\nzweite Zeile";
        // 0xA4 is WM_NCRBUTTONDOWN and hit test 2 is HTCAPTION, so this is a right click on the
        // title bar.
        SendMessage(noteForm, 0xA4, 2);
        // The caption menu is a private field, so it is read by reflection.
        var titleMenu = (ContextMenuStrip)typeof(NoteForm).GetField("formTextContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(noteForm);
        Assert.True(titleMenu.Visible);
        string suggested = null;

        AnswerDialog(dialog =>
        {
            suggested = Find<TextBox>(dialog).Text;
            Find<TextBox>(dialog).Text = "Rückruf";
            dialog.DialogResult = DialogResult.OK;
        });
        titleMenu.Items[0].PerformClick();

        // The rename dialog suggests the first line of the note text.
        Assert.Equal("Anruf Meier", suggested);
        Assert.Equal("Rückruf", noteForm.Text);
        Assert.Equal("Rückruf", noteForm.Note.subject);

        AnswerDialog(dialog => dialog.DialogResult = DialogResult.Cancel);
        titleMenu.Items[0].PerformClick();

        // Cancel leaves the title unchanged.
        Assert.Equal("Rückruf", noteForm.Text);
    }

    [Fact]
    public void AnUnpinnedActiveNoteRollsUpWhenTheMouseLeavesIt()
    {
        var noteForm = NewNote();
        var height = noteForm.Height;
        noteForm.Activate();
        Cursor.Position = new Point(noteForm.Right + 50, noteForm.Bottom + 50);
        Pump(300);
        // The cursor is outside, but the note is pinned, so it stays open.
        Assert.False(noteForm.IsCollapsed);

        // 0xA1 is WM_NCLBUTTONDOWN and hit test 3 is HTSYSMENU. Clicking the window icon unpins
        // the note, and with the cursor outside, the note rolls up.
        SendMessage(noteForm, 0xA1, 3);
        Pump(300);
        Assert.True(noteForm.IsCollapsed);
        // Rolled up, the window is a 39-pixel strip. The collapsed state is copied into
        // NoteFormSetting so that it is saved.
        Assert.Equal(39, noteForm.Height);
        Assert.True(noteForm.NoteFormSetting.IsCollapsed);

        Cursor.Position = new Point(noteForm.Left + 100, noteForm.Top + 10);
        Pump(300);
        Assert.False(noteForm.IsCollapsed);
        // Moving the cursor onto the note unrolls it to its former height.
        Assert.Equal(height, noteForm.Height);

        // A second icon click pins the note again, so leaving no longer rolls it up.
        SendMessage(noteForm, 0xA1, 3);
        Cursor.Position = new Point(noteForm.Right + 50, noteForm.Bottom + 50);
        Pump(300);
        Assert.False(noteForm.IsCollapsed);
    }
}
