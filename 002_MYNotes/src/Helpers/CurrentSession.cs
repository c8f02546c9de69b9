using ALVIMEX.Framework.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace MYNotes.Helpers
{
    /// <summary>
    /// State of the running program. The open notes and their NoteFormSettings are saved to one
    /// file in the user's application data folder.
    /// </summary>
    public static class CurrentSession
    {
        private static readonly string NotesFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MYNotes", "Notes.json");

        /// <summary>
        /// Newest first, at most 5 entries each.
        /// </summary>
        public static List<Font> FontHistory { get; } = new List<Font>();
        public static List<Color> ColorHistory { get; } = new List<Color>();

        /// <summary>
        /// Set on quit, so that closing the notes keeps them instead of asking to delete them.
        /// </summary>
        public static bool ApplicationExitRequested { get; set; }

        public static void RemoveNote(string note_id)
        {
            NoteFormManager.NoteForms.RemoveAll(noteForm => noteForm.Note.note_id == note_id);
            SaveNotes();
        }

        public static void SaveNotes()
        {
            var savedNotes = new
            {
                Notes = NoteFormManager.NoteForms.Select(noteForm => noteForm.Note).ToList(),
                NoteFormSettings = NoteFormManager.NoteForms.Select(noteForm => noteForm.NoteFormSetting).ToList()
            };
            Directory.CreateDirectory(Path.GetDirectoryName(NotesFile));
            File.WriteAllText(NotesFile, JsonConvert.SerializeObject(savedNotes, Formatting.Indented));
        }

        /// <summary>
        /// Each saved note with the NoteFormSetting of its id, or null where none was saved.
        /// </summary>
        public static List<(Note note, NoteFormSetting noteFormSetting)> LoadNotes()
        {
            if (!File.Exists(NotesFile))
            {
                return new List<(Note, NoteFormSetting)>();
            }

            var savedNotes = JsonConvert.DeserializeAnonymousType(File.ReadAllText(NotesFile),
                new { Notes = new List<Note>(), NoteFormSettings = new List<NoteFormSetting>() });
            return savedNotes.Notes
                .Select(note => (note, savedNotes.NoteFormSettings.FirstOrDefault(setting => setting.NoteId == note.note_id)))
                .ToList();
        }
    }
}
