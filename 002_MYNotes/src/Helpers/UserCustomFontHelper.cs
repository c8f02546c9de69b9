using System.Drawing;
using System.Windows.Forms;

namespace MYNotes.Helpers
{
    public static class UserCustomFontHelper
    {
        /// <summary>
        /// Sets the font on the control and on all controls inside it.
        /// </summary>
        public static void ChangeControlFont(Control control, Font font)
        {
            control.Font = font;
            foreach (Control child in control.Controls)
            {
                ChangeControlFont(child, font);
            }
        }
    }
}
