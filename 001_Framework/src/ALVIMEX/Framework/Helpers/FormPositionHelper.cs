/*
 * Places a form on the primary screen's working area at one of nine spots chosen by a two-digit
 * code.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALVIMEX.Framework.Helpers
{
    public static class FormPositionHelper
    {
        public static void SetFormPosition(Form form, int positionEnum)
        {
            Rectangle screenArea = Screen.PrimaryScreen.WorkingArea;

            // The tens digit picks the row (1 top, 2 middle, 3 bottom) and the units digit the
            // column (0 left, 1 centre, 2 right), so 21 centres the form. Any other code keeps
            // that axis where it was.
            int posX = positionEnum switch
            {
                10 or 20 or 30 => screenArea.Left, // Links
                11 or 21 or 31 => screenArea.Left + (screenArea.Width - form.Width) / 2, // Mitte
                12 or 22 or 32 => screenArea.Right - form.Width, // Rechts
                _ => form.Location.X // Standard (keine Änderung)
            };

            int posY = positionEnum switch
            {
                10 or 11 or 12 => screenArea.Top, // Oben
                20 or 21 or 22 => screenArea.Top + (screenArea.Height - form.Height) / 2, // Mitte
                30 or 31 or 32 => screenArea.Bottom - form.Height, // Unten
                _ => form.Location.Y // Standard (keine Änderung)
            };

            // Manual start position makes the assigned Location hold when the form is shown.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(posX, posY);
        }
    }
}
