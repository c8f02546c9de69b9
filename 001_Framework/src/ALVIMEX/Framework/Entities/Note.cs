/*
 * Carries a note from one agent to another with its subject, body, font and color, where font and
 * color are stored as strings. Two JSON-ignored properties turn those strings into Font and Color
 * objects when read, and fall back to defaults when the text is empty or won't parse.
 */
using System;
using System.Drawing;
using System.Linq;

namespace ALVIMEX.Framework.Entities
{
    [Serializable]
    public class Note
    {
        public string note_id { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public int agent_id_from { get; set; } //note from
        public int agent_id_to { get; set; } //note to
        public string font { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public Font CurrentFont
        {
            get
            {
                // An empty font string gives null rather than a default font, so callers must
                // handle null; only text that fails to parse falls back to
                // SystemFonts.DefaultFont.
                if (string.IsNullOrEmpty(font))
                    return null;
                else
                {
                    try
                    {
                        var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                        return (Font)converter.ConvertFromInvariantString(font);
                    }
                    catch
                    {
                        return SystemFonts.DefaultFont;
                    }
                }
            }
            set
            {
                var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                // Uses the same invariant-culture converter as the getter, so the stored string
                // reads back the same way whatever the machine's culture.
                font = converter.ConvertToInvariantString(value);
                currentFont = value;
            }
        }
        public string color { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public Color ColorFromText
        {
            get
            {
                // Empty or unparsable color text gives pale yellow (255, 255, 192); otherwise
                // FromHtml reads forms such as "#FF0000" (red) or a named color.
                if (string.IsNullOrEmpty(color))
                    return Color.FromArgb(255, 255, 192);
                else
                {
                    try
                    {
                        return System.Drawing.ColorTranslator.FromHtml(color);
                    }
                    catch
                    {
                        return Color.FromArgb(255, 255, 192);
                    }
                }
            }
        }

        Font currentFont = null;
    }
}
