/*
 * Shows one note as a small always-on-top window whose body is a rich text box, and keeps the
 * window and its bound Note in step: the Note setter pushes subject and RTF body into the
 * controls, and the getter rebuilds a fresh Note from them. A 100 ms timer checks the mouse
 * against the window and either shrinks the active form to a title strip or restores it, unless
 * the pin (toggled by clicking the window icon) holds it open. NoteFormSetting saves and restores
 * position, width, height and collapsed state. Context menus change color and font, record recent
 * choices in CurrentSession, and show, hide or re-stack every form in NoteFormManager.
 */
using ALVIMEX.Framework.Entities;
using ALVIMEX.Framework.Helpers;
using MYNotes.Helpers;
using MYNotes.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Interaction;

namespace MYNotes.Forms
{
    public partial class NoteForm : Form
    {
        private ToolStripMenuItem miChangeColor;
        private ToolStripMenuItem miChangeFont;
        /// <summary>
        /// Height the window returns to when expanded. It is only updated from heights above
        /// collapsedHeight, so collapsing never overwrites it.
        /// </summary>
        private int normalHeight = 0;
        private Timer checkMouseTimer;
        /// <summary>
        /// Set for half a second after each activation by NoteForm_Activated.
        /// </summary>
        private bool suppressExpandOnFocus = false;
        /// <summary>
        /// Separate menu shown from WndProc for the title bar. It holds only the edit-title item.
        /// </summary>
        private ContextMenuStrip formTextContextMenu = new ContextMenuStrip();

        private bool isBlocked = false;        
        private Note note = null;
        /// <summary>
        /// Reading this property is not passive. It calls BindFormData and replaces the cached note
        /// with a copy built from the current title and RTF body. Later comparisons in the setter
        /// are therefore made against what is on screen.
        /// </summary>
        public Note Note
        {
            get
            {
                note = BindFormData();

                return note;
            }
            set
            {
                // While isBlocked is set, incoming notes are ignored and the current text is kept.
                if (isBlocked)
                {
                    return;
                }

                if (note != null)
                {
                    // Only these five fields are compared. A value that differs only in font or
                    // color counts as unchanged, so it is neither stored nor applied.
                    if (note.note_id == value.note_id &&
                        note.subject == value.subject &&
                        note.body == value.body &&
                        note.agent_id_from == value.agent_id_from &&
                        note.agent_id_to == value.agent_id_to)
                    {
                        return;
                    }
                }

                note = value;
                ApplyFormData();
            }
        }
        public event EventHandler IconClick;
        int collapsedHeight = 39;
        public bool IsCollapsed = false;
        private bool checkPreventCollapse = true;

        private NoteFormSetting noteFormSetting = null;

        public NoteFormSetting NoteFormSetting
        {
            get
            {
                if (noteFormSetting == null)
                {
                    noteFormSetting = new NoteFormSetting();
                }
                // Reads Note, which rebinds the cached note from the controls before its id is
                // taken.
                noteFormSetting.NoteId = Note.note_id;
                noteFormSetting.Location = this.Location;
                noteFormSetting.Width = this.Width;
                // A height that was never recorded (0) or is no taller than the 39-pixel strip is
                // saved as 200. For example, normalHeight 0 gives 200, and normalHeight 260 gives
                // 260.
                noteFormSetting.Height = normalHeight > collapsedHeight ? normalHeight : 200;
                noteFormSetting.IsCollapsed = IsCollapsed;

                return noteFormSetting;
            }
            set
            {
                // The timer is stopped so a tick cannot resize the window while location, height
                // and collapse state are only partly applied.
                this.checkMouseTimer.Stop();
                // With no saved setting, one is built from the window's current geometry. The same
                // 200 fallback applies to heights of 39 or less.
                if (value == null)
                {
                    value = new NoteFormSetting();
                    value.NoteId = Note.note_id;
                    value.Location = this.Location;
                    value.Width = this.Width;
                    value.Height = this.Height > collapsedHeight ? this.Height : 200; 
                    value.IsCollapsed = IsCollapsed;
                }

                noteFormSetting = value;
                this.Location = noteFormSetting.Location;
                this.Width = noteFormSetting.Width;
                this.IsCollapsed = noteFormSetting.IsCollapsed;
                this.normalHeight = noteFormSetting.Height;

                // A form saved as collapsed comes back unpinned (auto-collapse on) at strip
                // height. An expanded one comes back pinned at its saved height.
                if (this.IsCollapsed)
                {
                    this.checkPreventCollapse = false;
                    this.Height = collapsedHeight;
                }
                else
                {
                    this.checkPreventCollapse = true;
                    this.Height = noteFormSetting.Height;
                }
                // The icon shows the pin state: safety_pin when pinned open, safety_pin_open when
                // auto-collapse is active.
                Icon = checkPreventCollapse ? Resources.safety_pin : Resources.safety_pin_open;

                this.checkMouseTimer.Start();
            }
        }

