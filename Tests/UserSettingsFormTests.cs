/*
 * Checks the settings dialog end to end. It must show the user and machine names, the nine start
 * positions with the stored one selected, and the available languages. OK must persist values that
 * a note created afterwards picks up, and Cancel must persist nothing. A language file written
 * next to the binaries must become selectable and then supply the tray, note menu and dialog
 * strings. Tests call Settings.Default.Reload after the dialog closes, so the asserts read only
 * what was saved.
 */
using ALVIMEX.Framework.Helpers;
using MYNotes;
using MYNotes.Forms;
using MYNotes.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using Xunit;

public class UserSettingsFormTests : NoteTestBase
{
    [Fact]
    public void ShowsTheAgentThePositionsAndTheLanguages()
    {
        // Set before the form is built, so the selected value shows the form reads the setting
        // when it is constructed.
        Settings.Default.NoteForm_StartPosition = 12;

        using (var form = new UserSettingsForm())
        {
            Assert.Equal(Environment.UserName, Find<TextBox>(form, "textBoxPcUserName").Text);
            Assert.Equal("", Find<TextBox>(form, "textBoxSecurityIdentifier").Text);
            Assert.Equal(Environment.MachineName, Find<TextBox>(form, "textBoxPcMachineName").Text);
            var positions = Find<ComboBox>(form, "comboBoxNoteForm_StartPosition");
            // The combo holds one item per key, nine in this fixed order.
            Assert.Equal(new[] { 10, 11, 12, 20, 21, 22, 30, 31, 32 }, L.FORMPOSITIONS.Select(position => position.Key));
            Assert.Equal(9, positions.Items.Count);
            Assert.Equal(12, positions.SelectedValue);
            var languages = Find<ComboBox>(form, "comboBoxLanguage");
            // Only de-DE is offered while no other localization file exists. The last test adds
            // one.
            Assert.Equal(new[] { "de-DE" }, languages.Items.Cast<string>());
            Assert.Equal("de-DE", languages.SelectedItem);
        }
    }

    [Fact]
    public void OkStoresTheSettingsThatTheNextNoteUses()
    {
        using (var form = new UserSettingsForm())
        {
            form.Show();
            Find<Button>(form, "buttonNoteForm_Background_Color").BackColor = Color.FromArgb(255, 200, 230, 200);
            Find<ComboBox>(form, "comboBoxNoteForm_StartPosition").SelectedValue = 10;
            Find<CheckBox>(form, "checkBoxNoteForm_Collapsed").Checked = true;
            // The font goes through the form's CurrentFont property, not through a control.
            form.CurrentFont = new Font(FontFamily.GenericMonospace, 12f);
            Find<Button>(form, "buttonOk").PerformClick();
        }
        Settings.Default.Reload();

        var noteForm = NewNote();

        // The test expects position 10 to place the note at the top-left of the primary screen's
        // working area.
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Location, noteForm.Location);
        Assert.Equal(Color.FromArgb(255, 200, 230, 200).ToArgb(), noteForm.BackColor.ToArgb());
        // Without a name, Find returns the first rich text box in the note.
        Assert.Equal(12f, Find<RichTextBox>(noteForm).Font.Size);
        Assert.True(noteForm.IsCollapsed);
    }

    [Fact]
    public void CancelStoresNothing()
    {
        using (var form = new UserSettingsForm())
        {
            form.Show();
            Find<ComboBox>(form, "comboBoxNoteForm_StartPosition").SelectedValue = 32;
            Find<CheckBox>(form, "checkBoxNoteForm_Collapsed").Checked = true;
            Find<Button>(form, "buttonCancel").PerformClick();
        }
        Settings.Default.Reload();

        // 21 and false are the values left by Reset in the base constructor, so they show that
        // Cancel wrote nothing.
        Assert.Equal(21, Settings.Default.NoteForm_StartPosition);
        Assert.False(Settings.Default.NoteForm_Collapsed);
    }

    [Fact]
    public void TheStoredLanguageSuppliesTheStringsAtTheNextStart()
    {
        // The anonymous object's property names become the JSON keys. Only these keys are defined
        // for en-US.
        var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Localization_en-US.json");
        File.WriteAllText(file, JsonSerializer.Serialize(new
        {
            LANGUAGE = "en-US",
            NOTIFYICON_ToolStripMenuItem_Quit_Text = "Quit",
            NOTEFORM_ToolStripMenuItem_Font_Text = "Font",
            USERSETTINGSFORM_buttonCancel_Text = "&Cancel"
        }));
        try
        {
            using (var form = new UserSettingsForm())
            {
                form.Show();
                var languages = Find<ComboBox>(form, "comboBoxLanguage");
                // The order in which languages are found is not assumed, hence OrderBy.
                Assert.Equal(new[] { "de-DE", "en-US" }, languages.Items.Cast<string>().OrderBy(language => language));
                languages.SelectedItem = "en-US";
                Find<Button>(form, "buttonOk").PerformClick();
            }

            // Reloads the strings for the stored language, as a new start would.
            SettingsManager.LoadLocalizationSettings(Settings.Default.Language);

            // Quit and Font are found by index: items 2 and 1 of the tray and note menus.
            Assert.Equal("Quit", Program.CreateTrayMenu().Items[2].Text);
            Assert.Equal("Font", NewNote().ContextMenuStrip.Items[1].Text);
            using (var form = new UserSettingsForm())
            {
                Assert.Equal("&Cancel", Find<Button>(form, "buttonCancel").Text);
                // The file defines no OK text, yet the test expects "&OK". A key absent from the
                // language file must therefore still yield that text.
                Assert.Equal("&OK", Find<Button>(form, "buttonOk").Text);
            }
        }
        finally
        {
            // Deleting the file keeps later tests seeing only de-DE.
            File.Delete(file);
        }
    }
}
