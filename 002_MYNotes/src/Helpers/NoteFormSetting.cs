using System.Drawing;

namespace MYNotes.Helpers
{
    /// <summary>
    /// Place, size and roll-up state of a note's window, saved with the note of the same id.
    /// </summary>
    public class NoteFormSetting
    {
        public string NoteId { get; set; }
        public Point Location { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsCollapsed { get; set; }
    }
}