        public NoteForm(Note note)
        {
            // The designer controls must exist before the menus, events and note data below are
            // attached to them.
            InitializeComponent();

            ///-- Init
            checkMouseTimer = new Timer();
            checkMouseTimer.Interval = 100;
            checkMouseTimer.Tick += CheckMouseTimer_Tick;
            checkMouseTimer.Start();

            CreateContextMenu();
            AddEvents();
            
            // The field starts null, so the setter stores this same reference. The font and color
            // defaults written to the parameter below therefore also land on the form's note.
            this.Note = note;

            ///-- Font
            if (note.font == null)
            {
                // A note without a stored font gets the user's default font from settings.
                note.CurrentFont = Settings.Default.NoteForm_Font;
            }
            UserCustomFontHelper.ChangeControlFont(this, note.CurrentFont);

            ///-- Position
            FormPositionHelper.SetFormPosition(this, Settings.Default.NoteForm_StartPosition);

            ///-- Color
            if (note.color == null)
            {
                // Color is stored as the ARGB integer written as a string, and is read back
                // through ColorFromText for both the form and the body.
                note.color = Settings.Default.NoteForm_Background_Color.ToArgb().ToString();
            }
            this.BackColor = note.ColorFromText;
            this.richTextBoxBody.BackColor = note.ColorFromText;
        }

        private void AddEvents()
        {
            // Clicked links in the body are passed to Process.Start, which hands the link text to
            // the shell.
            this.richTextBoxBody.LinkClicked += (sender, e) =>
            {
                Process.Start(e.LinkText);
            };

            this.FormClosing += NoteForm_FormClosing;
            // The timer is created in code rather than by the designer, so it is disposed here
            // when the form closes.
            this.FormClosed += (sender, e) => checkMouseTimer.Dispose();
            this.ResizeEnd += NoteForm_ResizeEnd;
            this.Activated += NoteForm_Activated;
        }

        private async void NoteForm_Activated(object sender, EventArgs e)
        {
            // Raises the flag, yields for 500 ms, then clears it. Because the handler is async
            // void, it returns to the message loop right away.
            suppressExpandOnFocus = true;
            await Task.Delay(500);
            suppressExpandOnFocus = false;
        }

        private void NoteForm_ResizeEnd(object sender, EventArgs e)
        {
            checkMouseTimer.Stop();
            // A resize that ends at strip height leaves normalHeight alone, so the next expansion
            // restores the last real height.
            if (this.Height > collapsedHeight)
            {
                normalHeight = this.Height;
            }
            checkMouseTimer.Start();
        }

        private void CheckMouseTimer_Tick(object sender, EventArgs e)
        {
            ///-- when Form not active
            if (ActiveForm != this)
            {
                // Only the active form reacts to the mouse, so inactive notes keep whatever height
                // they have.
                return;
            }

            ///-- when open
            if (checkPreventCollapse)
            {
                // Pinned: a collapsed form is expanded, and nothing collapses it.
                if (IsCollapsed)
                {
                    this.Height = normalHeight;
                    IsCollapsed = false;
                }
            }

            ///-- when close
            else
            {
                // Two rectangles share the window's top-left corner: the full expanded area and
                // the 39-pixel strip. Example: Location (100,100), width 300, normalHeight 200.
                // The mouse at (150,120) lies in the strip and expands the form. At (150,250) it
                // lies inside the expanded area only, so nothing changes. At (500,500) it is
                // outside both, so the form collapses.
                var rectFormNormal = new Rectangle(this.Location, new Size(this.Width, normalHeight));
                var rectFormCollapsed = new Rectangle(this.Location, new Size(this.Width, collapsedHeight));

                var mousePoint = Cursor.Position;

                if (rectFormCollapsed.Contains(mousePoint))
                {
                    if (IsCollapsed)
                    {
                        this.Height = normalHeight;
                        IsCollapsed = false;
                    }
                }

                else if (!rectFormNormal.Contains(mousePoint))
                {
                    if (!IsCollapsed)
                    {
                        this.Height = collapsedHeight;
                        IsCollapsed = true;
                    }
                }
            }
        }

