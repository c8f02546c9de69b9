using System.Collections.Generic;
using MYNotes.Forms;

namespace MYNotes.Helpers
{
    public static class NoteFormManager
    {
        /// <summary>
        /// The open notes; a deleted note leaves this list.
        /// </summary>
        public static List<NoteForm> NoteForms { get; } = new List<NoteForm>();
    }
}
