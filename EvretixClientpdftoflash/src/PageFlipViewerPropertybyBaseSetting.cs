/*
 * Holds page-flip viewer settings as plain properties, each backed by its own private field, so no
 * property reads or changes another's state and they can be set in any order. The
 * System.ComponentModel attributes group the properties into Controller, Layout, Flipping and
 * Preloader categories and supply the name, description and default that a property browser
 * displays. Most setters store whatever they are given. The two size properties and the two
 * flipping timings instead silently drop out-of-range values and keep the previous one.
 */
using System;
using System.ComponentModel;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// A new instance starts with every flag false, both sizes and both timings at 0, the side
    /// window at left and both texts null, because no field has an initializer and the constructor
    /// sets nothing.
    /// </summary>
    internal class PageFlipViewerPropertybyBaseSetting
    {
        public PageFlipViewerPropertybyBaseSetting()
        {

        }

        private bool isHiddenTopbar;
        /// <summary>
        /// DefaultValue(false) here and on the other flags only tells a designer which value counts
        /// as the default, for example when resetting a property or deciding whether it has
        /// changed. It does not set the field, which is false only because that is the bool
        /// default.
        /// </summary>
        [DisplayName("Hide Header Bar"),
         DefaultValue(false), Category("Controller Options"),
          Description("Hide Header Bar")]
        public bool HideTopbar
        {
            get { return isHiddenTopbar; }
            set { isHiddenTopbar = value; }
        }

        private bool isHiddenPrintButton;
        [Description("Hide Print Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Print Button")]
        public bool HiddenPrintButton
        {
            get { return isHiddenPrintButton; }
            set { isHiddenPrintButton = value; }
        }

        private bool isHiddenHighlightTextButton;
        [Description("Hide Highlight Text Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Highlight Text Button")]
        public bool HiddenHighlightTextButton
        {
            get { return isHiddenHighlightTextButton; }
            set { isHiddenHighlightTextButton = value; }
        }

        private bool isHiddenSearchButton;
        [Description("Hide Search Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Search Button")]
        public bool HiddenSearchButton
        {
            get { return isHiddenSearchButton; }
            set { isHiddenSearchButton = value; }
        }


        /// <summary>
        /// Each hide flag is independent: setting this one does not change any other flag, so any
        /// link between hiding a bar and hiding individual buttons is left to whatever reads these
        /// settings.
        /// </summary>
        private bool isHiddenBottombar;
        [DisplayName("Hide Controller Bar"),
         DefaultValue(false), Category("Controller Options"),
          Description("Hide Controller Bar")]
        public bool HideBottombar
        {
            get { return isHiddenBottombar; }
            set { isHiddenBottombar = value; }
        }

        private bool isHiddenBookmarkButton;
        [Description("Hide Bookmark Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Bookmark Button")]
        public bool HiddenBookmarkButton
        {
            get { return isHiddenBookmarkButton; }
            set { isHiddenBookmarkButton = value; }
        }

        private bool isHiddenFirstpageButton;
        [Description("Hide First Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide First Button")]
        public bool HideFirstpageButton
        {
            get { return isHiddenFirstpageButton; }
            set { isHiddenFirstpageButton = value; }
        }

        private bool isHiddenPreviouspageButton;
        [Description("Hide Previous Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Previous Button")]
        public bool HidePreviouspageButton
        {
            get { return isHiddenPreviouspageButton; }
            set { isHiddenPreviouspageButton = value; }
        }

        private bool isHiddenPlayButton;
        [Description("Hide Play Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Play Button")]
        public bool HidePlayButton
        {
            get { return isHiddenPlayButton; }
            set { isHiddenPlayButton = value; }
        }

        private bool isHiddenNextpageButton;
        [Description("Hide nextpage button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Nextpage Button")]
        public bool HideNextpageButton
        {
            get { return isHiddenNextpageButton; }
            set { isHiddenNextpageButton = value; }
        }

        private bool isHideLastpageButton;

        [Description("Hide Lastpage Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Lastpage Button")]
        public bool HideLastpageButton
        {
            get { return isHideLastpageButton; }
            set { isHideLastpageButton = value; }
        }

        private bool isHiddenCopyrightButton;
        [Description("Hide Copyright Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Copyright Button")]
        public bool HideCopyrightButton
        {
            get { return isHiddenCopyrightButton; }
            set { isHiddenCopyrightButton = value; }
        }

        private bool isHiddenSaveButton;
        [Description("Hide Download Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Download Button")]
        public bool HideSaveButton
        {
            get { return isHiddenSaveButton; }
            set { isHiddenSaveButton = value; }
        }

        private bool isHideFullscreenButton;
        [Description("Hide fullscreen"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Fullscreen")]
        public bool HideFullscreenButton
        {
            get { return isHideFullscreenButton; }
            set { isHideFullscreenButton = value; }
        }


        private bool isHiddenPaginationButton;
        [Description("Hide Pagination Button"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Pagination Button")]
        public bool HidePaginationButton
        {
            get { return isHiddenPaginationButton; }
            set { isHiddenPaginationButton = value; }
        }

        private bool isHiddenSoundButton;
        [Description("Hide sound"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Sound")]
        public bool HideSoundButton
        {
            get { return isHiddenSoundButton; }
            set { isHiddenSoundButton = value; }
        }

        private bool isHiddenTable_of_contentButton;
        [Description("Hide table of contents"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Table Of Contents")]
        public bool HideTableOfContentButton
        {
            get { return isHiddenTable_of_contentButton; }
            set { isHiddenTable_of_contentButton = value; }
        }

        private bool isHiddenThumbnailButton;
        [Description("Hide thumbnails"),
         DefaultValue(false), Category("Controller Options"),
          DisplayName("Hide Thumbnails")]
        public bool HideThumbnailButton
        {
            get { return isHiddenThumbnailButton; }
            set { isHiddenThumbnailButton = value; }
        }

        private bool isHiddenZoomButton;
        [Description("Hide Zoom Button"),
      DefaultValue(false), Category("Controller Options"),
       DisplayName("Hide Zoom Button")]
        public bool HideZoomButton
        {
            get { return isHiddenZoomButton; }
            set { isHiddenZoomButton = value; }
        }

        private float bookSize;

        [Description("Book Size"),
         DefaultValue(0f), Category("Layout Options"),
          DisplayName("Book Size")]
        public float BookSize
        {
            get { return bookSize; }
            set
            {
                // Values outside 0 to 1 inclusive are ignored rather than clamped and raise no
                // error. Setting 1.5 leaves the earlier value in place, and NaN fails both
                // comparisons, so it is ignored as well.
                if (value >= 0f && value <= 1f)
                {
                    bookSize = value;
                }
            }
        }

        private float windowSize;
        [Description("Window Size"),
         DefaultValue(0f), Category("Layout Options"),
          DisplayName("Window Size")]
        public float WindowSize
        {
            get { return windowSize; }
            set
            {
                // Same 0 to 1 rule as BookSize: 0.25 is stored, while -0.1 keeps whatever was
                // there before, which is 0 on a new instance.
                if (value >= 0f && value <= 1f)
                {
                    windowSize = value;
                }
            }
        }


        /// <summary>
        /// With no initializer and no DefaultValue attribute, this starts as left, the enum member
        /// with value 0.
        /// </summary>
        private StringWindowposition sideWindowPosition;

        [Description("Side window position"),
          DisplayName("Side Window Position"), Category("Layout Options")]
        public StringWindowposition SideWindowPosition
        {
            get { return sideWindowPosition; }
            set { sideWindowPosition = value; }
        }

        /// <summary>
        /// Nested inside the settings class, so code elsewhere refers to it through the class name,
        /// as in PageFlipViewerPropertybyBaseSetting.StringWindowposition.right.
        /// </summary>
        public enum StringWindowposition
        {
            left,
            right
        }

        /// <summary>
        /// Stored as given, with no check against ManualDragging or the timing properties, so any
        /// combination of the flipping options can be held.
        /// </summary>
        private bool isHardconver;
        [Description("Hardcover"),
         DefaultValue(false), Category("Flipping Options"),
          DisplayName("Hardcover")]
        public bool Hardconver
        {
            get { return isHardconver; }
            set { isHardconver = value; }
        }

        private bool isManualDragging;
        [Description("Manual Dragging"),
         DefaultValue(false), Category("Flipping Options"),
          DisplayName("Manual Dragging")]
        public bool ManualDragging
        {
            get { return isManualDragging; }
            set { isManualDragging = value; }
        }

        /// <summary>
        /// Starts at 0 even though the setter only accepts 1 to 100. Once a value in that range has
        /// been stored, the setter cannot bring the property back to 0.
        /// </summary>
        private int flippingSpeed;
        [Description("Flipping Speed"),
        DefaultValue(0), Category("Flipping Options"),
         DisplayName("Flipping Speed")]
        public int FlippingSpeed
        {
            get { return flippingSpeed; }
            set
            {
                // Convert.ToInt32 of an int returns the same value, so this is a plain range
                // check: 50 is stored, while 0 or 101 leaves the previous value untouched.
                if (Convert.ToInt32(value) >= 1 && Convert.ToInt32(value) <= 100)
                {
                    flippingSpeed = value;
                }
            }
        }

        private int flippingIntervalTime;
        [Description("Flipping Interval Time"),
        DefaultValue(0), Category("Flipping Options"),
         DisplayName("Flipping Interval Time")]
        public int FlippingIntervalTime
        {
            get { return flippingIntervalTime; }
            set
            {
                // Accepts only 1 to 10. Setting 15 is ignored and the earlier interval stays,
                // which is 0 on a new instance.
                if (Convert.ToInt32(value) >= 1 && Convert.ToInt32(value) <= 10)
                {
                    flippingIntervalTime = value;
                }
            }
        }


        /// <summary>
        /// Plain stored flag: unlike the two timing properties beside it in the Flipping category,
        /// it has no range to enforce.
        /// </summary>
        private bool navigationStripes;
        [Description("Navigation Stripes"),
        DefaultValue(false), Category("Flipping Options"),
         DisplayName("Navigation Stripes")]
        public bool NavigationStripes
        {
            get { return navigationStripes; }
            set { navigationStripes = value; }
        }

        /// <summary>
        /// DefaultValue("") describes an empty text, but the field starts as null until something
        /// assigns it, so readers of this property may see null as well as an empty string.
        /// </summary>
        private string preloaderLoadingText;
        [Description("Preloader Text"),
         Category("Preloader Options"),
          DisplayName("Preloader Text"),
           DefaultValue("")]
        public string PreloaderLoadingText
        {
            get { return preloaderLoadingText; }
            set { preloaderLoadingText = value; }
        }

        /// <summary>
        /// Like PreloaderLoadingText, this stores any string, including null or empty, without
        /// checks, and starts as null.
        /// </summary>
        private string preloaderPowerbyText;
        [Description("Preloader powerby text"),
         DisplayName("Preloader Power by Text"),
          Category("Preloader Options"),
           DefaultValue("")]
        public string PreloaderPowerbyText
        {
            get { return preloaderPowerbyText; }
            set { preloaderPowerbyText = value; }
        }
    }
}
