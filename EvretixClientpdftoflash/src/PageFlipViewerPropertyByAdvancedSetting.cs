/*
 * Holds the viewer's advanced appearance and controller settings as a property bag for a
 * PropertyGrid, which uses the DisplayName, Description, Category and Editor attributes to label,
 * describe and group each entry under Background Style or Controller Style. Every property is a
 * plain getter and setter over its own private field, with no validation, change notification or
 * cross-field rules, so any value is stored as given. Colors start at fixed opaque values,
 * placement starts at stretch, and the string settings start null.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// 软件的附加设定
    /// Advanced Configuration
    /// </summary>
    internal class PageFlipViewerPropertyByAdvancedSetting
    {
        /// <summary>
        /// 背景图片的全路径
        /// The full path to the background image
        /// </summary>
        private string outerBackgroundImageName;
        /// <summary>
        /// 背景图片名称
        /// The name of the background image
        /// </summary>
        [DisplayName("Image")]
        [Description("Outer background image path")]
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Category("Background Style")]
        public string OuterBackgroundImageName
        {
            // Returns the stored path as is; nothing here checks that the file exists or that the
            // string is non-null.
            get { return outerBackgroundImageName; }
            set { outerBackgroundImageName = value; }
        }

        /// <summary>
        /// 背景色
        /// Background color
        /// </summary>
        private Color backgroundColor = Color.FromArgb(255, 255, 0);
        /// <summary>
        /// Color.FromArgb with three arguments sets alpha to 255, so the default here is opaque
        /// yellow (red 255, green 255, blue 0).
        /// </summary>
        [DisplayName("Color")]
        [Description("Outer background color")]
        [Category("Background Style")]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        /// <summary>
        /// A PropertyGrid shows an enum property as a drop-down of these member names, so renaming
        /// a member changes the text the user sees and picks.
        /// </summary>
        public enum StringBackgroundPlacement
        {
            /// <summary>
            /// 居中
            /// center
            /// </summary>
            center, 

            /// <summary>
            /// 平铺
            /// Tile
            /// </summary>
            tile,

            /// <summary>
            /// 适应
            /// Fit
            /// </summary>
            fit, 

            /// <summary>
            /// 拉伸
            /// stretch
            /// </summary>
            stretch
        }
        /// <summary>
        /// Starts as stretch rather than center, which is what default(StringBackgroundPlacement)
        /// would give if this initializer were removed.
        /// </summary>
        private StringBackgroundPlacement outerBackgroundPlacement = StringBackgroundPlacement.stretch;


        [DisplayName("Background Position")]
        [Description("Outer Background Placement")]
        [Category("Background Style")]
        public StringBackgroundPlacement OuterBackgroundPlacement
        {
            get { return outerBackgroundPlacement; }
            set { outerBackgroundPlacement = value; }
        }

        /// <summary>
        /// 标题字体颜色
        /// Header text color
        /// </summary>
        private Color headerTextColor = Color.FromArgb(0, 255, 255);
        /// <summary>
        /// Defaults to opaque cyan (0, 255, 255); this and the next four colors are grouped under
        /// Controller Style.
        /// </summary>
        [Description("Header Text Color")]
        [Category("Controller Style")]                                    
        [DisplayName("Header Text Color")]
        public Color HeaderTextColor
        {
            get { return headerTextColor; }
            set { headerTextColor = value; }
        }

        /// <summary>
        /// 标题字阴影的颜色
        /// The color of the text shadows
        /// </summary>
        private Color headerTextShadowColor = Color.FromArgb(0, 255, 0);
        /// <summary>
        /// Defaults to the same opaque green (0, 255, 0) as IconColor and PageSelectionColor.
        /// </summary>
        [Category("Controller Style")]
        [Description("Header Text Shadow Color")]
        [DisplayName("Header Text Shadow Color")]
        public Color HeaderTextShadowColor
        {
            get { return headerTextShadowColor; }
            set { headerTextShadowColor = value; }
        }

        /// <summary>
        /// 图标颜色
        /// Icon Color
        /// </summary>
        private Color iconColor = Color.FromArgb(0, 255, 0);
        [Category("Controller Style")]
        [DisplayName("Icon Color")]
        [Description("Icon Color")]
        public Color IconColor
        {
            get { return iconColor; }
            set { iconColor = value; }
        }

        /// <summary>
        /// 图标阴影色
        /// Icon Shadow Color
        /// </summary>
        private Color iconShadowColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// The only color in this class whose default is black (0, 0, 0).
        /// </summary>
        [Category("Controller Style")]
        [Description("Icon Shadow Color")]
        [DisplayName("Icon Shadow Color")]
        public Color IconShadowColor
        {
            get { return iconShadowColor; }
            set { iconShadowColor = value; }
        }

        /// <summary>
        /// 页面编号选择区块的颜色
        /// Page Selection Color
        /// </summary>
        private Color pageSelectionColor = Color.FromArgb(0, 255, 0);
        [Category("Controller Style")]
        [DisplayName("Page Selection Color")]
        [Description("Page Selection Color")]
        public Color PageSelectionColor
        {
            get { return pageSelectionColor; }
            set { pageSelectionColor = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string publicationName;
        /// <summary>
        /// DefaultValue only tells the grid which value counts as the default for reset and bold
        /// display; it does not initialize the field, which stays null until set.
        /// </summary>
        [Description("Publication Name")]
        [DisplayName("Publication Name")]
        [DefaultValue("")]
        [Category("Controller Style")]               
        public string PublicationName
        {
            get { return publicationName; }
            set { publicationName = value; }
        }

        /// <summary>
        /// Like the other string settings after it, starts null and is stored without trimming or
        /// checks.
        /// </summary>
        private string copyrightButtonText;
        /// <summary>
        /// ReadOnly(false) leaves the entry editable in the grid, the same as omitting the
        /// attribute.
        /// </summary>
        [Category("Controller Style")]
        [DisplayName("Copyright  Name")]
        [DefaultValue("")]
        [ReadOnly(false)]
        [Description("Copyright button text")]
        public string CopyrightButtonText
        {
            get { return copyrightButtonText; }
            set { copyrightButtonText = value; }
        }

        private string copyrightButtonUrl;
        /// <summary>
        /// Stored as plain text; nothing here checks that it forms a valid URL.
        /// </summary>
        [DisplayName("Copyright  URL")]
        [DefaultValue("")]
        [Description("Copyright Button URL")]
        [Category("Controller Style")]
        public string CopyrightButtonUrl
        {
            get { return copyrightButtonUrl; }
            set { copyrightButtonUrl = value; }
        }

        private string savePdfPageFileURL;
        /// <summary>
        /// Backs the Download URL entry; its value is not checked or combined with any page path
        /// here.
        /// </summary>
        [Category("Controller Style")]
        [Description("Download URL")]
        [DisplayName("Download URL")]
        [DefaultValue("")]
        public string SavePdfPageFileURL
        {
            get { return savePdfPageFileURL; }
            // Setting replaces the previous value outright and raises no change event.
            set { savePdfPageFileURL = value; }
        }

    }
}
