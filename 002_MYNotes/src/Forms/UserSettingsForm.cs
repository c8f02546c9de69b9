/*
 * Settings dialog that shows the current agent's user name, SID and machine name read-only and
 * edits the stored note-window options. The constructor builds the controls, sets localized texts
 * and loads values from Settings.Default. The color and font pickers only change the controls and
 * CurrentFont. Nothing is written until OK runs ApplyAndSave. Cancel discards those edits.
 */
using ALVIMEX.Framework.Helpers;
using System;
using System.Windows.Forms;
using MYNotes.Properties;
using System.Drawing;

namespace MYNotes.Forms
{
    public partial class UserSettingsForm : Form
    {
        /// <summary>
        /// Starts as the stored note font and is replaced when the font dialog is accepted.
        /// ApplyAndSave stores this value, so the text box only displays it.
        /// </summary>
        public Font CurrentFont { get; set; } = Settings.Default.NoteForm_Font;

        /// <summary>
        /// Das Einstellungsformular
        /// </summary>
        public UserSettingsForm()
        {
            // The controls must exist before the two steps below assign their texts, values and
            // data sources.
            InitializeComponent();
            ApplyLocalisation();
            ApplySettings();
        }

        #region Add/Apply Settings


        /// <summary>
        /// Sets the window title as application name, a dash, then the dialog title, and sets every
        /// caption from the loaded localization settings.
        /// </summary>
        private void ApplyLocalisation()
        {
            this.Text = $"{SettingsManager.LocalizationSettings.APPNAME_KDMONITOR}-{SettingsManager.LocalizationSettings.USERSETTINGSFORM_Text}";
            labelPcUserName.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelPcUserName_Text;
            labelSecurityIdentifier.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelSecurityIdentifier_Text;
            labelPcMachineName.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelPcMachineName_Text;
            labelNoteForm_Background_Color.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelNoteForm_Background_Color_Text;
            labelNoteForm_Show.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelNoteForm_Show_Text;
            labelNoteForm_StartPosition.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelNoteForm_StartPosition_Text;
            labelNoteForm_Collapsed.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelNoteForm_Collapsed_Text;
            labelNoteForm_Font.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelNoteForm_Font_Text;
            labelLanguage.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_labelLanguage_Text;
            buttonOk.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_buttonOk_Text;
            buttonCancel.Text = SettingsManager.LocalizationSettings.USERSETTINGSFORM_buttonCancel_Text;
        }

        private void ApplySettings()
        {
            this.textBoxPcUserName.Text = UserSecurityHelper.CurrentAgent.pc_user_name;
            this.textBoxSecurityIdentifier.Text = UserSecurityHelper.CurrentAgent.security_identifier;
            this.textBoxPcMachineName.Text = UserSecurityHelper.CurrentAgent.pc_machine_name;
            this.buttonNoteForm_Background_Color.BackColor = Settings.Default.NoteForm_Background_Color;
            this.checkBoxNoteForm_Show.Checked = Settings.Default.NoteForm_Show;
            // DataSource comes first and the members next, so SelectedValue below can match the
            // stored int against each entry's Key.
            this.comboBoxNoteForm_StartPosition.DataSource = SettingsManager.LocalizationSettings.FORMPOSITIONS;
            this.comboBoxNoteForm_StartPosition.DisplayMember = "Value";
            this.comboBoxNoteForm_StartPosition.ValueMember = "Key";
            this.comboBoxNoteForm_StartPosition.SelectedValue = Settings.Default.NoteForm_StartPosition;
            this.textBoxNoteForm_Font.Text = CurrentFont.ToString();
            this.checkBoxNoteForm_Collapsed.Checked = Settings.Default.NoteForm_Collapsed;
            // Selects the item equal to the stored language string.
            this.comboBoxLanguage.DataSource = SettingsManager.LoadLocalizationSettings();
            this.comboBoxLanguage.SelectedItem = Settings.Default.Language;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// On a modally shown form, setting DialogResult closes it; Cancel calls Close itself as
        /// well.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            ApplyAndSave();
            this.DialogResult = DialogResult.OK;
        }

        private void ApplyAndSave()
        {
            Settings.Default.NoteForm_Background_Color = buttonNoteForm_Background_Color.BackColor;
            Settings.Default.NoteForm_Show = this.checkBoxNoteForm_Show.Checked;
            // Needs a selected entry whose Key unboxes to int.
            Settings.Default.NoteForm_StartPosition = (int)this.comboBoxNoteForm_StartPosition.SelectedValue;
            Settings.Default.NoteForm_Collapsed = this.checkBoxNoteForm_Collapsed.Checked;
            Settings.Default.NoteForm_Font = this.CurrentFont;
            // The language is stored as the selected item's ToString text.
            Settings.Default.Language = this.comboBoxLanguage.SelectedItem.ToString();
            // Persists all the assignments above; without this call they would last only for the
            // running session.
            Settings.Default.Save();
        }



        #endregion



        #region Click-Events

        private void buttonNoteForm_Background_Color_Click(object sender, EventArgs e)
        {
            using ColorDialog colorDialog = new ColorDialog();

            // The button's BackColor doubles as the pending color until OK copies it into the
            // settings.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.buttonNoteForm_Background_Color.BackColor = colorDialog.Color;
            }
        }
        private void textBoxNoteForm_Font_Click(object sender, EventArgs e)
        {
            using FontDialog fontDialog = new FontDialog();
            // Opens the dialog preset to the current choice, so cancelling leaves CurrentFont
            // unchanged.
            fontDialog.Font = CurrentFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                this.CurrentFont = fontDialog.Font;
                // The read-only text box mirrors the chosen font's ToString text.
                this.textBoxNoteForm_Font.Text = CurrentFont.ToString();
            }
        }


        #endregion
    }
}
