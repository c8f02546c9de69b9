/*
 * Per-user settings for new notes (start position, font, background colour, visibility, collapsed
 * state) and the interface language. Each default is a string that the settings system converts to
 * the property's type.
 */
using System.Configuration;
using System.Drawing;

namespace MYNotes.Properties
{
    /// <summary>
    /// The user's settings; Save() keeps them for the next start.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One synchronized instance shared by the program and the tests. Setting a property
        /// changes it for the whole process.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// A FormPositionHelper position; 21 centres the note.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("21")]
        public int NoteForm_StartPosition
        {
            get => (int)this[nameof(NoteForm_StartPosition)];
            set => this[nameof(NoteForm_StartPosition)] = value;
        }

        /// <summary>
        /// The string is converted to a Font, here Microsoft Sans Serif at 8.25 points.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font NoteForm_Font
        {
            get => (Font)this[nameof(NoteForm_Font)];
            set => this[nameof(NoteForm_Font)] = value;
        }

        /// <summary>
        /// The three numbers are read as red, green and blue.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("255, 255, 192")]
        public Color NoteForm_Background_Color
        {
            get => (Color)this[nameof(NoteForm_Background_Color)];
            set => this[nameof(NoteForm_Background_Color)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool NoteForm_Show
        {
            get => (bool)this[nameof(NoteForm_Show)];
            set => this[nameof(NoteForm_Show)] = value;
        }

        /// <summary>
        /// Used only for notes opened without a saved NoteFormSetting; see OpenNote.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool NoteForm_Collapsed
        {
            get => (bool)this[nameof(NoteForm_Collapsed)];
            set => this[nameof(NoteForm_Collapsed)] = value;
        }

        /// <summary>
        /// Passed to LoadLocalizationSettings at start. The texts change only if some
        /// Localization_*.json file has a LANGUAGE equal to this value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("de-DE")]
        public string Language
        {
            get => (string)this[nameof(Language)];
            set => this[nameof(Language)] = value;
        }
    }
}
