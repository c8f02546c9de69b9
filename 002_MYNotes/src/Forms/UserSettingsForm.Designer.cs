namespace MYNotes.Forms
{
    partial class UserSettingsForm
    {
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.PictureBox pictureBoxMainImage;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxSecurityIdentifier;
        private System.Windows.Forms.Label labelSecurityIdentifier;
        private System.Windows.Forms.Label labelPcUserName;
        private System.Windows.Forms.TextBox textBoxPcUserName;
        private System.Windows.Forms.TextBox textBoxPcMachineName;
        private System.Windows.Forms.Label labelPcMachineName;
        private System.Windows.Forms.CheckBox checkBoxNoteForm_Show;
        private System.Windows.Forms.Label labelNoteForm_Background_Color;
        private System.Windows.Forms.Button buttonNoteForm_Background_Color;
        private System.Windows.Forms.Label labelNoteForm_StartPosition;
        private System.Windows.Forms.ComboBox comboBoxNoteForm_StartPosition;
        private System.Windows.Forms.Label labelNoteForm_Font;
        private System.Windows.Forms.Label labelNoteForm_Show;
        private System.Windows.Forms.TextBox textBoxNoteForm_Font;
        private System.Windows.Forms.CheckBox checkBoxNoteForm_Collapsed;
        private System.Windows.Forms.Label labelNoteForm_Collapsed;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettingsForm));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.pictureBoxMainImage = new System.Windows.Forms.PictureBox();
            this.checkBoxNoteForm_Collapsed = new System.Windows.Forms.CheckBox();
            this.labelNoteForm_Collapsed = new System.Windows.Forms.Label();
            this.textBoxNoteForm_Font = new System.Windows.Forms.TextBox();
            this.labelNoteForm_Show = new System.Windows.Forms.Label();
            this.labelNoteForm_Font = new System.Windows.Forms.Label();
            this.comboBoxNoteForm_StartPosition = new System.Windows.Forms.ComboBox();
            this.labelNoteForm_StartPosition = new System.Windows.Forms.Label();
            this.buttonNoteForm_Background_Color = new System.Windows.Forms.Button();
            this.labelNoteForm_Background_Color = new System.Windows.Forms.Label();
            this.checkBoxNoteForm_Show = new System.Windows.Forms.CheckBox();
            this.labelPcMachineName = new System.Windows.Forms.Label();
            this.textBoxPcMachineName = new System.Windows.Forms.TextBox();
            this.labelPcUserName = new System.Windows.Forms.Label();
            this.textBoxPcUserName = new System.Windows.Forms.TextBox();
            this.textBoxSecurityIdentifier = new System.Windows.Forms.TextBox();
            this.labelSecurityIdentifier = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.pictureBoxMainImage);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.comboBoxLanguage);
            this.splitContainerMain.Panel2.Controls.Add(this.labelLanguage);
            this.splitContainerMain.Panel2.Controls.Add(this.checkBoxNoteForm_Collapsed);
            this.splitContainerMain.Panel2.Controls.Add(this.labelNoteForm_Collapsed);
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxNoteForm_Font);
            this.splitContainerMain.Panel2.Controls.Add(this.labelNoteForm_Show);
            this.splitContainerMain.Panel2.Controls.Add(this.labelNoteForm_Font);
            this.splitContainerMain.Panel2.Controls.Add(this.comboBoxNoteForm_StartPosition);
            this.splitContainerMain.Panel2.Controls.Add(this.labelNoteForm_StartPosition);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonNoteForm_Background_Color);
            this.splitContainerMain.Panel2.Controls.Add(this.labelNoteForm_Background_Color);
            this.splitContainerMain.Panel2.Controls.Add(this.checkBoxNoteForm_Show);
            this.splitContainerMain.Panel2.Controls.Add(this.labelPcMachineName);
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxPcMachineName);
            this.splitContainerMain.Panel2.Controls.Add(this.labelPcUserName);
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxPcUserName);
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxSecurityIdentifier);
            this.splitContainerMain.Panel2.Controls.Add(this.labelSecurityIdentifier);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonOk);
            this.splitContainerMain.Size = new System.Drawing.Size(607, 294);
            this.splitContainerMain.SplitterDistance = 125;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 0;
            // 
            // pictureBoxMainImage
            // 
            this.pictureBoxMainImage.Image = global::MYNotes.Properties.Resources.kdmonitor_logo_only_v1;
            this.pictureBoxMainImage.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxMainImage.Name = "pictureBoxMainImage";
            this.pictureBoxMainImage.Size = new System.Drawing.Size(106, 106);
            this.pictureBoxMainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMainImage.TabIndex = 0;
            this.pictureBoxMainImage.TabStop = false;
            // 
            // checkBoxNoteForm_Collapsed
            // 
            this.checkBoxNoteForm_Collapsed.AutoSize = true;
            this.checkBoxNoteForm_Collapsed.Location = new System.Drawing.Point(220, 164);
            this.checkBoxNoteForm_Collapsed.Name = "checkBoxNoteForm_Collapsed";
            this.checkBoxNoteForm_Collapsed.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNoteForm_Collapsed.TabIndex = 27;
            this.checkBoxNoteForm_Collapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxNoteForm_Collapsed.UseVisualStyleBackColor = true;
            // 
            // labelNoteForm_Collapsed
            // 
            this.labelNoteForm_Collapsed.AutoSize = true;
            this.labelNoteForm_Collapsed.Location = new System.Drawing.Point(8, 164);
            this.labelNoteForm_Collapsed.Margin = new System.Windows.Forms.Padding(3);
            this.labelNoteForm_Collapsed.Name = "labelNoteForm_Collapsed";
            this.labelNoteForm_Collapsed.Size = new System.Drawing.Size(95, 13);
            this.labelNoteForm_Collapsed.TabIndex = 26;
            this.labelNoteForm_Collapsed.Text = "Nur Titel der Notiz:";
            // 
            // textBoxNoteForm_Font
            // 
            this.textBoxNoteForm_Font.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxNoteForm_Font.Location = new System.Drawing.Point(220, 184);
            this.textBoxNoteForm_Font.Multiline = true;
            this.textBoxNoteForm_Font.Name = "textBoxNoteForm_Font";
            this.textBoxNoteForm_Font.ReadOnly = true;
            this.textBoxNoteForm_Font.Size = new System.Drawing.Size(252, 44);
            this.textBoxNoteForm_Font.TabIndex = 25;
            this.textBoxNoteForm_Font.Click += new System.EventHandler(this.textBoxNoteForm_Font_Click);
            // 
            // labelNoteForm_Show
            // 
            this.labelNoteForm_Show.AutoSize = true;
            this.labelNoteForm_Show.Location = new System.Drawing.Point(8, 118);
            this.labelNoteForm_Show.Margin = new System.Windows.Forms.Padding(3);
            this.labelNoteForm_Show.Name = "labelNoteForm_Show";
            this.labelNoteForm_Show.Size = new System.Drawing.Size(127, 13);
            this.labelNoteForm_Show.TabIndex = 24;
            this.labelNoteForm_Show.Text = "Kundenanzeige als Notiz:";
            this.labelNoteForm_Show.Visible = false;
            // 
            // labelNoteForm_Font
            // 
            this.labelNoteForm_Font.AutoSize = true;
            this.labelNoteForm_Font.Location = new System.Drawing.Point(8, 187);
            this.labelNoteForm_Font.Margin = new System.Windows.Forms.Padding(3);
            this.labelNoteForm_Font.Name = "labelNoteForm_Font";
            this.labelNoteForm_Font.Size = new System.Drawing.Size(97, 13);
            this.labelNoteForm_Font.TabIndex = 22;
            this.labelNoteForm_Font.Text = "Schriftart der Notiz:";
            // 
            // comboBoxNoteForm_StartPosition
            // 
            this.comboBoxNoteForm_StartPosition.FormattingEnabled = true;
            this.comboBoxNoteForm_StartPosition.Location = new System.Drawing.Point(220, 137);
            this.comboBoxNoteForm_StartPosition.Name = "comboBoxNoteForm_StartPosition";
            this.comboBoxNoteForm_StartPosition.Size = new System.Drawing.Size(249, 21);
            this.comboBoxNoteForm_StartPosition.TabIndex = 21;
            // 
            // labelNoteForm_StartPosition
            // 
            this.labelNoteForm_StartPosition.AutoSize = true;
            this.labelNoteForm_StartPosition.Location = new System.Drawing.Point(8, 140);
            this.labelNoteForm_StartPosition.Margin = new System.Windows.Forms.Padding(3);
            this.labelNoteForm_StartPosition.Name = "labelNoteForm_StartPosition";
            this.labelNoteForm_StartPosition.Size = new System.Drawing.Size(113, 13);
            this.labelNoteForm_StartPosition.TabIndex = 20;
            this.labelNoteForm_StartPosition.Text = "Startposition der Notiz:";
            // 
            // buttonNoteForm_Background_Color
            // 
            this.buttonNoteForm_Background_Color.Location = new System.Drawing.Point(220, 90);
            this.buttonNoteForm_Background_Color.Name = "buttonNoteForm_Background_Color";
            this.buttonNoteForm_Background_Color.Size = new System.Drawing.Size(249, 21);
            this.buttonNoteForm_Background_Color.TabIndex = 19;
            this.buttonNoteForm_Background_Color.UseVisualStyleBackColor = true;
            this.buttonNoteForm_Background_Color.Click += new System.EventHandler(this.buttonNoteForm_Background_Color_Click);
            // 
            // labelNoteForm_Background_Color
            // 
            this.labelNoteForm_Background_Color.AutoSize = true;
            this.labelNoteForm_Background_Color.Location = new System.Drawing.Point(8, 98);
            this.labelNoteForm_Background_Color.Margin = new System.Windows.Forms.Padding(3);
            this.labelNoteForm_Background_Color.Name = "labelNoteForm_Background_Color";
            this.labelNoteForm_Background_Color.Size = new System.Drawing.Size(134, 13);
            this.labelNoteForm_Background_Color.TabIndex = 18;
            this.labelNoteForm_Background_Color.Text = "Hintergrundfarbe der Notiz:";
            // 
            // checkBoxNoteForm_Show
            // 
            this.checkBoxNoteForm_Show.AutoSize = true;
            this.checkBoxNoteForm_Show.Location = new System.Drawing.Point(220, 117);
            this.checkBoxNoteForm_Show.Name = "checkBoxNoteForm_Show";
            this.checkBoxNoteForm_Show.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNoteForm_Show.TabIndex = 17;
            this.checkBoxNoteForm_Show.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxNoteForm_Show.UseVisualStyleBackColor = true;
            this.checkBoxNoteForm_Show.Visible = false;
            // 
            // labelPcMachineName
            // 
            this.labelPcMachineName.AutoSize = true;
            this.labelPcMachineName.Location = new System.Drawing.Point(8, 71);
            this.labelPcMachineName.Name = "labelPcMachineName";
            this.labelPcMachineName.Size = new System.Drawing.Size(52, 13);
            this.labelPcMachineName.TabIndex = 16;
            this.labelPcMachineName.Text = "PC Name";
            // 
            // textBoxPcMachineName
            // 
            this.textBoxPcMachineName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxPcMachineName.Location = new System.Drawing.Point(123, 64);
            this.textBoxPcMachineName.Name = "textBoxPcMachineName";
            this.textBoxPcMachineName.ReadOnly = true;
            this.textBoxPcMachineName.Size = new System.Drawing.Size(349, 20);
            this.textBoxPcMachineName.TabIndex = 15;
            // 
            // labelPcUserName
            // 
            this.labelPcUserName.AutoSize = true;
            this.labelPcUserName.Location = new System.Drawing.Point(8, 19);
            this.labelPcUserName.Name = "labelPcUserName";
            this.labelPcUserName.Size = new System.Drawing.Size(49, 13);
            this.labelPcUserName.TabIndex = 14;
            this.labelPcUserName.Text = "Benutzer";
            // 
            // textBoxPcUserName
            // 
            this.textBoxPcUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxPcUserName.Location = new System.Drawing.Point(123, 12);
            this.textBoxPcUserName.Name = "textBoxPcUserName";
            this.textBoxPcUserName.ReadOnly = true;
            this.textBoxPcUserName.Size = new System.Drawing.Size(349, 20);
            this.textBoxPcUserName.TabIndex = 13;
            // 
            // textBoxSecurityIdentifier
            // 
            this.textBoxSecurityIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxSecurityIdentifier.Location = new System.Drawing.Point(123, 38);
            this.textBoxSecurityIdentifier.Name = "textBoxSecurityIdentifier";
            this.textBoxSecurityIdentifier.ReadOnly = true;
            this.textBoxSecurityIdentifier.Size = new System.Drawing.Size(349, 20);
            this.textBoxSecurityIdentifier.TabIndex = 12;
            // 
            // labelSecurityIdentifier
            // 
            this.labelSecurityIdentifier.AutoSize = true;
            this.labelSecurityIdentifier.Location = new System.Drawing.Point(8, 45);
            this.labelSecurityIdentifier.Name = "labelSecurityIdentifier";
            this.labelSecurityIdentifier.Size = new System.Drawing.Size(25, 13);
            this.labelSecurityIdentifier.TabIndex = 11;
            this.labelSecurityIdentifier.Text = "SID";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(329, 261);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(183, 261);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(140, 23);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "&OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(8, 237);
            this.labelLanguage.Margin = new System.Windows.Forms.Padding(3);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(47, 13);
            this.labelLanguage.TabIndex = 28;
            this.labelLanguage.Text = "Sprache";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(220, 234);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLanguage.TabIndex = 29;
            // 
            // UserSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(607, 294);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(623, 333);
            this.Name = "UserSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserSettingsForm";
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMainImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
