/*
 * Holds the settings of a slide viewer as plain get/set properties over private fields, with no
 * validation or change notification. The System.ComponentModel attributes only describe the
 * properties for a property grid: DisplayName and Description give the shown text, Category groups
 * the hide toggles under "List and component" and the size and behaviour settings under "Skin
 * setting", and DefaultValue marks which value counts as unchanged. Field initializers, not the
 * attributes, give a new instance its values, so the two must be kept equal by hand.
 */
namespace Evretix.Client.pdftoflash
{
    public class SlideViewerProperty
    {
        /// <summary>
        /// The member is spelled buttom as it stands; controllerAlign below starts on it.
        /// </summary>
        public enum StringControllerAlign
        {
            top,
            buttom
        }

        /// <summary>
        /// thumbnailsAlign has no initializer, so a new instance starts on left, the member with
        /// value 0.
        /// </summary>
        public enum StringThumbnailsAlign
        {
            left,
            right
        }

        /// <summary>
        /// Every hide flag starts false through the bool default, matching its DefaultValue(false)
        /// attribute.
        /// </summary>
        private bool isHidePlayBtn;
        private bool isHidePreNextBtn;
        private bool isHideFirstLastBtn;
        private bool isHideZoomBtn;
        private bool isHideFullscreenBtn;
        private bool isHideResumeSizeBtn;
        private bool isHidePageFullBtn;
        private bool isHideZoomBarBtn;
        private bool isHideThumbnailsBtn;
        private bool ishidePageBtn;
        private bool isMouseAutoHide;
        private StringThumbnailsAlign thumbnailsAlign;
        /// <summary>
        /// 640 and 480 must stay equal to DefaultValue(640) and DefaultValue(480) on Width and
        /// Height, or the grid treats the initial size as a changed value.
        /// </summary>
        private int width = 640;
        private int height = 480;
        /// <summary>
        /// hideDelay and playIntervalTime both start at 3, matching DefaultValue(3) on their
        /// properties, but are separate fields that change independently.
        /// </summary>
        private int hideDelay = 3;
        private StringControllerAlign controllerAlign = StringControllerAlign.buttom;
        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so the background starts opaque white.
        /// </summary>
        private System.Drawing.Color backgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
        private int playIntervalTime = 3;
        /// <summary>
        /// The matching attributes use float literals because DefaultValue is compared with the
        /// property value by Equals, and a boxed double 0.2 never equals a boxed float 0.2f.
        /// </summary>
        private float zoomMin = 0.2f;
        private float zoomMax = 3f;

