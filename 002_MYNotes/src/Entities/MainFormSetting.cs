/*
 * Pairs a name string with a screen location as a plain data holder, without logic.
 */
using System.Drawing;

namespace MYNotes.Entities
{
    public class MainFormSetting
    {
        public string Name { get; set; }
        public Point Location { get; set; }
    }
}
