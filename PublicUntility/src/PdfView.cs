/*
 * Declares managed mirrors of native option blocks, the integer and string codes written into
 * them, and stdcall imports from several native DLLs. Every struct uses sequential ANSI layout, so
 * field order, field types and the inline string lengths decide each byte offset the native side
 * reads. The blocks refer to each other through IntPtr fields: FPMUIGroupOption points at
 * generate, slide and page-flip blocks, and the PDF, generate, page-flip and viewer blocks each
 * carry a groupOption pointer. Imports named create return or fill these IntPtr values, and the
 * matching free imports take them back by reference. PdfView holds no state and only groups the
 * types and imports.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public class PdfView
    {
        /*******************************************/
        #region NativeConstants
        public class NativeConstants
        {
            /// <summary>
            /// Status codes are not contiguous (0, 1, 3, 4, 10), so callers must compare against
            /// exact values rather than ranges; errNone and SUCCESS are both 0.
            /// </summary>
            public const int errNone = 0;
            public const int errOpenFile = 1;
            public const int errEncrypted = 4;
            public const int errFileIO = 10;
            public const int errFile = 3;

            /// <summary>
            /// A pair of plain int codes, 0 and 1, meant for an int mode argument rather than a
            /// bool.
            /// </summary>
            public const int AS_ENCRYPT = 0;
            public const int AS_DECRYPT = 1;

            /// <summary>
            /// Length of FPMUIGroupOption.pdfOptions; changing it shifts every field after that
            /// array.
            /// </summary>
            public const int MAX_SLIDER = 120;
            /// <summary>
            /// Equals the 1024-byte inline string fields in the structs below, but those fields use
            /// the literal 1024, so changing this constant does not resize them.
            /// </summary>
            public const int MAX_FILEPATH = 1024;
            public const int SUCCESS = 0;

            /** return value ***/
            public const string ISSUCCEEDED = "(ret) (ret == 0)";

            /*** file type ***/
            public const int FILETYPE_FLV = 1;
            public const int FILETYPE_SWF = 2;
            public const int FILETYPE_IMAGE = 3;
            public const int FILETYPE_TEXT = 4;
            public const int FILETYPE_HTML = 5;
            /// <summary>
            /// The file-type codes run from 1 to 5, so FILETYPE_COUNT equals the highest code, and
            /// a loop from 1 to FILETYPE_COUNT inclusive visits each one.
            /// </summary>
            public const int FILETYPE_COUNT = 5;
            /// <summary>
            /// String forms of the same five file types, kept as separate literals with no code
            /// that ties each string to its integer.
            /// </summary>
            public const string FILETYPE_IMAGE_STR = "image";
            public const string FILETYPE_TEXT_STR = "text";
            public const string FILETYPE_FLV_STR = "flv";
            public const string FILETYPE_SWF_STR = "swf";
            public const string FILETYPE_HTML_STR = "html";

            /***** thumbnail ******/
            public const string CLICKTARGET_SELF = "_self";
            public const string CLICKTARGET_BLANK = "_blank";
            public const string CLICKTARGET_PARENT = "_parent";
            public const string CLICKTARGET_TOP = "_top";

            /****  agraph type  ****/
            public const string ORIGINAL_TOP_LEFT = "top-left";
            public const string ORIGINAL_TOP_CENTER = "top-center";
            public const string ORIGINAL_TOP_RIGHT = "top-right";
            public const string ORIGINAL_LEFT = "left";
            public const string ORIGINAL_CENTER = "center";
            public const string ORIGINAL_RIGHT = "right";
            public const string ORIGINAL_BOTTOM_LEFT = "bottom-left";
            public const string ORIGINAL_BOTTOM_CENTER = "bottom-center";
            public const string ORIGINAL_BOTTOM_RIGHT = "bottom-right";

            /***  menu type  ***/
            public const string MENUTYPE_TEXT = "word";
            public const string MENUTYPE_URL = "url";
            public const string MENUTYPE_EMAIL = "email";

            //*** controller bar pos ***//
            public const string CONTROLLER_ALIGN_TOP = "top";
            /// <summary>
            /// Both alignment strings fit the 10-byte controllerAlign buffer: "bottom" uses 6 bytes
            /// plus the terminator.
            /// </summary>
            public const string CONTROLLER_ALIGN_BOTTOM = "bottom";

            //*** thumbnails pos ***//
            public const string THUMBNAILS_ALIGN_LEFT = "left";
            public const string THUMBNAILS_ALIGN_RIGHT = "right";

            //*** placement type ***//
            public const string PLACEMENT_TYPE_CENTER = "center";
            /// <summary>
            /// The longest placement value, "stretch", is 7 characters, which fits the 10-byte
            /// placement buffers (9 characters plus terminator) in FPMUIPageFlipOption.
            /// </summary>
            public const string PLACEMENT_TYPE_FILL = "fill";
            public const string PLACEMENT_TYPE_FIT = "fit";
            public const string PLACEMENT_TYPE_STRETCH = "stretch";

            //*** side windos style type ***//
            public const string SLIDE_WINDOW_STYLE_NONE = "none";
            public const string SLIDE_WINDOW_STYLE_TABLEOFCONTENTS = "table";
            public const string SLIDE_WINDOW_STYLE_THUMBNAILS = "thumbnails";

            //*** page flip side ***//
            public const string PAGE_FLIP_SIDE_RIGHT_TO_LEFT = "right_to_left";
            public const string PAGE_FLIP_SIDE_LEFT_TO_RIGHT = "left_to_right";

            //*** flip conner ***//
            public const string FLIP_CORNER_POSITION_BUTTOM = "buttom";
            public const string FLIP_CORNER_POSITION_TOP = "top";

            //*** side window position ***//
            public const string SLIDE_WINDOW_POSITION_LEFT = "left";
            public const string SLIDE_WINDOW_POSITION_RIGHT = "right";

            /// <summary>
            /// Integer codes, unlike most constants here, so they suit int struct fields rather
            /// than the inline string buffers.
            /// </summary>
            public const int SWFTYPE_EMBEDPDF = 1;
            public const int SWFTYPE_EXTERNALPDF = 2;

            public const string SLIDETYPE_EMBED = "inside";
            public const string SLIDETYPE_EXTERNAL = "external";

            /// <summary>
            /// Integer pair 1 and 2 for int-typed struct fields such as viewerType; 0 is not among
            /// them.
            /// </summary>
            public const int VIEWER_TYPE_SLIDE = 1;
            public const int VIEWER_TYPE_PAGEFLIP = 2;
        }
        #endregion

        /*******************************************/

        #region  structurs
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FPMUIPDFOption
        {
            /// <summary>
            /// The four 1024-byte inline buffers after this pointer occupy 4096 bytes, so width
            /// sits 4096 bytes past the end of the pointer field.
            /// </summary>
            public IntPtr groupOption;
            /// <summary>
            /// ByValTStr stores the string inline as a fixed ANSI char array. A longer managed
            /// string is cut to 1023 characters plus a terminator, and a null string marshals as an
            /// empty buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string pdfFilename;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ownerPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string userPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string pagesRange;
            public int width;
            public int height;
            public int thumbnailWidth;
            public int thumbnailHeight;
            /// <summary>
            /// A 4-byte float follows the four ints, so the native field must also be a 32-bit
            /// float, not a double.
            /// </summary>
            public float pdfFileSize;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct FPMUIGenerateOption
        {
            /// <summary>
            /// Each int flag occupies 4 bytes, and groupOption follows at an offset of 24 bytes
            /// plus any padding needed to align a pointer.
            /// </summary>
            public int swfType;
            public int isGenerateHTML;
            public int isGenerateThumbnail;
            public int isEmbedCodebase;
            public int isEmbedSlide;
            public int isEmbedThumbnail;
            public IntPtr groupOption;
            /// <summary>
            /// A bool field with no MarshalAs attribute marshals as a 4-byte Win32 BOOL, so it
            /// matches a native int-sized field, not a 1-byte C++ bool.
            /// </summary>
            public bool isPageFlip;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct FPMUIGroupOption
        {
            /// <summary>
            /// Starts with a 1024-byte inline buffer, so every pointer after it sits at an offset
            /// that depends on that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string outputFilename;
            public IntPtr generateOption;
            public int viewerType;
            public IntPtr slideOption;
            public IntPtr pageFlipOption;
            public int pdfNum;
            /// <summary>
            /// Marshalled as exactly 120 pointer-sized slots inline: 480 bytes in a 32-bit process,
            /// 960 bytes in a 64-bit one. registerType and isPreview therefore sit after the whole
            /// array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_SLIDER, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] pdfOptions;
            public int registerType;
            public int isPreview;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FPMUIPageFlipOption
        {
            /// <summary>
            /// This block holds 34 inline 1024-byte strings, two 10-byte strings and one 20-byte
            /// string, 34,856 bytes of text in all. Any field added, removed or resized shifts
            /// everything after it, including the trailing groupOption pointer.
            /// </summary>
            public int width;
            public int height;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string viewerSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string slideWindowSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preloaderSkinPath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string publicationName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string outerBackgroundImageName;
            public int outerBackgroundR;
            public int outerBackgroundG;
            public int outerBackgroundB;
            /// <summary>
            /// Only 10 bytes, so at most 9 characters survive; the PLACEMENT_TYPE constants all
            /// fit.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string outerBackgroundPlacement;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string interBackgroundImageName;
            public int interBackgroundR;
            public int interBackgroundG;
            public int interBackgroundB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string interBackgroundPlacement;
            /// <summary>
            /// Two 4-byte floats in sequence; their native counterparts must be float as well.
            /// </summary>
            public float window_size;
            public float book_size;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string sideWindoStyle;
            /// <summary>
            /// Visibility switches are ints (4 bytes each), not bools, so the native side reads
            /// full 32-bit values; any nonzero value is what the caller writes to set one.
            /// </summary>
            public int isHiddenTopbar;
            public int isHiddenBottombar;

            public int isHiddenBookmarksButton;
            public int isHiddenFirstpageButton;
            public int isHiddenPreviouspageButton;
            public int isHiddenPlayButton;
            public int isHiddenNextpageButton;
            public int isHiddenLastpageButton;
            public int isHiddenSoundButton;
            public int isHiddenShareButton;
            public int isHiddenSaveButton;
            public int isHiddenFullscreenButton;
            public int isHiddenTable_of_contentButton;
            public int isHiddenThumbnailButton;
            public int isHiddenZoomButton;
            public int isHiddenCopyrightButton;
            public int isHiddenNavigationStripes;
            public int isHiddenPaginationButton;
            public int isHiddenPrintButton;
            public int isHiddenHighlightTextButton;
            public int isHiddenSearchButton;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string copyrightButtonText;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string copyrightButtonUrl;

            public float zoomPageMax;
            public float zoomPageMin;
            /// <summary>
            /// Colours are 32-bit unsigned values, so channel packing must match whatever the
            /// native side expects; the layout itself only fixes the width.
            /// </summary>
            public uint headerTextColor;
            public uint headerTextShadowColor;
            public uint iconColor;
            public uint iconShadowColor;
            public uint skinColor;


            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string pageFlipSide;
            public int isShowFlipCorner;

            public int isHardconver;

            public int isManualDragging;
            public int flippingSpeed;
            public int flippingIntervalTime;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preloaderLoadingText;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preloaderPowerbyText;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string tableBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string boolmarksBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string tumbnailsBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string fullscreenBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string zoomInBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string zoomOutBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string printBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string saveBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string soundBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string shareBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string firstPageBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string previousPageBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string playBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string stopBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string nextPageBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string lastPageBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string collapseBtnTip;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string expandBtnTip;
            public int isShowTip;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string sideWindowPosition;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string picPath;
            public uint pageSelectionColor;
            public int sideWindowWidth;
            public int sideWindowHeight;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string sideAlign;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string savePdfPageFileURL;
            /// <summary>
            /// 20-byte buffer: at most 19 characters are kept before the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string swfCreateTime;
            public int thumbnailCount;

            /// <summary>
            /// Last field, so its offset depends on every preceding field being sized exactly as
            /// the native block defines it.
            /// </summary>
            public IntPtr groupOption;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FPMUIViewerOption
        {
            /// <summary>
            /// Same layout rules as the page-flip block: ints and floats are 4 bytes each, strings
            /// are inline ANSI buffers, and groupOption comes last.
            /// </summary>
            public int width;
            public int height;
            public int backgroundR;
            public int backgroundG;
            public int backgroundB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string controllerSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string framestyleSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string thumbnailsSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preloaderSkinPath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string water;

            public int isShowListAtFirst;

            public int isHideShareBtn;
            public int isHidePlayBtn;
            public int isHidePreNextBtn;
            public int isHideFirstLastBtn;
            public int isHideZoomBtn;
            public int isHideFullscreenBtn;
            public int isHideResumeSizeBtn;
            public int isHidePageFullBtn;
            public int isHideZoomBarBtn;
            public int isHideThumbnailsBtn;
            public int ishidePageBtn;
            public int isMouseAutoHide;
            public int isThumbnailsAutoHide;
            public int hideDelay;
            /// <summary>
            /// The 10-byte alignment buffers hold at most 9 characters, which the CONTROLLER_ALIGN
            /// and THUMBNAILS_ALIGN values satisfy.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string controllerAlign;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string thumbnailsAlign;
            public int playIntervalTime;
            public float zoomMin;
            public float zoomMax;
            /// <summary>
            /// Same 20-byte buffer as in the page-flip block, so the same 19-character limit
            /// applies.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string swfCreateTime;
            public int thumbnailCount;

            public IntPtr groupOption;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ProcessHandle
        {
            /// <summary>
            /// A delegate field marshals as a native function pointer, so the struct passes to
            /// native code as a single callable pointer.
            /// </summary>
            public ProcessHandle_getProcessStatus AnonymousMember1;
        }
        /// <summary>
        /// With no UnmanagedFunctionPointer attribute, this delegate marshals with the platform
        /// default, stdcall on Windows. The delegate instance must stay referenced from managed
        /// code for as long as native code may call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate int ProcessHandle_getProcessStatus();
        #endregion

        #region   AMA Methods
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "_setInstallPath@4")]
        public extern static void setInstallPath(IntPtr newInstallPath);

        /// <summary>
        /// SetLastError lets the caller read the native error afterwards through
        /// Marshal.GetLastWin32Error; the int result is a separate status value.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_generatePDFViewer@4")]
        public extern static int generatePDFViewer(IntPtr fpmuiGroupOption);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_generateCryptFile@16")]
        public extern static int generateCryptFile(int type, IntPtr password, IntPtr inputFilename, IntPtr outputFilename);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_getSWFWidthAndHight@12")]
        public extern static int getSWFWidthAndHight(IntPtr filename, ref int width, ref int hight);


        /// <summary>
        /// Returns an IntPtr and also receives the caller's option variable by reference, so the
        /// native side can both read and overwrite that variable.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_createPDFOption@8")]
        public extern static IntPtr createPDFOption(IntPtr groupOption, ref IntPtr option);

        /// <summary>
        /// Every free import takes the pointer by reference, which passes the address of the
        /// caller's variable and lets the native side write back to it.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_freePDFOption@4")]
        public extern static void freePDFOption(ref IntPtr option);



        /// <summary>
        /// Receives the group pointer by value and returns the new block's pointer, which the
        /// caller later passes to freePageFlipViewerOption.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_createPageFlipViewerOption@4")]
        public extern static IntPtr createPageFlipViewerOption(IntPtr groupOption);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_freePageFlipViewerOption@4")]
        public extern static void freePageFlipViewerOption(ref IntPtr option);



        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_createViewerOption@4")]
        public extern static IntPtr createViewerOption(IntPtr groupOption);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_freeViewerOption@4")]
        public extern static void freeViewerOption(ref IntPtr option);



        /// <summary>
        /// Unlike the page-flip and viewer creators, this one takes its argument by reference
        /// rather than a group pointer by value; createGroupOption has the same shape.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_createGenerateOption@4")]
        public extern static IntPtr createGenerateOption(ref IntPtr option);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_freeGenerateOption@4")]
        public extern static void freeGenerateOption(ref IntPtr option);



        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_createGroupOption@4")]
        public extern static IntPtr createGroupOption(ref IntPtr option);

        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_freeGroupOption@4")]
        public extern static void freeGroupOption(ref IntPtr option);



        /// <summary>
        /// The struct passes by reference, so native code receives the address of a block whose
        /// single field is the callback pointer.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_setProcessHandle@4")]
        public extern static void setProcessHandle(ref ProcessHandle handle);


        /// <summary>
        /// These three entry points come from a separate converter DLL; their path and password
        /// arguments are raw ANSI buffer pointers, as above.
        /// </summary>
        [DllImport("ttsPdfConverterDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_checkPdf@4")]
        public extern static int checkPdf(IntPtr filePath);


        [DllImport("ttsPdfConverterDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_getPdfPage@12")]
        public extern static int getPdfPage(IntPtr filePath, IntPtr ownerPassword, IntPtr userPassword);

        [DllImport("ttsPdfConverterDll.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_checkEncryption@12")]
        public extern static int checkEncryption(IntPtr filePath, IntPtr ownerPassword, IntPtr userPassword);


        /// <summary>
        /// No CharSet is given, so strings marshal as ANSI by default. A string return value is
        /// read as a native char pointer, and the marshaller frees that memory with CoTaskMemFree,
        /// so the native side must allocate it that way.
        /// </summary>
        [DllImport("ttsMessageDll.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_getErrorInfo@12")]
        public extern static string getErrorInfo(int isRegister, string regMessage, int reg);

        /// <summary>
        /// With no EntryPoint, the runtime looks the function up by its plain name, not a decorated
        /// _name@4 form.
        /// </summary>
        [DllImport("ttsPDFViewerDll.dll", CallingConvention = CallingConvention.StdCall)]
        public extern static void setProcessStopFlags(int flag);

        /// <summary>
        /// Resolved by the exact export name CreateProc from a different DLL; the path is an ANSI
        /// buffer pointer the caller owns.
        /// </summary>
        [DllImport("CreateProcessDll.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreateProc")]
        public extern static int CreateProc(IntPtr filePath);

        /// <summary>
        /// With the default ANSI charset the runtime binds to ExtractIconA. A non-zero result is an
        /// icon handle, which the caller must release with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);


        #endregion
    }
}
