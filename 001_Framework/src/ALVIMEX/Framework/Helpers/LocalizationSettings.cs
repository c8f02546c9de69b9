/*
 * Holds the user-visible texts of several desktop forms, a tray icon menu and startup/error
 * messages as settable string properties, with German defaults built in. A new instance therefore
 * already carries a complete German text set, and any property that is never assigned keeps that
 * default. The LANGUAGE default "de-DE" uses the language-region culture-name format. Most
 * property names join an upper-case section prefix, the control name and a suffix such as _Text or
 * _Caption. FORMPOSITIONS starts as an empty list rather than null, so callers can enumerate or
 * add to it without a null check. Because it is a list of pairs rather than a dictionary, it keeps
 * insertion order and accepts duplicate keys.
 */
using System;
using System.Collections.Generic;

namespace ALVIMEX.Framework.Helpers
{
    /// <summary>
    /// Marked serializable so whole instances can be persisted. Every property has a public setter,
    /// so a deserialized or assigned value replaces the built-in default for that property only.
    /// </summary>
    [Serializable]
    public class LocalizationSettings
    {
        #region Properties

        // Globalization
        public string LANGUAGE { get; set; } = "de-DE";
        
        // Global
        public string APPNAME_KDMONITOR { get; set; } = "KDMonitor";
        /// <summary>
        /// The three application names are separate properties, so each can be renamed on its own.
        /// </summary>
        public string APPNAME_KDNOTES { get; set; } = "KDNotes";
        public string APPNAME_MYNOTES { get; set; } = "MYNotes";
        public string APP_ALLREADYSTARTED { get; set; } = "Die Anwendung ist bereits gestartet.";
        /// <summary>
        /// The \r\n splits the message into two lines when it is displayed. The $ prefix has no
        /// placeholders here, so the text is taken literally.
        /// </summary>
        public string ERROR_GROUP_OR_USER_INVALID { get; set; } = $"Keine Gruppenzuordnung gefunden oder Benutzer ist inaktiv oder unvollständig angelegt!\r\nBitte wenden Sie sich an Ihren Administrator.";
        public string ERROR_LOGIN_INVALID { get; set; } = $"Anmeldung fehlgeschlagen.\r\nBitte versuchen Sie es noch einmal.";
        /// <summary>
        /// This is a plain sentence with no slot for a count or name, so callers cannot insert
        /// details into it.
        /// </summary>
        public string ERROR_USERS_NOTFOUND { get; set; } = $"Keine Benutzer angelegt. Die Anwendung wird geschlossen.";
        public string ERROR_DATABASE_NOTFOUND { get; set; } = $"Fehler: Kann Datenbank nicht erreichen.";
        public string ERROR_STATE_NOTFOUND { get; set; } = $"Fehler: Status kann nicht abgerufen werden.";

        // APISettingsForm
        public string APISETTINGSFORM_Text { get; set; } = "API Einstellungen";
        /// <summary>
        /// The captions of the API settings form follow the FORM_control_Text pattern. Keep that
        /// pattern when adding a control so the property stays easy to find.
        /// </summary>
        public string APISETTINGSFORM_labelApiUserName_Text { get; set; } = "Benutzer";
        public string APISETTINGSFORM_labelApiPasswordEncrypted_Text { get; set; } = "Kennwort";
        public string APISETTINGSFORM_labelApiKey_Text { get; set; } = "Key";
        public string APISETTINGSFORM_labelApiUrl_Text { get; set; } = "URL";
        /// <summary>
        /// In Windows Forms an ampersand makes the next letter the Alt access key. "&amp;OK"
        /// underlines O, and a literal ampersand would have to be written as "&amp;&amp;".
        /// </summary>
        public string APISETTINGSFORM_buttonOk_Text { get; set; } = "&OK";
        public string APISETTINGSFORM_buttonCancel_Text { get; set; } = "&Abbrechen";
        /// <summary>
        /// The validation texts have no form prefix and quote field names in single quotes. These
        /// quoted names are independent strings, so renaming a label caption above does not change
        /// them.
        /// </summary>
        public string VALIDATION_APIUSER_NOTSET { get; set; } = "Bitte geben Sie einen 'API Benutzer' ein!";
        public string VALIDATION_APIPASSWORD_NOTSET { get; set; } = "Bitte geben Sie eine 'API Kennwort' ein!";
        public string VALIDATION_APIKEY_NOTSET { get; set; } = "Bitte geben Sie einen 'API Key' ein!";
        public string VALIDATION_APIURL_NOTSET { get; set; } = "Bitte geben Sie eine 'API URL' ein!";