        #region Set properties
        /// <summary>
        /// Each property carries the same four attributes in a different order; the order has no
        /// effect.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.DisplayName("Hide Play Button")]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.Description("Hide play button")]
        public bool HidePlayButton
        {
            get { return this.isHidePlayBtn; }
            set { this.isHidePlayBtn = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.Description("Hide previous and next button")]
        [System.ComponentModel.DisplayName("Hide Previous And Next Button")]
        public bool HidePreviousAndNextButton
        {
            get { return this.isHidePreNextBtn; }
            set { this.isHidePreNextBtn = value; }
        }

        [System.ComponentModel.DisplayName("Hide First And Last Button")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Hide first and last button")]
        [System.ComponentModel.Category("List and component")]
        public bool HideFirstLastBtn
        {
            get { return this.isHideFirstLastBtn; }
            set { this.isHideFirstLastBtn = value; }
        }

        [System.ComponentModel.Description("Hide zoom button")]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.DisplayName("Hide Zoom Button")]
        [System.ComponentModel.DefaultValue(false)]
        public bool HideZoomBtn
        {
            get { return this.isHideZoomBtn; }
            set { this.isHideZoomBtn = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Hide fullscreen button")]
        [System.ComponentModel.DisplayName("Hide Fullscreen Button")]
        [System.ComponentModel.Category("List and component")]
        public bool HideFullscreenBtn
        {
            get { return this.isHideFullscreenBtn; }
            set { this.isHideFullscreenBtn = value; }
        }

        [System.ComponentModel.DisplayName("Hide Resume Size Button")]
        [System.ComponentModel.Description("Hide resume size button")]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.DefaultValue(false)]
        public bool HideResumeSizeBtn
        {
            get { return this.isHideResumeSizeBtn; }
            set { this.isHideResumeSizeBtn = value; }
        }

        [System.ComponentModel.DisplayName("Hide Page Full Button")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Hide page full button")]
        [System.ComponentModel.Category("List and component")]
        public bool HidePageFullBtn
        {
            get { return this.isHidePageFullBtn; }
            set { this.isHidePageFullBtn = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.Description("Hide zoom bar")]
        [System.ComponentModel.DisplayName("Hide Zoom Bar")]
        public bool HideZoomBarBtn
        {
            get { return this.isHideZoomBarBtn; }
            set { this.isHideZoomBarBtn = value; }
        }

        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Hide thumbnails button")]
        [System.ComponentModel.DisplayName("Hide Thumbnails Button")]
        public bool HideThumbnailsBtn
        {
            get { return this.isHideThumbnailsBtn; }
            set { this.isHideThumbnailsBtn = value; }
        }

        [System.ComponentModel.Description("Hide page button")]
        [System.ComponentModel.Category("List and component")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.DisplayName("Hide Page Button")]
        public bool HidePageBtn
        {
            // Backed by ishidePageBtn, whose lower-case h differs from the other flag fields.
            get { return this.ishidePageBtn; }
            set { this.ishidePageBtn = value; }
        }

        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.DefaultValue(640)]
        [System.ComponentModel.Description("Width")]
        [System.ComponentModel.DisplayName("Width")]
        public int Width
        {
            get { return this.width; }
            // The setter stores any int, including zero or negatives; nothing here checks the
            // size.
            set { this.width = value; }
        }

        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.DefaultValue(480)]
        [System.ComponentModel.Description("Height")]
        [System.ComponentModel.DisplayName("Height")]
        public int Height
        {
            get { return this.height; }
            // Height is set independently of Width, so no aspect ratio is kept between them.
            set { this.height = value; }
        }

        [System.ComponentModel.DisplayName("Mouse Auto Hide")]
        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Mouse auto hide")]
        [System.ComponentModel.DefaultValue(false)]
        public bool MouseAutoHide
        {
            // HideDelay keeps its own value whether or not this flag is on; the two setters do not
            // touch each other.
            get { return this.isMouseAutoHide; }
            set { this.isMouseAutoHide = value; }
        }

        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.DisplayName("Hide Delay")]
        [System.ComponentModel.Description("Hide delay")]
        [System.ComponentModel.DefaultValue(3)]
        public int HideDelay
        {
            get { return this.hideDelay; }
            set { this.hideDelay = value; }
        }

        /// <summary>
        /// ControllerAlign, BackgroundColor and ThumbnailsAlign carry no DefaultValue attribute, so
        /// the grid has no value to compare them with when deciding whether they were changed.
        /// </summary>
        [System.ComponentModel.DisplayName("Controller Align")]
        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Controller align")]
        public StringControllerAlign ControllerAlign
        {
            get { return this.controllerAlign; }
            set { this.controllerAlign = value; }
        }

        [System.ComponentModel.Description("Background Color")]
        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.DisplayName("Background Color")]
        public System.Drawing.Color BackgroundColor
        {
            get { return this.backgroundColor; }
            set { this.backgroundColor = value; }
        }

        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Play interval time")]
        [System.ComponentModel.DisplayName("Play Interval Time")]
        [System.ComponentModel.DefaultValue(3)]
        public int PlayIntervalTime
        {
            get { return this.playIntervalTime; }
            set { this.playIntervalTime = value; }
        }

        /// <summary>
        /// ZoomMin and ZoomMax are stored independently; nothing stops ZoomMin from being set above
        /// ZoomMax.
        /// </summary>
        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Zoom min")]
        [System.ComponentModel.DisplayName("Zoom Min")]
        [System.ComponentModel.DefaultValue(0.2f)]
        public float ZoomMin
        {
            get { return this.zoomMin; }
            set { this.zoomMin = value; }
        }

        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Zoom max")]
        [System.ComponentModel.DisplayName("Zoom Max")]
        [System.ComponentModel.DefaultValue(3f)]
        public float ZoomMax
        {
            get { return this.zoomMax; }
            set { this.zoomMax = value; }
        }

        /// <summary>
        /// With no DefaultValue, its starting value left comes only from the field default.
        /// </summary>
        [System.ComponentModel.Category("Skin setting")]
        [System.ComponentModel.Description("Thumbnails align")]
        [System.ComponentModel.DisplayName("Thumbnails Align")]
        public StringThumbnailsAlign ThumbnailsAlign
        {
            get { return this.thumbnailsAlign; }
            set { this.thumbnailsAlign = value; }
        }
        #endregion

    }
}
