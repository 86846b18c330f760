/*
 * Holds the settings of a page-flip viewer as get/set properties whose attributes let a Windows
 * Forms PropertyGrid group them by Category, label them by DisplayName and explain them by
 * Description. Each property reads and writes one private backing field. Only BookSize,
 * WindowSize, FlippingSpeed and FlippingIntervalTime check the incoming value, and they drop an
 * out-of-range value without an error instead of clamping it. No setter touches another field, so
 * properties can be set in any order, and a new instance starts from the field initializers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// A settings holder with no constructor, base type, interface or events, so a reader sees a
    /// new value only when it reads the property again.
    /// </summary>
    public class PageFlipViewerProperty
    {
        /// <summary>
        /// Choices for OuterBackgroundPlacement. Members take the values 0 to 3 in declaration
        /// order, and a property grid lists them by these lowercase names in its drop-down.
        /// </summary>
        public enum StringBackgroundPlacement
        {
            center,
            tile,
            fit,
            stretch
        }

        /// <summary>
        /// Type of the sideWindowPosition field. left is 0, so a field of this type that is never
        /// assigned reads as left.
        /// </summary>
        public enum StringWindowposition
        {
            left,
            right
        }

        /// <summary>
        /// Choices for SideWindowStyle. none is 0, but the backing field starts at thumbnails, so a
        /// fresh instance does not report none.
        /// </summary>
        public enum StringsideWindoStyle
        {
            none,
            table,
            thumbnails
        }

        #region *Signature

        #region string PublicationName

        /// <summary>
        /// Has no initializer, so the field holds null until a value is assigned, and callers
        /// reading it before then must allow for null.
        /// </summary>
        private string publicationName;

        /// <summary>
        /// Category puts this property under Signature in the grid, DisplayName replaces the
        /// property name as its label, and DefaultValue gives the value the grid treats as
        /// unchanged.
        /// </summary>
        [Category("Signature")]
        [DisplayName("Book Title on Header")]
        [Description("Book Title on Header")]
        [DefaultValue("")]
        public string PublicationName
        {
            get { return publicationName; }
            set { publicationName = value; }
        }

        #endregion

        #region string CopyrightButtonText

        /// <summary>
        /// Null until assigned. Any string is accepted as it is, with no trimming or length check.
        /// </summary>
        private string copyrightButtonText;

        [Category("Signature")]
        [Description("Copyright button text")]
        [DefaultValue("")]
        public string CopyrightButtonText
        {
            get { return copyrightButtonText; }
            set { copyrightButtonText = value; }
        }

        #endregion

        #region string CopyrightButtonUrl

        /// <summary>
        /// Stored as given with no format check. Any string, including null or empty, is accepted.
        /// </summary>
        private string copyrightButtonUrl;

        [Category("Signature")]
        [Description("Copyright Button URL")]
        [DefaultValue("")]
        public string CopyrightButtonUrl
        {
            get { return copyrightButtonUrl; }
            set { copyrightButtonUrl = value; }
        }

        #endregion

        #endregion

        #region *Controller Options

        #region bool isHiddenTopbar

        /// <summary>
        /// Each flag in this region is a plain bool stored without checks, and its initializer sets
        /// the state of a new instance.
        /// </summary>
        private bool isHiddenTopbar = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Header Bar")]
        [Description("Hidden Header Bar")]
        [DefaultValue(false)]
        public bool HiddenTopbar
        {
            get { return isHiddenTopbar; }
            set { isHiddenTopbar = value; }
        }

        #endregion

        #region bool isHiddenBottombar

        /// <summary>
        /// Stored separately from HiddenTopbar, so the two flags can be set in any combination.
        /// </summary>
        private bool isHiddenBottombar = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Controller Bar")]
        [Description("Hidden Controller Bar")]
        [DefaultValue(false)]
        public bool HiddenBottombar
        {
            get { return isHiddenBottombar; }
            set { isHiddenBottombar = value; }
        }

        #endregion

        #region bool isHiddenBookmarkButton

        private bool isHiddenBookmarkButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Bookmark Button")]
        [Description("Hidden Bookmark Button")]
        [DefaultValue(false)]
        public bool HiddenBookmarkButton
        {
            get { return isHiddenBookmarkButton; }
            set { isHiddenBookmarkButton = value; }
        }

        #endregion

        #region bool isHiddenFirstpageButton

        /// <summary>
        /// Starts as true, unlike most neighbouring flags, so a new instance already has this flag
        /// set.
        /// </summary>
        private bool isHiddenFirstpageButton = true;

        [Category("Controller Options")]
        [DisplayName("Hidden First Button")]
        [Description("Hidden First Button")]
        [DefaultValue(false)]
        public bool HiddenFirstpageButton
        {
            get { return isHiddenFirstpageButton; }
            set { isHiddenFirstpageButton = value; }
        }

        #endregion

        #region bool isHiddenPreviouspageButton

        private bool isHiddenPreviouspageButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Previous Button")]
        [Description("Hidden Previous Button")]
        [DefaultValue(false)]
        public bool HiddenPreviouspageButton
        {
            get { return isHiddenPreviouspageButton; }
            set { isHiddenPreviouspageButton = value; }
        }

        #endregion

        #region bool isHiddenPlayButton

        private bool isHiddenPlayButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Play Button")]
        [Description("Hidden Play Button")]
        [DefaultValue(false)]
        public bool HiddenPlayButton
        {
            get { return isHiddenPlayButton; }
            set { isHiddenPlayButton = value; }
        }

        #endregion

        #region bool isHiddenNextpageButton

        private bool isHiddenNextpageButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Nextpage Button")]
        [Description("Hidden nextpage button")]
        [DefaultValue(false)]
        public bool HiddenNextpageButton
        {
            get { return isHiddenNextpageButton; }
            set { isHiddenNextpageButton = value; }
        }

        #endregion

        #region bool isHiddenLastpageButton

        /// <summary>
        /// Starts as true. This field and isHiddenFirstpageButton are the only Controller Options
        /// flags that are true on a new instance.
        /// </summary>
        private bool isHiddenLastpageButton = true;

        [Category("Controller Options")]
        [DisplayName("Hidden Lastpage Button")]
        [Description("Hidden Lastpage Button")]
        [DefaultValue(false)]
        public bool HiddenLastpageButton
        {
            get { return isHiddenLastpageButton; }
            set { isHiddenLastpageButton = value; }
        }

        #endregion

        #region bool isHiddenCopyrightButton

        private bool isHiddenCopyrightButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Copyright Button")]
        [Description("Hidden Copyright Button")]
        [DefaultValue(false)]
        public bool HiddenCopyrightButton
        {
            get { return isHiddenCopyrightButton; }
            set { isHiddenCopyrightButton = value; }
        }

        #endregion

        #region bool isHiddenSaveButton

        /// <summary>
        /// Shown in the grid under the label Hidden Download Button, while code must use the
        /// property name HiddenSaveButton.
        /// </summary>
        private bool isHiddenSaveButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Download Button")]
        [Description("Hidden Download Button")]
        [DefaultValue(false)]
        public bool HiddenSaveButton
        {
            get { return isHiddenSaveButton; }
            set { isHiddenSaveButton = value; }
        }

        #endregion

        #region bool isHiddenFullscreenButton

        private bool isHiddenFullscreenButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Fullscreen")]
        [Description("Hidden fullscreen")]
        [DefaultValue(false)]
        public bool HiddenFullscreenButton
        {
            get { return isHiddenFullscreenButton; }
            set { isHiddenFullscreenButton = value; }
        }

        #endregion

        #region bool isHiddenPaginationButton

        /// <summary>
        /// Shown in the grid as Hidden Stripes, while code must use the property name
        /// HiddenPaginationButton.
        /// </summary>
        private bool isHiddenPaginationButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Stripes")]
        [Description("Hidden stripes")]
        [DefaultValue(false)]
        public bool HiddenPaginationButton
        {
            get { return isHiddenPaginationButton; }
            set { isHiddenPaginationButton = value; }
        }

        #endregion

        #region bool isHiddenSoundButton

        private bool isHiddenSoundButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Sound")]
        [Description("Hidden sound")]
        [DefaultValue(false)]
        public bool HiddenSoundButton
        {
            get { return isHiddenSoundButton; }
            set { isHiddenSoundButton = value; }
        }

        #endregion

        #region bool isHiddenTable_of_contentButton

        /// <summary>
        /// The backing field keeps underscores, but only the public name HiddenTableOfContentButton
        /// is visible outside the class.
        /// </summary>
        private bool isHiddenTable_of_contentButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Table Of Contents")]
        [Description("Hidden table of contents")]
        [DefaultValue(false)]
        public bool HiddenTableOfContentButton
        {
            get { return isHiddenTable_of_contentButton; }
            set { isHiddenTable_of_contentButton = value; }
        }

        #endregion

        #region bool isHiddenThumbnailButton

        private bool isHiddenThumbnailButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Thumbnails")]
        [Description("Hidden thumbnails")]
        [DefaultValue(false)]
        public bool HiddenThumbnailButton
        {
            get { return isHiddenThumbnailButton; }
            set { isHiddenThumbnailButton = value; }
        }

        #endregion

        #region bool isHiddenZoomButton

        /// <summary>
        /// Last flag of the Controller Options region. Like the others, it is false on a new
        /// instance and accepts either value.
        /// </summary>
        private bool isHiddenZoomButton = false;

        [Category("Controller Options")]
        [DisplayName("Hidden Zoom Button")]
        [Description("Hidden Zoom Button")]
        [DefaultValue(false)]
        public bool HiddenZoomButton
        {
            get { return isHiddenZoomButton; }
            set { isHiddenZoomButton = value; }
        }

        #endregion

        #endregion

        #region *Background Style

        #region string OuterBackgroundImageName

        /// <summary>
        /// Holds a string with no check that it names an existing file, and it is null until
        /// assigned.
        /// </summary>
        private string outerBackgroundImageName;

        /// <summary>
        /// The Editor attribute makes the grid use PropertyGridFileItem, as a UITypeEditor, to edit
        /// this value.
        /// </summary>
        [Category("Background Style")]
        [Editor(typeof (PropertyGridFileItem), typeof (UITypeEditor))]
        [Description("Image")]
        public string OuterBackgroundImageName
        {
            get { return outerBackgroundImageName; }
            set { outerBackgroundImageName = value; }
        }

        #endregion

        #region Color BackgroundColor

        /// <summary>
        /// Color.FromArgb with three arguments sets red 255, green 255 and blue 0 with alpha fixed
        /// at 255, so the starting value is opaque yellow.
        /// </summary>
        private Color backgroundColor = Color.FromArgb(255, 255, 0);

        /// <summary>
        /// Carries no DefaultValue attribute, so the grid has no declared default for this color.
        /// </summary>
        [Category("Background Style")]
        [DisplayName("Color")]
        [Description("Outer background color")]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        #endregion

        #region OuterBackgroundPlacement outerBackgroundPlacement

        /// <summary>
        /// Starts at stretch, the last enum member with value 3, rather than at the zero member
        /// center.
        /// </summary>
        private StringBackgroundPlacement outerBackgroundPlacement = StringBackgroundPlacement.stretch;

        [Category("Background Style")]
        [DisplayName("Background Posion")]
        [Description("Outer Background Placement")]
        public StringBackgroundPlacement OuterBackgroundPlacement
        {
            get { return outerBackgroundPlacement; }
            set { outerBackgroundPlacement = value; }
        }

        #endregion

        #endregion

        #region *Layout Options

        #region float bookSize

        /// <summary>
        /// Starts at 0, the lower end of the range the setter accepts.
        /// </summary>
        private float bookSize;

        [Category("Layout Options")]
        [DisplayName("Book Size")]
        [Description("Book Size")]
        [DefaultValue(0f)]
        public float BookSize
        {
            get { return bookSize; }
            set
            {
                // The range 0 to 1 is inclusive, and any other value is dropped without an
                // exception while the old value stays. Example: setting 0.5 stores 0.5, and a
                // later 1.2 leaves 0.5 in place. NaN fails both comparisons and is dropped as
                // well.
                if (value >= 0 && value <= 1)
                {
                    bookSize = value;
                }
            }
        }

        #endregion

        #region float windowSize

        /// <summary>
        /// Follows the same rules as bookSize: it starts at 0 and accepts only 0 through 1.
        /// </summary>
        private float windowSize;

        [Category("Layout Options")]
        [DisplayName("Window Size")]
        [Description("Window Size")]
        [DefaultValue(0f)]
        public float WindowSize
        {
            get { return windowSize; }
            set
            {
                // A rejected value such as -0.1 is ignored, so the next read of the property
                // returns the earlier value.
                if (value >= 0 && value <= 1)
                {
                    windowSize = value;
                }
            }
        }

        #endregion

        #region StringWindowposition sideWindowPosition

        /// <summary>
        /// Has no initializer, so it holds left, the zero member of StringWindowposition.
        /// </summary>
        private StringWindowposition sideWindowPosition;

        /// <summary>
        /// Starts at thumbnails, value 2 of StringsideWindoStyle.
        /// </summary>
        private StringsideWindoStyle sideWindowStyle = StringsideWindoStyle.thumbnails;

        /// <summary>
        /// Has no DefaultValue attribute, so the grid shows no declared default for this drop-down.
        /// </summary>
        [Category("Layout Options")]
        [DisplayName("Side Window Style")]
        [Description("Side Window Style")]
        public StringsideWindoStyle SideWindowStyle
        {
            get { return sideWindowStyle; }
            set { sideWindowStyle = value; }
        }

        #endregion

        #endregion

        #region *Flipping Options

        #region bool isHardconver

        /// <summary>
        /// Stored without checks and false on a new instance. Code must use the property name
        /// Hardconver as spelled.
        /// </summary>
        private bool isHardconver = false;

        [Category("Flipping Options")]
        [DisplayName("Hard Cover")]
        [Description("Hardcover")]
        [DefaultValue(false)]
        public bool Hardconver
        {
            get { return isHardconver; }
            set { isHardconver = value; }
        }

        #endregion

        #region bool isManualDragging

        /// <summary>
        /// Plain flag, false on a new instance, and independent of every other setting here.
        /// </summary>
        private bool isManualDragging = false;

        [Category("Flipping Options")]
        [DisplayName("Manual Dragging")]
        [Description("Manual Dragging")]
        [DefaultValue(false)]
        public bool ManualDragging
        {
            get { return isManualDragging; }
            set { isManualDragging = value; }
        }

        #endregion

        #region int flippingSpeed

        /// <summary>
        /// Starts at 0, which the setter would reject. Once any valid speed is stored, the property
        /// cannot go back to 0.
        /// </summary>
        private int flippingSpeed;

        [Category("Flipping Options")]
        [DisplayName("Flipping Speed")]
        [Description("Flipping Speed")]
        [DefaultValue(0)]
        public int FlippingSpeed
        {
            get { return flippingSpeed; }
            set
            {
                // Convert.ToInt32 of an int returns the same int, so this is an inclusive test of
                // 1 to 100 on value. Example: 50 is stored, while 0 or 101 is ignored and the
                // previous value stays without any error.
                if (Convert.ToInt32(value) >= 1 && Convert.ToInt32(value) <= 100)
                {
                    flippingSpeed = value;
                }
            }
        }

        #endregion

        #region int flippingIntervalTime

        /// <summary>
        /// Also starts at 0, outside the 1 to 10 range that the setter accepts.
        /// </summary>
        private int flippingIntervalTime;

        [Category("Flipping Options")]
        [DisplayName("Flipping Interval Time")]
        [Description("Flipping Interval Time")]
        [DefaultValue(0)]
        public int FlippingIntervalTime
        {
            get { return flippingIntervalTime; }
            set
            {
                // Accepts 1 through 10 inclusive. Example: after 5 is stored, setting 11 or 0
                // leaves 5.
                if (Convert.ToInt32(value) >= 1 && Convert.ToInt32(value) <= 10)
                {
                    flippingIntervalTime = value;
                }
            }
        }

        #endregion

        #region bool navigationStripes

        /// <summary>
        /// Stored separately from HiddenPaginationButton, and nothing in this class keeps the two
        /// in step.
        /// </summary>
        private bool navigationStripes = false;

        [Category("Flipping Options")]
        [DisplayName("Navigation Stripes")]
        [Description("Navigation Stripes")]
        [DefaultValue(false)]
        public bool NavigationStripes
        {
            get { return navigationStripes; }
            set { navigationStripes = value; }
        }

        #endregion

        #endregion

        #region *Preloader Options

        #region String preloaderLoadingText

        /// <summary>
        /// Null until assigned. The String keyword here names the same type as string.
        /// </summary>
        private String preloaderLoadingText;

        [Category("Preloader Options")]
        [DisplayName("Preloader Text")]
        [Description("Preloader Text")]
        [DefaultValue("")]
        public String PreloaderLoadingText
        {
            get { return preloaderLoadingText; }
            set { preloaderLoadingText = value; }
        }

        #endregion

        #region String preloaderPowerbyText

        /// <summary>
        /// Null until assigned, and stored with no check on its text.
        /// </summary>
        private String preloaderPowerbyText;

        [Category("Preloader Options")]
        [DisplayName("Preloader Powerby Text")]
        [Description("Preloader powerby text")]
        [DefaultValue("")]
        public String PreloaderPowerbyText
        {
            get { return preloaderPowerbyText; }
            set { preloaderPowerbyText = value; }
        }

        #endregion

        #endregion

        #region *Controller Style

        #region Color headerTextColor

        /// <summary>
        /// Opaque cyan: red 0, green 255, blue 255, alpha 255.
        /// </summary>
        private Color headerTextColor = Color.FromArgb(0, 255, 255);

        [Category("Controller Style")]
        [DisplayName("Color of Book Title")]
        [Description("Color of Book Title")]
        public Color HeaderTextColor
        {
            get { return headerTextColor; }
            set { headerTextColor = value; }
        }

        #endregion

        #region Color headerTextShadowColor

        /// <summary>
        /// Opaque green, the same starting value as iconColor and pageSelectionColor. Each field is
        /// still stored and changed separately.
        /// </summary>
        private Color headerTextShadowColor = Color.FromArgb(0, 255, 0);

        [Category("Controller Style")]
        [DisplayName("Shadow Color of Book Title")]
        [Description("Shadow Color of Book Title")]
        public Color HeaderTextShadowColor
        {
            get { return headerTextShadowColor; }
            set { headerTextShadowColor = value; }
        }

        #endregion

        #region Color iconColor

        /// <summary>
        /// Starts at the same opaque green as headerTextShadowColor, so changing one leaves the
        /// other as it was.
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

        #endregion

        #region Color iconShadowColor

        /// <summary>
        /// Opaque black: red, green and blue are 0 and alpha is 255.
        /// </summary>
        private Color iconShadowColor = Color.FromArgb(0, 0, 0);

        [Category("Controller Style")]
        [DisplayName("Icon Shadow Color")]
        [Description("Icon Shadow Color")]
        public Color IconShadowColor
        {
            get { return iconShadowColor; }
            set { iconShadowColor = value; }
        }

        #endregion

        #region Color pageSelectionColor

        /// <summary>
        /// Opaque green on a new instance, and stored as given, including fully transparent colors.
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

        #endregion

        #endregion

        #region *Tips Showing

        #region bool isShowTip

        /// <summary>
        /// Stored without checks. No tip property in this class reads it, so each tip keeps its
        /// text whether this flag is true or false.
        /// </summary>
        private bool isShowTip = false;

        [Category("Tips Showing")]
        [DisplayName("Show Tip")]
        [Description("Show Tip")]
        [DefaultValue(false)]
        public bool ShowTip
        {
            get { return isShowTip; }
            set { isShowTip = value; }
        }

        #endregion

        #region string tableButtonTip

        /// <summary>
        /// Each tip string in this region starts as null and is stored as given, including null or
        /// empty text.
        /// </summary>
        private string tableButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Table Button Tip")]
        [Description("Table button tip")]
        [DefaultValue("")]
        public string TableButtonTip
        {
            get { return tableButtonTip; }
            set { tableButtonTip = value; }
        }

        #endregion

        #region string tumbnailsButtonTip

        /// <summary>
        /// Code must use the property name as spelled, TumbnailsButtonTip.
        /// </summary>
        private string tumbnailsButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Thumbnails button tip")]
        [Description("Thumbnails button tip")]
        [DefaultValue("")]
        public string TumbnailsButtonTip
        {
            get { return tumbnailsButtonTip; }
            set { tumbnailsButtonTip = value; }
        }

        #endregion

        #region string fullscreenButtonTip

        /// <summary>
        /// Null until assigned, like every tip string in this region.
        /// </summary>
        private string fullscreenButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Full Screen Button Tip")]
        [Description("Full screen button tip")]
        [DefaultValue("")]
        public string FullscreenButtonTip
        {
            get { return fullscreenButtonTip; }
            set { fullscreenButtonTip = value; }
        }

        #endregion

        #region string zoomInButtonTip

        /// <summary>
        /// Zoom-in and zoom-out tips are separate properties, so each can hold different text.
        /// </summary>
        private string zoomInButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Zoom In Button Tip")]
        [Description("Zoom in button tip")]
        [DefaultValue("")]
        public string ZoomInButtonTip
        {
            get { return zoomInButtonTip; }
            set { zoomInButtonTip = value; }
        }

        #endregion

        #region string zoomOutButtonTip

        private string zoomOutButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Zoom Out Button Tip")]
        [Description("Zoom Out button tip")]
        [DefaultValue("")]
        public string ZoomOutButtonTip
        {
            get { return zoomOutButtonTip; }
            set { zoomOutButtonTip = value; }
        }

        #endregion

        #region string printButtonTip

        /// <summary>
        /// Null until assigned. No print flag exists among the Controller Options, so this tip is
        /// stored without any matching hidden flag.
        /// </summary>
        private string printButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Print Button Tip")]
        [Description("Print button tip")]
        [DefaultValue("")]
        public string PrintButtonTip
        {
            get { return printButtonTip; }
            set { printButtonTip = value; }
        }

        #endregion

        #region string saveButtonTip

        /// <summary>
        /// Labelled save in the grid, while the matching flag HiddenSaveButton is labelled as a
        /// download button.
        /// </summary>
        private string saveButtonTip;

        [Category("Tips Showing")]
        [DisplayName("save Button Tip")]
        [Description("save button tip")]
        [DefaultValue("")]
        public string SaveButtonTip
        {
            get { return saveButtonTip; }
            set { saveButtonTip = value; }
        }

        #endregion

        #region string firstPageButtonTip

        /// <summary>
        /// Stored separately from HiddenFirstpageButton, so this text is kept even while that flag
        /// is true.
        /// </summary>
        private string firstPageButtonTip;

        [Category("Tips Showing")]
        [DisplayName("FirstPage Button Tip")]
        [Description("firstPage button tip")]
        [DefaultValue("")]
        public string FirstPageButtonTip
        {
            get { return firstPageButtonTip; }
            set { firstPageButtonTip = value; }
        }

        #endregion

        #region string previousPageButtonTip

        private string previousPageButtonTip;

        [Category("Tips Showing")]
        [DisplayName("PreviousPage Button Tip")]
        [Description("previousPage button tip")]
        [DefaultValue("")]
        public string PreviousPageButtonTip
        {
            get { return previousPageButtonTip; }
            set { previousPageButtonTip = value; }
        }

        #endregion

        #region string playButtonTip

        /// <summary>
        /// Play and stop tips are separate properties, so each can hold its own text.
        /// </summary>
        private string playButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Play Button Tip")]
        [Description("play button tip")]
        [DefaultValue("")]
        public string PlayButtonTip
        {
            get { return playButtonTip; }
            set { playButtonTip = value; }
        }

        #endregion

        #region string stopButtonTip

        /// <summary>
        /// Null until assigned, and independent of playButtonTip.
        /// </summary>
        private string stopButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Stop Button Tip")]
        [Description("stop button tip")]
        [DefaultValue("")]
        public string StopButtonTip
        {
            get { return stopButtonTip; }
            set { stopButtonTip = value; }
        }

        #endregion

        #region string nextPageButtonTip

        private string nextPageButtonTip;

        [Category("Tips Showing")]
        [DisplayName("NextPage Button Tip")]
        [Description("nextPage button tip")]
        [DefaultValue("")]
        public string NextPageButtonTip
        {
            get { return nextPageButtonTip; }
            set { nextPageButtonTip = value; }
        }

        #endregion

        #region string lastPageButtonTip

        /// <summary>
        /// Stored separately from HiddenLastpageButton, so this text is kept even while that flag
        /// is true.
        /// </summary>
        private string lastPageButtonTip;

        [Category("Tips Showing")]
        [DisplayName("LastPage Button Tip")]
        [Description("lastPage button tip")]
        [DefaultValue("")]
        public string LastPageButtonTip
        {
            get { return lastPageButtonTip; }
            set { lastPageButtonTip = value; }
        }

        #endregion

        #region string collapseButtonTip

        /// <summary>
        /// Collapse and expand tips are stored separately and never derived from each other.
        /// </summary>
        private string collapseButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Collapse Button Tip")]
        [Description("Collapse button tip")]
        [DefaultValue("")]
        public string CollapseButtonTip
        {
            get { return collapseButtonTip; }
            set { collapseButtonTip = value; }
        }

        #endregion

        #region string expandButtonTip

        private string expandButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Expand button tip")]
        [Description("Expand button tip")]
        [DefaultValue("")]
        public string ExpandButtonTip
        {
            get { return expandButtonTip; }
            set { expandButtonTip = value; }
        }

        #endregion

        #region string soundButtonTip

        /// <summary>
        /// Last property of the class. Like the other tips, it has no length or content check.
        /// </summary>
        private string soundButtonTip;

        [Category("Tips Showing")]
        [DisplayName("Sound Button Tip")]
        [Description("Sound button tip")]
        [DefaultValue("")]
        public string SoundButtonTip
        {
            get { return soundButtonTip; }
            set { soundButtonTip = value; }
        }

        #endregion

        #endregion
    }
}