        // CustomerForm
        public string CUSTOMERFORM_Text { get; set; } = "Kundeneingabe";
        /// <summary>
        /// Customer form captions come first, then the Ja/Nein button texts, then list column
        /// headers and validation messages.
        /// </summary>
        public string CUSTOMERFORM_labelCustomerCompanyName_Text { get; set; } = "Firmenname";
        public string CUSTOMERFORM_labelSalutation_Text { get; set; } = "Anrede";
        public string CUSTOMERFORM_labelCustomerName_Text { get; set; } = "Kundenname";
        public string CUSTOMERFORM_labelLicencePlate_Text { get; set; } = "Amtliches Kennzeichen";
        public string CUSTOMERFORM_labelHasAppointment_Text { get; set; } = "Termin?";
        public string CUSTOMERFORM_labelAppointment_Text { get; set; } = "Uhrzeit Termin";
        public string CUSTOMERFORM_labelComplaint_Text { get; set; } = "Beanstandung";
        /// <summary>
        /// The appointment yes/no texts duplicate the NoteForm ones but are separate properties.
        /// Changing one wording does not change the other.
        /// </summary>
        public string CUSTOMERFORM_buttonHasAppointmentTrue_Text { get; set; } = "Ja";
        public string CUSTOMERFORM_buttonHasAppointmentFalse_Text { get; set; } = "Nein";
        public string CUSTOMERFORM_labelAgentId_Text { get; set; } = "Kunde übertragen an";
        public string CUSTOMERFORM_labelCollector_Text { get; set; } = "Erfasset durch";
        public string CUSTOMERFORM_buttonSave_Text { get; set; } = "&Speichern";
        /// <summary>
        /// The number in each column property name is the only link to a column position. Nothing
        /// in this class ties it to an index, so reordering columns means reassigning these texts.
        /// </summary>
        public string CUSTOMERFORM_listViewCustomers_Columns0_Text { get; set; } = "Amtliches Kennzeichen";
        public string CUSTOMERFORM_listViewCustomers_Columns1_Text { get; set; } = "Firmenname";
        public string CUSTOMERFORM_listViewCustomers_Columns2_Text { get; set; } = "Kundenname";
        public string VALIDATION_SALUTATION_NOTSET { get; set; } = "Bitte geben Sie eine 'Anrede' ein!";
        public string VALIDATION_CUSTOMERNAME_NOTSET { get; set; } = "Bitte geben Sie einen 'Kundenname' ein!";
        public string VALIDATION_HASAPPOINTMENT_NOTSET { get; set; } = "Bitte wählen Sie einen 'Termin' aus!";
        public string VALIDATION_COMPLAINT_NOTSET { get; set; } = "Bitte geben Sie eine 'Beanstandung' ein!";
        public string VALIDATION_COLLECTOR_NOTSET { get; set; } = "Bitte geben Sie ein 'Erfasst durch' ein!";

        // CustomerListForm
        public string CUSTOMERLISTFORM_Text { get; set; } = "Kundenliste";
        /// <summary>
        /// Thirteen headers, Column0 through Column12, with no gaps. The first three are action
        /// captions and Column12 is another action, so data headers sit between actions.
        /// </summary>
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column0_Text { get; set; } = "Annehmen";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column1_Text { get; set; } = "Stornieren";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column2_Text { get; set; } = "Bearbeiten";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column3_Text { get; set; } = "Firmenname";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column4_Text { get; set; } = "Anrede";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column5_Text { get; set; } = "Kundenname";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column6_Text { get; set; } = "Kennzeichen";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column7_Text { get; set; } = "Ankunft";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column8_Text { get; set; } = "Termin";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column9_Text { get; set; } = "Uhrzeit Termin";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column10_Text { get; set; } = "Erfasser";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column11_Text { get; set; } = "Beanstandung";
        public string CUSTOMERLISTFORM_dataGridViewCustomers_Column12_Text { get; set; } = "Ablehnen";

        // MainForm
        public string MAINFORM_OFFLINE_Text { get; set; } = "Offline";
        /// <summary>
        /// The four connection state texts are independent strings. Nothing here orders them or
        /// limits which one applies at a time.
        /// </summary>
        public string MAINFORM_ONLINE_Text { get; set; } = "Online";
        public string MAINFORM_CONNECTING_Text { get; set; } = "Übertragung läuft";
        public string MAINFORM_ERROR_Text { get; set; } = "Fehler beim verbinden";

