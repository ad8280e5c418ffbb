using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace accounting
{
    /// <summary>
    /// Tells whether a font family is installed, so a form can fall back to another font.
    /// </summary>
    class checkingFont
    {
        public static bool IsFontInstalled(string fontName)
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                return fonts.Families.Any(f => string.Equals(f.Name, fontName, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
