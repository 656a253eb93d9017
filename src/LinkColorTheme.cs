/*
 * Describes a colour scheme for the user interface as a tree of plain objects: a root theme owns
 * one sub-theme per screen area, each sub-theme owns default-valued colours, and each colour
 * stores red, green and blue as ints. Public read-write properties and parameterless constructors
 * let XmlSerializer write and rebuild the tree, storing the colour components as Red, Green and
 * Blue attributes. A stored colour becomes a drawing colour only on request, through GetColor.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;


namespace Link.Cob.NonSafe.Utility
{
    [global::System.Serializable]
    public class LinkColorTheme
    {
        private LinkButtonTheme linkButtonTheme;
        private NavigationPanelTheme navigationpanelTheme;
        private BackgroundTheme backgroundTheme;
        private PopupScreenTheme popupScreenTheme;
        private GridColorTheme gridColorTheme;
        private LinkBlueButtonTheme linkBlueButtontheme;

        /// <summary>
        /// Builds all six sub-themes so a fresh theme is never missing a part; some are set through
        /// properties and some through fields, which has the same effect because each setter only
        /// stores the value. When XmlSerializer reads a theme, this default tree exists first and
        /// elements found in the XML replace it.
        /// </summary>
        public LinkColorTheme()
        {
            LinkButtontheme = new LinkButtonTheme();
            navigationpanelTheme = new NavigationPanelTheme();
            backgroundTheme = new BackgroundTheme();
            PopupScreentheme = new PopupScreenTheme();
            GridColortheme = new GridColorTheme();
            LinkBlueButtontheme = new LinkBlueButtonTheme();
        }

        public LinkButtonTheme LinkButtontheme
        {
            get { return linkButtonTheme; }
            set { linkButtonTheme = value; }
        }

        public NavigationPanelTheme NavigationPaneltheme
        {
            get { return navigationpanelTheme; }
            set { navigationpanelTheme = value; }
        }
        public BackgroundTheme Backgroundtheme
        {
            get { return backgroundTheme; }
            set { backgroundTheme = value; }
        }

        public PopupScreenTheme PopupScreentheme
        {
            get { return popupScreenTheme; }
            set { popupScreenTheme = value; }
        }

        public GridColorTheme GridColortheme
        {
            get { return gridColorTheme; }
            set { gridColorTheme = value; }
        }

        public LinkBlueButtonTheme LinkBlueButtontheme
        {
            get { return linkBlueButtontheme; }
            set { linkBlueButtontheme = value; }
        }
    }

    public class LinkButtonTheme 
    {
        /// <summary>
        /// Field initialisers run for every instance, so each sub-theme gets its own LinkColor
        /// objects; changing the components of one theme's colour does not touch another theme even
        /// where the defaults are equal, as they are here and in the navigation panel.
        /// </summary>
        private LinkColor gradientStartColor = new LinkColor(117, 135, 158);
        public LinkColor GradientStartColor
        {
            get { return gradientStartColor; }
            set { gradientStartColor = value; }
        }

        private LinkColor gradientEndColor = new LinkColor(0,0,0);
        public LinkColor GradientEndColor
        {
            get { return gradientEndColor; }
            set { gradientEndColor = value; }
        }
    }

    public class LinkBlueButtonTheme
    {
        private LinkColor gradientStartColor = new LinkColor(255,255,255);
        public LinkColor GradientStartColor
        {
            get { return gradientStartColor; }
            set { gradientStartColor = value; }
        }

        private LinkColor gradientEndColor = new LinkColor(0, 174, 255);
        public LinkColor GradientEndColor
        {
            get { return gradientEndColor; }
            set { gradientEndColor = value; }
        }
    }
    
    public class NavigationPanelTheme
    {
        private LinkColor gradientStartColor = new LinkColor(117,135,158);
        public LinkColor GradientStartColor
        {
            get { return gradientStartColor; }
            set { gradientStartColor = value; }
        }

        private LinkColor gradientEndColor = new LinkColor(0,0,0);
        public LinkColor GradientEndColor
        {
            get { return gradientEndColor; }
            set { gradientEndColor = value; }
        }
    }

    public class BackgroundTheme
    {
        private LinkColor backgroundColor = new LinkColor(2, 173, 253);
        public LinkColor BackGroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }
    }

    public class PopupScreenTheme
    {
        private LinkColor backgroundColor = new LinkColor(207, 208, 209);
        public LinkColor BackGroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }
    }

    public class GridColorTheme
    {
        private LinkColor defaultRowBackColor = new LinkColor(2, 173, 253);
        public LinkColor DefaultRowBackColor
        {
            get { return defaultRowBackColor; }
            set { defaultRowBackColor = value; }
        }

        private LinkColor defaultBackColor = new LinkColor(2, 173, 253);
        public LinkColor DefaultBackColor
        {
            get { return defaultBackColor; }
            set { defaultBackColor = value; }
        }

        /// <summary>
        /// Copies the components of Color.Black, giving 0, 0, 0, the same as writing the numbers
        /// out.
        /// </summary>
        private LinkColor defaultForeColor = new LinkColor(System.Drawing.Color.Black.R, Color.Black.G, Color.Black.B);
        public LinkColor DefaultForeColor
        {
            get { return defaultForeColor; }
            set { defaultForeColor = value; }
        }

        private LinkColor insideBorderColor = new LinkColor(80, 80, 80);
        public LinkColor InsideBorderColor
        {
            get { return insideBorderColor; }
            set { insideBorderColor = value; }
        }
    }

    public class LinkColor
    {
        int r;
        int g;
        int b;

        /// <summary>
        /// Needed by XmlSerializer, which builds the object empty and then fills R, G and B from
        /// the attributes; components not present in the XML stay 0.
        /// </summary>
        public LinkColor() { }

        /// <summary>
        /// Stores the components as given, with no range check.
        /// </summary>
        public LinkColor(int _r, int _g, int _b)
        {
            this.R = _r;
            this.G = _g;
            this.B = _b;
        }

        [XmlAttribute("Red")]
        public int R
        {
            set { this.r = value; }
            get { return this.r; }
        }
        [XmlAttribute("Green")]
        public int G
        {
            set { this.g = value; }
            get { return this.g; }
        }
        [XmlAttribute("Blue")]
        public int B
        {
            set { this.b = value; }
            get { return this.b; }
        }

        /// <summary>
        /// Uses the three-argument Color.FromArgb, so the result is always fully opaque: for
        /// example 2, 173, 253 gives alpha 255 with those components. A component outside 0 to 255
        /// is kept by the setters and the serializer but makes FromArgb throw ArgumentException
        /// here.
        /// </summary>
        public Color GetColor()
        {
            return Color.FromArgb(r, g, b);
        }
    }
}