        // NoteForm
        public string NOTEFORM_DURATION_Text { get; set; } = "Wartet";
        /// <summary>
        /// The NoteForm texts combine field captions, button captions with access keys
        /// (Ab&amp;lehnen puts the key on l) and context menu entries.
        /// </summary>
        public string NOTEFORM_HasAppointmentTrue_Text { get; set; } = "Ja";
        public string NOTEFORM_HasAppointmentFalse_Text { get; set; } = "Nein";
        public string NOTEFORM_labelSalutation_Text { get; set; } = "Anrede";
        public string NOTEFORM_labelCustomerCompanyName_Text { get; set; } = "Kundenname";
        public string NOTEFORM_labelAmtlichesKennzeichen_Text { get; set; } = "Amtliches Kennzeichen";
        public string NOTEFORM_labelTermin_Text { get; set; } = "Termin?";
        public string NOTEFORM_labelUhrzeitTermin_Text { get; set; } = "Uhrzeit Termin";
        public string NOTEFORM_labelBeanstandung_Text { get; set; } = "Beanstandung";
        public string NOTEFORM_labelCustomerName_Text { get; set; } = "Kundenname";
        public string NOTEFORM_buttonAdopt_Text { get; set; } = "&Annehmen";
        public string NOTEFORM_buttonCancel_Text { get; set; } = "&Stornieren";
        public string NOTEFORM_buttonDecline_Text { get; set; } = "Ab&lehnen";
        /// <summary>
        /// Message texts come in pairs: _Text is the body and _Caption is the title for the same
        /// prompt.
        /// </summary>
        public string NOTEFORM_MESSAGE_DELETE_NOTE_Text { get; set; } = "Wollen Sie diese Notiz wirklich löschen?";
        public string NOTEFORM_MESSAGE_DELETE_NOTE_Caption { get; set; } = "Löschen";
        public string NOTEFORM_ToolStripMenuItem_BackgroundColor_Text { get; set; } = "Hintergrundfarbe";
        /// <summary>
        /// Both "wählen" entries are separate properties even though they share wording. This lets
        /// the colour and font menus be translated differently.
        /// </summary>
        public string NOTEFORM_ToolStripMenuItem_BackgroundColor_Choose_Text { get; set; } = "wählen";
        public string NOTEFORM_ToolStripMenuItem_Font_Text { get; set; } = "Schriftart";
        public string NOTEFORM_ToolStripMenuItem_Font_Choose_Text { get; set; } = "wählen";
        public string NOTEFORM_ToolStripMenuItem_SentTo_Text { get; set; } = "senden an";
        public string NOTEFORM_ToolStripMenuItem_ReturnToSenter_Text { get; set; } = "zurück an Absender";
        public string NOTEFORM_ToolStripMenuItem_MailTo_Text { get; set; } = "per E-Mail versenden";
        public string NOTEFORM_ToolStripMenuItem_ShowAll_Text { get; set; } = "alle Notizen einblenden";
        /// <summary>
        /// This says "andere Notizen" (other notes), while the tray-icon counterpart says "alle
        /// Notizen". The two hide actions therefore keep distinct texts.
        /// </summary>
        public string NOTEFORM_ToolStripMenuItem_HideAll_Text { get; set; } = "andere Notizen ausblenden";
        public string NOTEFORM_ToolStripMenuItem_TopMostOnlyMe_Text { get; set; } = "nur diese Notiz on Top anzeigen";
        public string NOTEFORM_ToolStripMenuItem_TopMostAll_Text { get; set; } = "alle Notizen on Top anzeigen";
        public string NOTEFORM_ToolStripMenuItem_TopMostNone_Text { get; set; } = "keine Notizen on Top anzeigen";
        public string NOTEFORM_ToolStripMenuItem_EditTitel_Text { get; set; } = "Titel ändern";
        public string NOTEFORM_ToolStripMenuItem_NewNote_Text { get; set; } = "Neue Notiz";
        /// <summary>
        /// Prompt and title for entering a note title. The body ends with a colon because it
        /// introduces the input.
        /// </summary>
        public string NOTEFORM_MESSAGE_EDITTITEL_Text { get; set; } = "Bitte geben Sie einen Titel ein:";
        public string NOTEFORM_MESSAGE_EDITTITEL_Caption { get; set; } = "Titel";
        /// <summary>
        /// Both labels end with a colon, so the value shown after them needs its own leading space
        /// or separation.
        /// </summary>
        public string NOTEFORM_SENDAT_Text { get; set; } = "Gesendet am:";
        public string NOTEFORM_SENDFROM_Text { get; set; } = "von:";

