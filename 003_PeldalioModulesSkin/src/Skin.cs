/*
 * Keeps one process-wide skin in public static fields and turns it into colors for WinForms labels
 * and Resco AdvancedList row templates. The skin has three parts: a foreground hue, a black or
 * white background, and a drawing style. Every color method reads those fields at the moment it is
 * called, so callers must set or load them before applying colors, and controls colored earlier
 * keep their old colors until the methods are called again. ReadFromFile and WriteToFile store the
 * three values as attributes of an "s" element under a "SkinXml" root, in an XML file inside a
 * fixed folder that both methods create if needed.
 */
namespace Peldalio.Modules.Skin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Resco.Controls.AdvancedList;

    public static class Skin
    {
        /// <summary>
        /// Blue on black in Flat2 style is the skin in effect until ReadFromFile finds a saved
        /// value or a caller assigns another.
        /// </summary>
        public static Skin.ColorForeground CurrentSkin = Skin.ColorForeground.Blue;
        public static Skin.ColorBackground BackgroundColor = Skin.ColorBackground.Black;
        public static Skin.StyleType CurrentStyle = Skin.StyleType.Flat2;
        /// <summary>
        /// A rooted path with no drive letter, combined with xmlFileName by FullPath;
        /// VerifyOrCreateFolder creates this folder and its parent.
        /// </summary>
        public static string xmlFilePath = "\\Application Data\\Fendalix Industries";
        public static string xmlFileName = "Skin.xml";

        /// <summary>
        /// Gives the label the plain background and its contrasting text color, the same result
        /// ApplySkin2TextLabel produces.
        /// </summary>
        public static void ApplySkin2HeadingLabel(Label Label2Apply2)
        {
            Label2Apply2.BackColor = Skin.GetBackgroundColor();
            Label2Apply2.ForeColor = Skin.GetTextColor();
        }

        public static void ApplySkin2TextLabel(Label Label2Apply2)
        {
            Label2Apply2.BackColor = Skin.GetBackgroundColor();
            Label2Apply2.ForeColor = Skin.GetTextColor();
        }

        /// <summary>
        /// SelectedTemplates get the hue gradient with white text, while UnselectedTemplate gets a
        /// neutral gray treatment that depends on the background. If SelectedTemplates is empty,
        /// only the list itself and the unselected template change.
        /// </summary>
        public static void ApplySkin2template(AdvancedList List, int UnselectedTemplate, params int[] SelectedTemplates)
        {
            TemplateSet templates = List.Templates;
            if (Skin.BackgroundColor == Skin.ColorBackground.Black)
            {
                List.BackColor = Color.Black;
                List.ForeColor = Color.White;
            }
            else
            {
                List.BackColor = Color.White;
                List.ForeColor = Color.Black;
            }
            // Grid lines take the list's own back color so they do not show as separate lines.
            List.GridColor = List.BackColor;
            List.ForeColor = Skin.GetTextColor();
            foreach (int num in SelectedTemplates)
            {
                // This switch has no default, so a hue value outside the enum leaves the
                // template's gradient stops as they were.
                switch (Skin.CurrentSkin)
                {
                    case Skin.ColorForeground.Blue:
                        templates[num].GradientBackColor.StartColor = Color.FromArgb(0, 90, 160);
                        templates[num].GradientBackColor.MiddleColor1 = Color.FromArgb(0, 70, 130);
                        templates[num].GradientBackColor.MiddleColor2 = Color.FromArgb(0, 50, 120);
                        templates[num].GradientBackColor.EndColor = Color.FromArgb(140, 170, 230);
                        break;

                    case Skin.ColorForeground.Gray:
                        templates[num].GradientBackColor.StartColor = Color.FromArgb(150, 150, 150);
                        templates[num].GradientBackColor.MiddleColor1 = Color.FromArgb(120, 120, 120);
                        templates[num].GradientBackColor.MiddleColor2 = Color.FromArgb(90, 90, 90);
                        templates[num].GradientBackColor.EndColor = Color.FromArgb(190, 190, 190);
                        break;

                    case Skin.ColorForeground.Green:
                        templates[num].GradientBackColor.StartColor = Color.FromArgb(0, 160, 0);
                        templates[num].GradientBackColor.MiddleColor1 = Color.FromArgb(0, 130, 0);
                        templates[num].GradientBackColor.MiddleColor2 = Color.FromArgb(0, 110, 0);
                        templates[num].GradientBackColor.EndColor = Color.FromArgb(30, 230, 30);
                        break;

                    case Skin.ColorForeground.Red:
                        templates[num].GradientBackColor.StartColor = Color.FromArgb(210, 30, 30);
                        templates[num].GradientBackColor.MiddleColor1 = Color.FromArgb(170, 0, 0);
                        templates[num].GradientBackColor.MiddleColor2 = Color.FromArgb(150, 0, 0);
                        templates[num].GradientBackColor.EndColor = Color.FromArgb(0xff, 80, 80);
                        break;

                    case Skin.ColorForeground.Purple:
                        templates[num].GradientBackColor.StartColor = Color.FromArgb(130, 90, 130);
                        templates[num].GradientBackColor.MiddleColor1 = Color.FromArgb(100, 70, 100);
                        templates[num].GradientBackColor.MiddleColor2 = Color.FromArgb(80, 50, 80);
                        templates[num].GradientBackColor.EndColor = Color.FromArgb(190, 140, 190);
                        break;
                }
                // The flat back color is copied from the gradient start so Flat style, which turns
                // gradients off, still shows the hue; for example, Blue with Flat draws solid
                // (0,90,160) with white text.
                templates[num].BackColor = templates[num].GradientBackColor.StartColor;
                templates[num].ForeColor = Color.White;
                // Both gradient styles fill vertically. Flat2 blanks the two middle stops to
                // transparent, leaving a start-to-end blend, while Raised keeps all four stops.
                if (Skin.CurrentStyle == Skin.StyleType.Flat2 || Skin.CurrentStyle == Skin.StyleType.Raised)
                {
                    templates[num].GradientBackColor.FillDirection = FillDirection.Vertical;
                    templates[num].UseGradient = true;
                    if (Skin.CurrentStyle == Skin.StyleType.Flat2)
                    {
                        templates[num].GradientBackColor.MiddleColor1 = Color.Transparent;
                        templates[num].GradientBackColor.MiddleColor2 = Color.Transparent;
                    }
                }
                else
                {
                    templates[num].UseGradient = false;
                }
            }
            // The plain colors are set first; the style switch below only adds a gradient on top
            // for Flat2 and Raised.
            templates[UnselectedTemplate].ForeColor = Skin.GetTextColor();
            templates[UnselectedTemplate].BackColor = Skin.GetBackgroundColor();
            switch (Skin.CurrentStyle)
            {
                case Skin.StyleType.Flat2:
                case Skin.StyleType.Raised:
                    templates[UnselectedTemplate].GradientBackColor.FillDirection = FillDirection.Vertical;
                    // On black the unselected gradient runs from 60 gray down to 15, and on white
                    // from 210 up to 250, so rows stay close to the page color.
                    if (Skin.BackgroundColor == Skin.ColorBackground.Black)
                    {
                        templates[UnselectedTemplate].GradientBackColor.StartColor = Color.FromArgb(60, 60, 60);
                        templates[UnselectedTemplate].GradientBackColor.MiddleColor1 = Color.FromArgb(0x23, 0x23, 0x23);
                        templates[UnselectedTemplate].GradientBackColor.MiddleColor2 = Color.FromArgb(0x23, 0x23, 0x23);
                        templates[UnselectedTemplate].GradientBackColor.EndColor = Color.FromArgb(15, 15, 15);
                    }
                    else
                    {
                        templates[UnselectedTemplate].GradientBackColor.StartColor = Color.FromArgb(210, 210, 210);
                        templates[UnselectedTemplate].GradientBackColor.MiddleColor1 = Color.FromArgb(230, 230, 230);
                        templates[UnselectedTemplate].GradientBackColor.MiddleColor2 = Color.FromArgb(230, 230, 230);
                        templates[UnselectedTemplate].GradientBackColor.EndColor = Color.FromArgb(250, 250, 250);
                    }
                    templates[UnselectedTemplate].UseGradient = true;
                    break;

                // Flat and any undefined style value end here, with no gradient.
                default:
                    templates[UnselectedTemplate].BackColor = Skin.GetBackgroundColor();
                    templates[UnselectedTemplate].UseGradient = false;
                    break;
            }
        }

        /// <summary>
        /// Runs the general templating first and then forces fixed template indices, so the list
        /// must have at least 13 templates. Indices 0, 5, 6, 7, 8 and 12 get the plain background,
        /// 11 gets a DarkColor backdrop, and 12 gets LightColor text. These assignments override
        /// whatever ApplySkin2template set on any of those indices.
        /// </summary>
        public static void ApplySkin2templateMenu(AdvancedList List, int UnselectedTemplate, params int[] SelectedTemplates)
        {
            Skin.ApplySkin2template(List, UnselectedTemplate, SelectedTemplates);
            List.Templates[0].BackColor = Skin.GetBackgroundColor();
            List.Templates[0].ForeColor = Skin.GetTextColor();
            List.Templates[5].BackColor = Skin.GetBackgroundColor();
            List.Templates[5].ForeColor = Skin.GetTextColor();
            List.Templates[6].BackColor = Skin.GetBackgroundColor();
            List.Templates[6].ForeColor = Skin.GetTextColor();
            List.Templates[7].BackColor = Skin.GetBackgroundColor();
            List.Templates[7].ForeColor = Skin.GetTextColor();
            List.Templates[8].BackColor = Skin.GetBackgroundColor();
            List.Templates[8].ForeColor = Skin.GetTextColor();
            List.Templates[11].BackColor = Skin.DarkColor();
            List.Templates[11].ForeColor = Skin.GetTextColor();
            List.Templates[12].BackColor = Skin.GetBackgroundColor();
            List.Templates[12].ForeColor = Skin.LightColor();
        }

        /// <summary>
        /// Uses a pale tint of the hue with black text. For Blue, Green, Red and Purple the tint
        /// equals LightColor, but Gray here uses 210 where LightColor uses 220.
        /// </summary>
        public static void SetStatusLabelColors(Label StatusLabel)
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    StatusLabel.BackColor = Color.FromArgb(150, 0xc0, 0xff);
                    StatusLabel.ForeColor = Color.Black;
                    break;

                case Skin.ColorForeground.Gray:
                    StatusLabel.BackColor = Color.FromArgb(210, 210, 210);
                    StatusLabel.ForeColor = Color.Black;
                    break;

                case Skin.ColorForeground.Green:
                    StatusLabel.BackColor = Color.FromArgb(0xc0, 0xff, 0xc0);
                    StatusLabel.ForeColor = Color.Black;
                    break;

                case Skin.ColorForeground.Red:
                    StatusLabel.BackColor = Color.FromArgb(0xff, 160, 160);
                    StatusLabel.ForeColor = Color.Black;
                    break;

                case Skin.ColorForeground.Purple:
                    StatusLabel.BackColor = Color.FromArgb(250, 0xc0, 250);
                    StatusLabel.ForeColor = Color.Black;
                    break;

                default:
                    StatusLabel.BackColor = Color.FromArgb(210, 210, 210);
                    StatusLabel.ForeColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// Returns a dark shade of the current hue; the return after the switch covers values
        /// outside the enum.
        /// </summary>
        public static Color DarkColor()
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    return Color.DarkBlue;

                case Skin.ColorForeground.Gray:
                    return Color.DarkGray;

                case Skin.ColorForeground.Green:
                    return Color.FromArgb(0, 140, 0);

                case Skin.ColorForeground.Red:
                    return Color.DarkRed;

                case Skin.ColorForeground.Purple:
                    return Color.FromArgb(80, 50, 80);
            }
            return Color.DarkGray;
        }

        /// <summary>
        /// A mid-strength shade of the hue, between DarkColor and LightColor; values outside the
        /// enum fall back to dark gray.
        /// </summary>
        public static Color MediumColor()
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    return Color.FromArgb(90, 0x84, 0xc3);

                case Skin.ColorForeground.Gray:
                    return Color.FromArgb(120, 120, 120);

                case Skin.ColorForeground.Green:
                    return Color.FromArgb(0x66, 0xa5, 0x66);

                case Skin.ColorForeground.Red:
                    return Color.FromArgb(0xaf, 80, 80);

                case Skin.ColorForeground.Purple:
                    return Color.FromArgb(160, 52, 160);
            }
            return Color.DarkGray;
        }

        /// <summary>
        /// Matches DarkColor except for Green, which gives the named DarkGreen instead of
        /// (0,140,0), and Purple, which gives the named Purple instead of (80,50,80).
        /// </summary>
        public static Color SeperatorColor()
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    return Color.DarkBlue;

                case Skin.ColorForeground.Gray:
                    return Color.DarkGray;

                case Skin.ColorForeground.Green:
                    return Color.DarkGreen;

                case Skin.ColorForeground.Red:
                    return Color.DarkRed;

                case Skin.ColorForeground.Purple:
                    return Color.Purple;
            }
            return Color.DarkGray;
        }

        /// <summary>
        /// The pale tint also used by SetStatusLabelColors and for the text of template 12 in
        /// ApplySkin2templateMenu; values outside the enum get 210 gray.
        /// </summary>
        public static Color LightColor()
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    return Color.FromArgb(150, 0xc0, 0xff);

                case Skin.ColorForeground.Gray:
                    return Color.FromArgb(220, 220, 220);

                case Skin.ColorForeground.Green:
                    return Color.FromArgb(0xc0, 0xff, 0xc0);

                case Skin.ColorForeground.Red:
                    return Color.FromArgb(0xff, 160, 160);

                case Skin.ColorForeground.Purple:
                    return Color.FromArgb(250, 0xc0, 250);
            }
            return Color.FromArgb(210, 210, 210);
        }

        /// <summary>
        /// Uses the fully saturated named color of the hue with white text, so the label stands out
        /// more than a status label.
        /// </summary>
        public static void SetHighlightLabelColors(Label StatusLabel)
        {
            switch (Skin.CurrentSkin)
            {
                case Skin.ColorForeground.Blue:
                    StatusLabel.BackColor = Color.Blue;
                    StatusLabel.ForeColor = Color.White;
                    break;

                case Skin.ColorForeground.Gray:
                    StatusLabel.BackColor = Color.Gray;
                    StatusLabel.ForeColor = Color.White;
                    break;

                case Skin.ColorForeground.Green:
                    StatusLabel.BackColor = Color.Green;
                    StatusLabel.ForeColor = Color.White;
                    break;

                case Skin.ColorForeground.Red:
                    StatusLabel.BackColor = Color.Red;
                    StatusLabel.ForeColor = Color.White;
                    break;

                case Skin.ColorForeground.Purple:
                    StatusLabel.BackColor = Color.Purple;
                    StatusLabel.ForeColor = Color.White;
                    break;

                default:
                    StatusLabel.BackColor = Color.Gray;
                    StatusLabel.ForeColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// Only Black is tested, so White and any other value give black text; GetBackgroundColor
        /// below uses the same test.
        /// </summary>
        public static Color GetTextColor()
        {
            if (Skin.BackgroundColor == Skin.ColorBackground.Black)
            {
                return Color.White;
            }
            return Color.Black;
        }

        public static Color GetBackgroundColor()
        {
            if (Skin.BackgroundColor == Skin.ColorBackground.Black)
            {
                return Color.Black;
            }
            return Color.White;
        }

        /// <summary>
        /// Makes sure the parent folder exists first and then the skin folder, and runs before
        /// every read and write so neither fails on a missing directory.
        /// </summary>
        private static void VerifyOrCreateFolder()
        {
            if (!Directory.Exists(Skin.xmlFilePath))
            {
                if (!Directory.Exists(@"\Application Data"))
                {
                    Directory.CreateDirectory(@"\Application Data");
                }
                if (!Directory.Exists(Skin.xmlFilePath))
                {
                    Directory.CreateDirectory(Skin.xmlFilePath);
                }
            }
        }

        /// <summary>
        /// Joins with a single backslash, so xmlFilePath is expected to have no trailing separator.
        /// </summary>
        private static string FullPath()
        {
            return (Skin.xmlFilePath + @"\" + Skin.xmlFileName);
        }

        private static bool FileExists()
        {
            return File.Exists(FullPath());
        }

        /// <summary>
        /// When the file is missing, nothing changes and the current field values stay. Each
        /// attribute is parsed on its own, ignoring case, and a missing attribute or unparsable
        /// text leaves only that field unchanged. When several "s" elements exist, they are read in
        /// document order and the last value that parses wins for each field.
        /// </summary>
        public static void ReadFromFile()
        {
            VerifyOrCreateFolder();
            if (Skin.FileExists())
            {

                // XDocument.Load is not wrapped in a try, so unreadable or malformed XML throws to
                // the caller.
                var document = XDocument.Load(FullPath());
                var items = from item in document.Elements("SkinXml").Elements("s")
                            select item;

                foreach (var item in items)
                {
                    try
                    {
                        // A missing attribute makes Attribute return null, and the Value access
                        // then throws into the empty catch. Enum.Parse also accepts numeric text,
                        // including numbers with no enum member, which then reach the default
                        // branches of the color methods.
                        CurrentSkin = (Skin.ColorForeground)Enum.Parse(typeof(Skin.ColorForeground), item.Attribute("skin").Value, true);
                    }
                    catch
                    {
                    }
                    try
                    {
                        BackgroundColor = (Skin.ColorBackground)Enum.Parse(typeof(Skin.ColorBackground), item.Attribute("bckgrnd").Value, true);
                    }
                    catch
                    {
                    }
                    try
                    {
                        CurrentStyle = (Skin.StyleType)Enum.Parse(typeof(Skin.StyleType), item.Attribute("style").Value, true);
                    }
                    catch
                    {
                    }
                }               
            }
        }

        /// <summary>
        /// Saves the current three fields and replaces any existing file. The enums are written
        /// through their names, which ReadFromFile parses back. The version attribute is written
        /// but not read by ReadFromFile.
        /// </summary>
        public static void WriteToFile()
        {
            VerifyOrCreateFolder();

            var document = new XDocument(          
                new XDeclaration("1.0", "utf-8", "yes"),
                new XComment("Skinsettings shared by several 'PeldalioSeries'-programs."),
                    new XElement("SkinXml", 
                        new XAttribute("version", "1.0"),
                        new XElement("s",
                            new XAttribute("skin", CurrentSkin),
                            new XAttribute("bckgrnd", BackgroundColor),
                            new XAttribute("style", CurrentStyle))));
            
            document.Save(FullPath());
        }

        /// <summary>
        /// Only Black is ever tested, so White is simply every other value.
        /// </summary>
        public enum ColorBackground
        {
            Black,
            White
        }

        /// <summary>
        /// The saved file stores these names, so renaming a member makes earlier files fall back to
        /// the current value for that field.
        /// </summary>
        public enum ColorForeground
        {
            Blue,
            Green,
            Gray,
            Purple,
            Red
        }

        /// <summary>
        /// Flat draws solid colors, Flat2 draws a two-stop vertical gradient, and Raised draws all
        /// four gradient stops.
        /// </summary>
        public enum StyleType
        {
            Flat,
            Flat2,
            Raised
        }
    }
}
