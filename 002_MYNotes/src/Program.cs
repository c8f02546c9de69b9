/*
 * Runs the notes program as a tray application. It sets up logging, loads the texts for the stored
 * language, reopens the saved notes, and then runs a message loop with no main form, which ends
 * only on Application.Exit. The tray menu creates notes, opens the settings dialog, or saves and
 * quits. Notes open through OpenNote, which adds them to NoteFormManager.NoteForms, the list
 * CurrentSession saves.
 */
using ALVIMEX.Framework.Entities;
using ALVIMEX.Framework.Helpers;
using MYNotes.Forms;
using MYNotes.Helpers;
using MYNotes.Properties;
using System;
using System.Windows.Forms;

namespace MYNotes
{
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            Logger.Init();
            // Must run before notes and the menu are built, because both read their texts from
            // LocalizationSettings. If no file matches the language, the default texts stay.
            SettingsManager.LoadLocalizationSettings(Settings.Default.Language);

            OpenSavedNotes();

            using (var notifyIcon = new NotifyIcon())
            {
                notifyIcon.Icon = Resources.safety_pin;
                notifyIcon.Text = SettingsManager.LocalizationSettings.APPNAME_MYNOTES;
                notifyIcon.ContextMenuStrip = CreateTrayMenu();
                notifyIcon.Visible = true;
                // Returns only after Application.Exit. The using block then disposes the icon,
                // which removes it from the tray.
                Application.Run();
            }
        }

        /// <summary>
        /// The tray icon's menu: new note, user settings, quit.
        /// </summary>
        public static ContextMenuStrip CreateTrayMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(SettingsManager.LocalizationSettings.NOTIFYICON_ToolStripMenuItem_NewNote_Text, null, (sender, e) =>
            {
                // A new note gets a fresh GUID as its id and no saved setting, so OpenNote applies
                // the start settings to it.
                OpenNote(new Note
                {
                    note_id = Guid.NewGuid().ToString(),
                    subject = SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_NewNote_Text,
                    agent_id_from = 1,
                    agent_id_to = 1
                }, null);
            });
            menu.Items.Add(SettingsManager.LocalizationSettings.NOTIFYICON_ToolStripMenuItem_UserSettings_Text, null, (sender, e) =>
            {
                using (var userSettingsForm = new UserSettingsForm())
                {
                    userSettingsForm.ShowDialog();
                }
            });
            menu.Items.Add(SettingsManager.LocalizationSettings.NOTIFYICON_ToolStripMenuItem_Quit_Text, null, (sender, e) =>
            {
                // The flag must be set before Application.Exit closes the note windows. Otherwise
                // each close would take the delete path.
                CurrentSession.ApplicationExitRequested = true;
                CurrentSession.SaveNotes();
                Application.Exit();
            });
            return menu;
        }

        public static void OpenSavedNotes()
        {
            foreach (var (note, noteFormSetting) in CurrentSession.LoadNotes())
            {
                OpenNote(note, noteFormSetting);
            }
        }

        /// <summary>
        /// A note without a saved NoteFormSetting starts rolled up when NoteForm_Collapsed is set.
        /// </summary>
        public static NoteForm OpenNote(Note note, NoteFormSetting noteFormSetting)
        {
            var noteForm = new NoteForm(note);
            noteForm.IsCollapsed = noteFormSetting == null && Settings.Default.NoteForm_Collapsed;
            noteForm.NoteFormSetting = noteFormSetting;
            // Added before Show, so the note is already in the list that SaveNotes and RemoveNote
            // work on.
            NoteFormManager.NoteForms.Add(noteForm);
            noteForm.Show();
            return noteForm;
        }
    }
}