        // UserSettingsForm
        public string USERSETTINGSFORM_Text { get; set; } = "Benutzereinstellungen";
        /// <summary>
        /// The user settings labels cover identity fields (user, SID, PC name) followed by the note
        /// appearance and behaviour options.
        /// </summary>
        public string USERSETTINGSFORM_labelPcUserName_Text { get; set; } = "Benutzer";
        public string USERSETTINGSFORM_labelSecurityIdentifier_Text { get; set; } = "SID";
        public string USERSETTINGSFORM_labelPcMachineName_Text { get; set; } = "PC Name";
        public string USERSETTINGSFORM_labelNoteForm_Background_Color_Text { get; set; } = "Hintergrundfarbe der Notiz";
        public string USERSETTINGSFORM_labelNoteForm_Show_Text { get; set; } = "Kundenanzeige als Notiz";
        public string USERSETTINGSFORM_labelNoteForm_StartPosition_Text { get; set; } = "Startposition der Notiz";
        public string USERSETTINGSFORM_labelNoteForm_Collapsed_Text { get; set; } = "Nur Titel der Notiz";
        public string USERSETTINGSFORM_labelNoteForm_Font_Text { get; set; } = "Schriftart der Notiz";
        public string USERSETTINGSFORM_buttonOk_Text { get; set; } = "&OK";
        public string USERSETTINGSFORM_buttonCancel_Text { get; set; } = "&Abbrechen";
        /// <summary>
        /// This is only the caption for choosing a language. The chosen culture name itself is
        /// stored in the LANGUAGE property.
        /// </summary>
        public string USERSETTINGSFORM_labelLanguage_Text { get; set; } = "Sprache";

        // NotifyIcon
        public string NOTIFYICON_ToolStripMenuItem_NewNote_Text { get; set; } = "Neue Notiz";
        /// <summary>
        /// The tray icon menu has its own NewNote, ShowAll and HideAll texts, separate from the
        /// NoteForm menu entries with similar names.
        /// </summary>
        public string NOTIFYICON_ToolStripMenuItem_Quit_Text { get; set; } = "Beenden";
        public string NOTIFYICON_ToolStripMenuItem_ApiSettings_Text { get; set; } = "API Einstellungen";
        public string NOTIFYICON_ToolStripMenuItem_UserSettings_Text { get; set; } = "Benutzereinstellungen";
        public string NOTIFYICON_ToolStripMenuItem_ShowAll_Text { get; set; } = "alle Notizen einblenden";
        /// <summary>
        /// "alle Notizen ausblenden" hides all notes. This differs from the NoteForm entry, which
        /// hides only the other notes.
        /// </summary>
        public string NOTIFYICON_ToolStripMenuItem_HideAll_Text { get; set; } = "alle Notizen ausblenden";
        public string NOTIFYICON_ToolStripMenuItem_Notes_Text { get; set; } = "Notizen";

        // SearchForNoteUserFrom
        public string SEARCHFORNOTEUSERFROM_Text { get; set; } = "Suche nach Benutzer/Gruppe";
        /// <summary>
        /// The section prefix spells "FROM" rather than "FORM" throughout. Use it exactly as
        /// written when referencing these properties.
        /// </summary>
        public string SEARCHFORNOTEUSERFROM_labelSearch_Text { get; set; } = "Suche nach";
        /// <summary>
        /// The user list and the group list each get their own first-column header, so the two
        /// lists can be labelled separately.
        /// </summary>
        public string SEARCHFORNOTEUSERFROM_listViewUsers_Column0_Text { get; set; } = "Benutzer";
        public string SEARCHFORNOTEUSERFROM_listViewGroups_Column0_Text { get; set; } = "Gruppe";
        public string SEARCHFORNOTEUSERFROM_buttonOk_Text { get; set; } = "&OK";
        public string SEARCHFORNOTEUSERFROM_buttonCancel_Text { get; set; } = "&Abbrechen";

        // FORMPOSITIONS
        public List<KeyValuePair<int, string>> FORMPOSITIONS { get; set; } = new List<KeyValuePair<int, string>>();


        #endregion
    }
}