        private void ApplyFormData()
        {
            // Clearing first means a null note leaves an empty body rather than the previous
            // note's text.
            ClearFormData();

            if (note == null)
            {
                return;
            }

            this.Text = note.subject;

            try
            {
                // Setting Rtf throws on text that is not valid RTF. Such bodies are shown as plain
                // text instead.
                this.richTextBoxBody.Rtf = note.body;
            }
            catch
            {
                this.richTextBoxBody.Text = note.body;
            }
        }

        private void ClearFormData()
        {
            richTextBoxBody.Text = string.Empty;
        }

        public Note BindFormData()
        {
            // Always returns a new object. Id and agents are copied from the cached note, or a new
            // GUID and agent 1 are used when there is none. Title and body come from the controls,
            // with the body kept as RTF.
            var note = new Note();
            if (this.note != null)
            {
                note.note_id = this.note.note_id;
                note.agent_id_from = this.note.agent_id_from;
                note.agent_id_to = this.note.agent_id_to;
            }
            else
            {
                note.note_id = Guid.NewGuid().ToString();
                note.agent_id_from = 1;
                note.agent_id_to = 1;
            }

            note.subject = this.Text;
            note.body = richTextBoxBody.Rtf;

            // Font and color are not held by any control, so they are copied from the cached note.
            note.font = this.note.font;
            note.color = this.note.color;

            return note;
        }

        private async void NoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During a system shutdown or an application exit, the form closes without asking and
            // the note stays in the session.
            if ((e.CloseReason != CloseReason.WindowsShutDown) && (CurrentSession.ApplicationExitRequested == false))
            {
                DialogResult result = MessageBox.Show(this,
                    SettingsManager.LocalizationSettings.NOTEFORM_MESSAGE_DELETE_NOTE_Text,
                    SettingsManager.LocalizationSettings.NOTEFORM_MESSAGE_DELETE_NOTE_Caption,
                    MessageBoxButtons.YesNo);

                // Closing a note window is treated as deleting the note. Answering No cancels the
                // close entirely.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                if (result == DialogResult.Yes)
                {
                    CurrentSession.RemoveNote(this.Note.note_id);
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // This message and code are handled by raising IconClick. Returning early skips the
            // default processing of the click.
            if (m.Msg == 0xA1 && m.WParam.ToInt32() == 3)
            {
                OnIconClick(EventArgs.Empty);
                return;
            }
            // This message and code open the title menu at the cursor instead of the default
            // handling.
            if (m.Msg == 0xA4 && m.WParam.ToInt32() == 2)
            {
                formTextContextMenu.Show(Cursor.Position);
                return;
            }
            
            base.WndProc(ref m);
        }

        protected virtual void OnIconClick(EventArgs e)
        {
            // Subscribers run first. The pin state is toggled afterwards, switching between always
            // open and auto-collapse, and the icon is updated to match.
            this.IconClick?.Invoke(this, e);

            checkPreventCollapse = !checkPreventCollapse;
            Icon = checkPreventCollapse ? Resources.safety_pin : Resources.safety_pin_open;
        }

        private void CreateContextMenu()
        {
            // One menu serves both the form and the body. The first entry of each color and font
            // submenu is the fixed "choose" item, and recent picks are appended after it when the
            // submenu opens.
            var contextMenu = new ContextMenuStrip();

            miChangeColor = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_BackgroundColor_Text );
            var subChangeColorItem = miChangeColor.DropDownItems.Add(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_BackgroundColor_Choose_Text);
            subChangeColorItem.Click += OnShowChangeColorDialog;
            miChangeColor.DropDownOpening += OnColorMenuOpening;
            contextMenu.Items.Add(miChangeColor);

            miChangeFont = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_Font_Text);
            var subChangeFont = miChangeFont.DropDownItems.Add(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_Font_Choose_Text);
            subChangeFont.Click += OnShowChangeFontDialog;
            miChangeFont.DropDownOpening += OnFontMenuOpening;
            contextMenu.Items.Add(miChangeFont);
            
            contextMenu.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem miMailTo = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_MailTo_Text);
            miMailTo.Click += OnMailTo;
            contextMenu.Items.Add(miMailTo);

            contextMenu.Items.Add(new ToolStripSeparator());
            
