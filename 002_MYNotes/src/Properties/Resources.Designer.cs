using System.Drawing;
using System.Resources;

namespace MYNotes.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal static class Resources
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("MYNotes.Properties.Resources", typeof(Resources).Assembly);

        internal static Icon safety_pin => (Icon)ResourceManager.GetObject(nameof(safety_pin));
        internal static Icon safety_pin_open => (Icon)ResourceManager.GetObject(nameof(safety_pin_open));
        internal static Bitmap kdmonitor_logo_only_v1 => (Bitmap)ResourceManager.GetObject(nameof(kdmonitor_logo_only_v1));
    }
}
