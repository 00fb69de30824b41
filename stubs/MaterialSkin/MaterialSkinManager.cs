// Plain stand-in for the MaterialSkin library (not served on NuGet): only the members the
// project calls, with no theming of its own. The forms keep their designer colors.
using System.Collections.Generic;
using System.Drawing;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    public enum MouseState { HOVER, OUT }

    public enum Primary { Indigo600 = 0x3949AB, Indigo900 = 0x1A237E }

    public enum Accent { LightBlue200 = 0x80D8FF }

    public enum TextShade { WHITE = 0xFFFFFF }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, DarkPrimaryColor, LightPrimaryColor, AccentColor, TextColor;

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = FromRgb((int)primary);
            DarkPrimaryColor = FromRgb((int)darkPrimary);
            LightPrimaryColor = FromRgb((int)lightPrimary);
            AccentColor = FromRgb((int)accent);
            TextColor = FromRgb((int)textShade);
        }

        static Color FromRgb(int rgb) => Color.FromArgb(255, Color.FromArgb(rgb));
    }

    public class MaterialSkinManager
    {
        public enum Themes { LIGHT, DARK }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        readonly List<MaterialForm> formsToManage = new List<MaterialForm>();

        public Themes Theme { get; set; } = Themes.LIGHT;

        public ColorScheme ColorScheme { get; set; }

        MaterialSkinManager() { }

        public void AddFormToManage(MaterialForm materialForm)
        {
            formsToManage.Add(materialForm);
            materialForm.FormClosed += (s, e) => formsToManage.Remove(materialForm);
        }
    }
}