            ToolStripMenuItem miShowAllOtherNotes = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_ShowAll_Text);
            miShowAllOtherNotes.Click += OnShowAllOtherNotes;
            contextMenu.Items.Add(miShowAllOtherNotes);

            ToolStripMenuItem miHideAllOtherNotes = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_HideAll_Text);
            miHideAllOtherNotes.Click += OnHideAllOtherNotes;
            contextMenu.Items.Add(miHideAllOtherNotes);

            contextMenu.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem miTopMostOnlyMe = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_TopMostOnlyMe_Text);
            miTopMostOnlyMe.Click += OnTopMostOnlyMe;
            contextMenu.Items.Add(miTopMostOnlyMe);

            ToolStripMenuItem miTopMostAllNotes = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_TopMostAll_Text);
            miTopMostAllNotes.Click += OnTopMostAllNotes;
            contextMenu.Items.Add(miTopMostAllNotes);

            ToolStripMenuItem miTopMostNoOne = new ToolStripMenuItem(SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_TopMostNone_Text);
            miTopMostNoOne.Click += OnTopMostNoOne;
            contextMenu.Items.Add(miTopMostNoOne);

            this.ContextMenuStrip = contextMenu;
            this.richTextBoxBody.ContextMenuStrip = contextMenu;

            ///-- form menu
            formTextContextMenu.Items.Add(new ToolStripMenuItem(
                SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_EditTitel_Text,
                null, OnEditTitel));
        }

        private void OnEditTitel(object sender, EventArgs e)
        {
            // TopMost is dropped while the input box is open so it is not covered by the note, and
            // restored afterwards.
            this.TopMost = false;

            // A subject equal to the localized new-note text counts as no title. The proposed
            // title then becomes the first body line, or the new-note text if that line is empty.
            string title = Note.subject == SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_NewNote_Text ? null : Note.subject;
            if (string.IsNullOrEmpty(title) && this.richTextBoxBody.Lines.Length > 0)
            {
                if (string.IsNullOrEmpty(this.richTextBoxBody.Lines[0]))
                {
                    title = SettingsManager.LocalizationSettings.NOTEFORM_ToolStripMenuItem_NewNote_Text;
                }
                else
                {
                    title = this.richTextBoxBody.Lines[0];
                }
            }

            var newTitle = InputBox(
                SettingsManager.LocalizationSettings.NOTEFORM_MESSAGE_EDITTITEL_Text,
                SettingsManager.LocalizationSettings.NOTEFORM_MESSAGE_EDITTITEL_Caption,
                title);

            // An empty result, as returned on cancel, leaves the title unchanged.
            if (!string.IsNullOrEmpty(newTitle))
            {
                this.Text = newTitle;
            }

            this.TopMost = true;
        }

        private void OnMailTo(object sender, EventArgs e)
        {
            // Subject and plain body text (not RTF) are percent-escaped into a mailto link for the
            // default mail handler.
            string url = "mailto:?subject=" + Uri.EscapeDataString(this.Text) + "&body=" + Uri.EscapeDataString(this.richTextBoxBody.Text);
            Process.Start(url);
        }
        
        private void OnShowAllOtherNotes(object sender, EventArgs e)
        {
            // Forms are matched by note_id. Reading each form's Note also rebinds that form's
            // cached note.
            foreach (NoteForm noteForm in NoteFormManager.NoteForms)
            {
                if (noteForm.Note.note_id != this.note.note_id )
                {
                    noteForm.Show();
                }
            }
        }

        private void OnHideAllOtherNotes(object sender, EventArgs e)
        {
            foreach (NoteForm noteForm in NoteFormManager.NoteForms)
            {
                if (noteForm.Note.note_id != this.note.note_id)
                {
                    noteForm.Hide();
                }
            }
        }

        private void OnTopMostNoOne(object sender, EventArgs e)
        {
            foreach (NoteForm noteForm in NoteFormManager.NoteForms)
            {
                // Clears TopMost on every form, this one included.
                noteForm.TopMost = false;
            }
        }

        private void OnTopMostOnlyMe(object sender, EventArgs e)
        {
            foreach (NoteForm noteForm in NoteFormManager.NoteForms)
            {
                // This form becomes the only TopMost one and is brought to the front. All others
                // are cleared.
                if (noteForm.Note.note_id != this.note.note_id)
                {
                    noteForm.TopMost = false;
                }
                else
                {
                    noteForm.TopMost = true;
                    noteForm.BringToFront();
                }
            }
        }

        private void OnTopMostAllNotes(object sender, EventArgs e)
        {
            foreach (NoteForm noteForm in NoteFormManager.NoteForms)
            {
                // Sets TopMost on every other form. This form's own TopMost setting is not changed
                // here.
                if (noteForm.Note.note_id != this.note.note_id)
                {
                    noteForm.TopMost = true;
                    noteForm.BringToFront();
                }
            }
        }

        private void OnShowChangeFontDialog(object sender, EventArgs eventArgs)
        {
            this.TopMost = false;
            using (var fontDialog = new FontDialog())
            {
                // The dialog opens on the default font from settings, not on the note's current
                // font.
                fontDialog.Font = Settings.Default.NoteForm_Font;

                if (fontDialog.ShowDialog(this) == DialogResult.OK)
                {
                    var selectedFont = fontDialog.Font;
                    note.CurrentFont = selectedFont;
                    UserCustomFontHelper.ChangeControlFont(this, note.CurrentFont);

                    // History aktualisieren
                    CurrentSession.FontHistory.RemoveAll(f => f.FontFamily.Name == selectedFont.FontFamily.Name && f.Size == selectedFont.Size);
                    CurrentSession.FontHistory.Insert(0, selectedFont);
                    if (CurrentSession.FontHistory.Count > 5)
                        CurrentSession.FontHistory.RemoveRange(5, CurrentSession.FontHistory.Count - 5);
                }
            }
            this.TopMost = true;
        }

        private void OnFontMenuOpening(object sender, EventArgs e)
        {
            PopulateFontHistoryMenu();
        }

        private void OnShowChangeColorDialog(object sender, EventArgs eventArgs)
        {
            this.TopMost = false;
            using (var colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    var selectedColor = colorDialog.Color;
                    // The picked color is stored on the note as an ARGB string and applied to the
                    // form and the body.
                    note.color = selectedColor.ToArgb().ToString();
                    this.BackColor = note.ColorFromText;
                    this.richTextBoxBody.BackColor = note.ColorFromText;

                    // Same most-recent-first rule as the font history, with duplicates matched by
                    // ARGB value.
                    CurrentSession.ColorHistory.RemoveAll(c => c.ToArgb() == selectedColor.ToArgb());
                    CurrentSession.ColorHistory.Insert(0, selectedColor);
                    if (CurrentSession.ColorHistory.Count > 5)
                        CurrentSession.ColorHistory.RemoveRange(5, CurrentSession.ColorHistory.Count - 5);
                }
            }
            this.TopMost = true;
        }

        private void OnColorMenuOpening(object sender, EventArgs e)
        {
            PopulateColorHistoryMenu();
        }

        private void PopulateColorHistoryMenu()
        {
            if (miChangeColor == null) return;

            //-- Entferne dynamische Items, behalten das erste eventuelle feste Item (Choose...)
            while (miChangeColor.DropDownItems.Count > 1)
                miChangeColor.DropDownItems.RemoveAt(1);

            foreach (var color in CurrentSession.ColorHistory.Take(5))
            {
                // Each entry is drawn in its own color and carries that color in Tag for
                // OnColorHistoryClick.
                var item = new ToolStripMenuItem(color.Name)
                {
                    ForeColor = color,
                    BackColor = color,
                    Tag = color
                };
                item.Click += OnColorHistoryClick;
                miChangeColor.DropDownItems.Add(item);
            }
        }

        private void PopulateFontHistoryMenu()
        {
            if (miChangeFont == null) return;

            while (miChangeFont.DropDownItems.Count > 1)
                miChangeFont.DropDownItems.RemoveAt(1);

            foreach (var font in CurrentSession.FontHistory.Take(5))
            {
                // Each entry is labelled with family and point size and carries the Font in Tag.
                var item = new ToolStripMenuItem($"{font.FontFamily.Name}, {font.Size}pt")
                {
                    Tag = font
                };
                item.Click += OnFontHistoryClick;
                miChangeFont.DropDownItems.Add(item);
            }
        }

        private void OnColorHistoryClick(object sender, EventArgs e)
        {
            // Applies a recent color without reordering the history.
            if (sender is ToolStripMenuItem item && item.Tag is Color color)
            {
                note.color = color.ToArgb().ToString();
                this.BackColor = note.ColorFromText;
                this.richTextBoxBody.BackColor = note.ColorFromText;
            }
        }

        private void OnFontHistoryClick(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem item && item.Tag is Font font)
            {
                // Applies a recent font without reordering the history.
                note.CurrentFont = font;
                UserCustomFontHelper.ChangeControlFont(this, note.CurrentFont);
            }
        }

    }
}
