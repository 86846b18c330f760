/*
 * Builds the full option set the native PdfView library needs to turn one PDF into a page-flip SWF
 * book, and prepares the output folder for that book. getDefaultGroup gets a group option, a
 * generate option, a page-flip viewer option and a PDF option from native create calls. It edits
 * each returned struct in managed code, writes it back to the same unmanaged pointer, and links
 * them together through the group pointer. Viewer appearance comes from the "Dream Begins"
 * template XML, and setDefaultValue supplies hard-coded values when reading it throws. Along the
 * way it creates the output directory tree, copies skins, controllers and helpers from the
 * application's templates, writes an HTML host page, and records the output path in ParamLists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PublicUntility;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Xml.Linq;



namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// Holds only static members and keeps no state of its own; results flow out through the
    /// returned struct and through static ParamLists fields.
    /// </summary>
    public class DefaultProperty
    {
        /// <summary>
        /// Fallback used only by getDefaultGroup's catch block. It fills appearance, toolbar
        /// visibility, zoom, flipping and tooltip fields on the struct passed by ref, so the
        /// caller's copy changes in place. Fields it never touches, such as publicationName,
        /// savePdfPageFileURL and preloaderPowerbyText, keep whatever the XML loop had already
        /// assigned before the failure.
        /// </summary>
        private static void setDefaultValue(ref PdfView.FPMUIPageFlipOption PageFlipViewOption)
        {
           // Background colors are split into separate R, G and B bytes, while the text and icon
           // colors below are packed into one ARGB integer, because the struct's fields expect
           // those two different forms.
           Color outerBackground =ColorTranslator.FromHtml("#d1dce3");
            PageFlipViewOption.outerBackgroundR = outerBackground.R;
            PageFlipViewOption.outerBackgroundG = outerBackground.G;
            PageFlipViewOption.outerBackgroundB = outerBackground.B;


            Color interBackground =ColorTranslator.FromHtml("#eefcff");
            PageFlipViewOption.interBackgroundR = interBackground.R;
            PageFlipViewOption.interBackgroundG = interBackground.G;
            PageFlipViewOption.interBackgroundB = interBackground.B;

            // ToArgb returns a signed int with alpha in the top byte, and the unchecked cast to
            // uint keeps the same bits. For "#ffffff", alpha is 255, ToArgb gives -1, and the cast
            // yields 4294967295 (0xFFFFFFFF).
            PageFlipViewOption.headerTextColor = (uint)ColorTranslator.FromHtml("#ffffff").ToArgb();
            PageFlipViewOption.headerTextShadowColor = (uint)ColorTranslator.FromHtml("#4197bc").ToArgb();
            
            PageFlipViewOption.iconColor =(uint )ColorTranslator.FromHtml("#ffffff").ToArgb();
            PageFlipViewOption.iconShadowColor =(uint )ColorTranslator.FromHtml("#689ebb").ToArgb();
            PageFlipViewOption.pageSelectionColor = (uint)ColorTranslator.FromHtml("#229ad8").ToArgb();

            // The integer flags below use 1 for hidden and 0 for shown, the same values the XML
            // file supplies through Convert.ToInt32.
            PageFlipViewOption.sideWindowWidth = 208;
            PageFlipViewOption.width = 800;
            PageFlipViewOption.height = 600;
            PageFlipViewOption.outerBackgroundImageName = "stagebg.jpg";
            PageFlipViewOption.outerBackgroundPlacement = "stretch";
            PageFlipViewOption.interBackgroundImageName = "deskbg.jpg";
            PageFlipViewOption.interBackgroundPlacement = "stretch";
            // window_size and book_size are fractional scales; 1 and 0.95 leave the book slightly
            // smaller than its window.
            PageFlipViewOption.window_size = 1f;
            PageFlipViewOption.book_size = 0.95f;
            PageFlipViewOption.sideWindoStyle = "thumbnails";
            PageFlipViewOption.isHiddenTopbar = 0;
            PageFlipViewOption.isHiddenBottombar = 0;
            PageFlipViewOption.isHiddenFirstpageButton = 1;
            PageFlipViewOption.isHiddenPreviouspageButton = 0;
            PageFlipViewOption.isHiddenPlayButton = 0;
            PageFlipViewOption.isHiddenNextpageButton = 0;
            PageFlipViewOption.isHiddenLastpageButton = 1;
            PageFlipViewOption.isHiddenSaveButton = 1;
            PageFlipViewOption.isHiddenFullscreenButton = 0;
            PageFlipViewOption.isHiddenTable_of_contentButton = 0;
            PageFlipViewOption.isHiddenThumbnailButton = 0;
            PageFlipViewOption.isHiddenZoomButton = 0;
            PageFlipViewOption.isHiddenCopyrightButton = 0;
            PageFlipViewOption.isHiddenNavigationStripes = 0;
            PageFlipViewOption.isHiddenPaginationButton = 0;
            PageFlipViewOption.copyrightButtonText = ReleaseInfo.CompanyName;
            PageFlipViewOption.copyrightButtonUrl = ReleaseInfo._productPage;
            // Zoom is bounded between 0.2 and 5 times; the XML may override both limits.
            PageFlipViewOption.zoomPageMax = 5f;
            PageFlipViewOption.zoomPageMin = 0.2f;
            PageFlipViewOption.isHardconver = 0;
            PageFlipViewOption.isManualDragging = 1;
            PageFlipViewOption.flippingSpeed = 50;
            PageFlipViewOption.flippingIntervalTime = 2;
            PageFlipViewOption.preloaderLoadingText = "Powered by " + ReleaseInfo.CompanyName;
            PageFlipViewOption.sideWindowPosition = "left";
            PageFlipViewOption.sideAlign = "left";
            PageFlipViewOption.tableBtnTip = "Table of Contents";
            PageFlipViewOption.tumbnailsBtnTip = "Thumbnails";
            PageFlipViewOption.fullscreenBtnTip = "Fullscreen";
            PageFlipViewOption.zoomInBtnTip = "Zoom In";
            PageFlipViewOption.zoomOutBtnTip = "Zoom Out";
            PageFlipViewOption.printBtnTip = "Print";
            PageFlipViewOption.saveBtnTip = "Download";
            PageFlipViewOption.firstPageBtnTip = "First Page";
            PageFlipViewOption.previousPageBtnTip = "Previous Page";
            PageFlipViewOption.playBtnTip = "Play Slideshow";
            PageFlipViewOption.nextPageBtnTip = "Next Page";
            PageFlipViewOption.lastPageBtnTip = "Last Page";
            PageFlipViewOption.collapseBtnTip = "Click to Collapse Zoom Bar";
            PageFlipViewOption.expandBtnTip = "Click to Expand Zoom Bar";
            PageFlipViewOption.isShowTip = 1;
        }
        /// <summary>
        /// Returns the group struct that ties every option together; the same data also sits in
        /// unmanaged memory at the group pointer. Side effects: it creates a timestamped folder
        /// under ParamLists.Convert, copies template files into it, writes an HTML page, and sets
        /// ParamLists.OutPutFile and ParamLists.isPageFlip. XElement.Load and the unconditional
        /// File.Copy calls sit outside any try, so a missing template file throws to the caller.
        /// </summary>
        public static PdfView.FPMUIGroupOption getDefaultGroup(ParamLists.PDFInfo CurrentPreviewPDF)
        {

            // Spaces are removed so the SWF name is a single token; "My Book.pdf" becomes
            // "MyBook.swf". The same stripped name is used for the HTML file and in the embed
            // call, so the page and the SWF stay matched.
            string swfFileName = Path.GetFileNameWithoutExtension(CurrentPreviewPDF.filePath).Replace(" ", "") + ".swf";
            // This first instance is replaced by the struct read back from native memory a few
            // lines later.
            PdfView.FPMUIGroupOption FPMUI_PDFGroup = new PdfView.FPMUIGroupOption();
            // Create the FPMUIGroupOption
            PdfView.FPMUIGroupOption option = new PdfView.FPMUIGroupOption();
            // A zeroed struct is copied into fresh unmanaged memory with fDeleteOld false, since
            // there are no old contents to free; the native call receives a ref to that pointer.
            IntPtr optionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(option));
            Marshal.StructureToPtr(option, optionPtr, false);
            // groupOption is the pointer every later option refers to, so it must exist before the
            // generate and PDF options are created.
            IntPtr groupOption = PdfView.createGroupOption(ref optionPtr);
            // Edits from here on go to a managed copy; they reach native memory only when the
            // struct is written back to groupOption just before returning.
            FPMUI_PDFGroup = (PdfView.FPMUIGroupOption)Marshal.PtrToStructure(groupOption, typeof(PdfView.FPMUIGroupOption));
            FPMUI_PDFGroup.isPreview = 0; //Is it a preview? 0 : Mass-produced tools you can use this 1: Preview the program
            FPMUI_PDFGroup.registerType = ParamLists.IsRegist; //Register?
            // Only one PDF is supplied, which matches the single entry placed in the pdf array
            // below.
            FPMUI_PDFGroup.pdfNum = 1;//Set the number of PDF files you can use.

            // Creating a FPMUIGenerateOption
            PdfView.FPMUIGenerateOption generateOption = new PdfView.FPMUIGenerateOption();
            // Same allocate, copy, create and read-back sequence as for the group option.
            IntPtr genOptionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(generateOption));
            Marshal.StructureToPtr(generateOption, genOptionPtr, false);
            IntPtr genOption = PdfView.createGenerateOption(ref genOptionPtr);
            PdfView.FPMUIGenerateOption FPM_UI_Generate =
                (PdfView.FPMUIGenerateOption)Marshal.PtrToStructure(genOption,
                                                           typeof(PdfView.FPMUIGenerateOption));
            // Links this generate option back to the group it belongs to.
            FPM_UI_Generate.groupOption = groupOption;
             FPM_UI_Generate.swfType=PdfView.NativeConstants.SWFTYPE_EXTERNALPDF;//Create the SWF type
            FPM_UI_Generate.isGenerateHTML=1;//Whether to create HTML file
             FPM_UI_Generate.isGenerateThumbnail=1;//Whether to create a thumbnail file
             FPM_UI_Generate.isEmbedSlide=0;//Whether the thumbnail SWF embedded format
             FPM_UI_Generate.isEmbedCodebase=0;
             FPM_UI_Generate.isEmbedThumbnail=0;
             // Writes the edited struct over the native one. fDeleteOld true lets the marshaler
             // first free unmanaged data referenced by the old contents. Only after this is the
             // pointer handed to the group.
             Marshal.StructureToPtr(FPM_UI_Generate, genOption, true);
             FPMUI_PDFGroup.generateOption = genOption;

             #region "Create FLIP swf"
             // Template file that describes the viewer appearance; the folder of the same name
             // beside it holds the images and skin SWFs copied below.
             string optionFile = Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins.xml";

            #region XML Read

             // Loading happens outside the try, so a missing or malformed template file throws out
             // of the method instead of falling back to defaults.
             XElement optionXml = XElement.Load(optionFile);
             // Each optionItem element carries a name attribute that selects a field and text that
             // holds the value, e.g. an optionItem named width with text 800 sets width to 800.
             IEnumerable<XElement> ele = from ee in optionXml.Elements("optionItem")
                                         select ee;
             // Starts zeroed; any field the XML never names stays at 0 or null, because defaults
             // are applied only on the failure path.
             PdfView.FPMUIPageFlipOption PageFlipViewOption = new PdfView.FPMUIPageFlipOption();
             // Any failure inside the loop stops it and triggers setDefaultValue, for example an
             // element without a name attribute or text that Convert or ColorTranslator can't
             // parse. Items read before the failure that setDefaultValue also covers are
             // overwritten; the rest keep their XML values.
             try
             {
                 foreach (XElement e in ele)
                 {
                     // Names that match no case are ignored; a repeated name overwrites the
                     // earlier value, so the last one in the file wins.
                     switch (e.Attribute("name").Value)
                     {
                         case "backgroundColor":
                             // Split into byte components to match the struct's separate R, G and
                             // B fields; the inner background below is handled the same way.
                             Color outerBackground = ColorTranslator.FromHtml(e.Value);
                             PageFlipViewOption.outerBackgroundR = outerBackground.R;
                             PageFlipViewOption.outerBackgroundG = outerBackground.G;
                             PageFlipViewOption.outerBackgroundB = outerBackground.B;
                             break;
                         case "interbackgroundColor":
                             Color interBackground = ColorTranslator.FromHtml(e.Value);
                             PageFlipViewOption.interBackgroundR = interBackground.R;
                             PageFlipViewOption.interBackgroundG = interBackground.G;
                             PageFlipViewOption.interBackgroundB = interBackground.B;
                             break;
                         case "headerTextColor":
                             // Packed ARGB cast to uint, as in setDefaultValue.
                             PageFlipViewOption.headerTextColor = (uint)ColorTranslator.FromHtml(e.Value).ToArgb();
                             break;
                         case "headerTextShadowColor":
                             PageFlipViewOption.headerTextShadowColor = (uint)ColorTranslator.FromHtml(e.Value).ToArgb();
                             break;
                         case "iconColor":
                             PageFlipViewOption.iconColor = (uint)ColorTranslator.FromHtml(e.Value).ToArgb();
                             break;
                         case "iconShadowColor":
                             PageFlipViewOption.iconShadowColor = (uint)ColorTranslator.FromHtml(e.Value).ToArgb();
                             break;
                         case "pageSelectionColor":
                             PageFlipViewOption.pageSelectionColor = (uint)ColorTranslator.FromHtml(e.Value).ToArgb();
                             break;
                         case "sideWindowWidth":
                             // Convert.ToInt32 parses with the current culture; non-numeric text
                             // throws FormatException and lands in the catch.
                             PageFlipViewOption.sideWindowWidth = Convert.ToInt32(e.Value);
                             break;
                         case "width":
                             PageFlipViewOption.width = Convert.ToInt32(e.Value);
                             break;
                         case "height":
                             PageFlipViewOption.height = Convert.ToInt32(e.Value);
                             break;
                         case "publicationName":
                             PageFlipViewOption.publicationName = e.Value;
                             break;
                         case "outerBackgroundImageName":
                             PageFlipViewOption.outerBackgroundImageName = e.Value;
                             break;
                         case "outerBackgroundPlacement":
                             PageFlipViewOption.outerBackgroundPlacement = e.Value;
                             break;
                         case "interBackgroundImageName":
                             PageFlipViewOption.interBackgroundImageName = e.Value;
                             break;
                         case "interBackgroundPlacement":
                             PageFlipViewOption.interBackgroundPlacement = e.Value;
                             break;
                         case "window_size":
                             PageFlipViewOption.window_size = (float)Convert.ToDouble(e.Value);
                             break;
                         case "book_size":
                             PageFlipViewOption.book_size = (float)Convert.ToDouble(e.Value);
                             break;
                         case "sideWindoStyle":
                             PageFlipViewOption.sideWindoStyle = e.Value;
                             break;
                         case "isHiddenTopbar":
                             PageFlipViewOption.isHiddenTopbar = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenBottombar":
                             PageFlipViewOption.isHiddenBottombar = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenFirstpageButton":
                             PageFlipViewOption.isHiddenFirstpageButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenPreviouspageButton":
                             PageFlipViewOption.isHiddenPreviouspageButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenPlayButton":
                             PageFlipViewOption.isHiddenPlayButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenNextpageButton":
                             PageFlipViewOption.isHiddenNextpageButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenLastpageButton":
                             PageFlipViewOption.isHiddenLastpageButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenSaveButton":
                             PageFlipViewOption.isHiddenSaveButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenFullscreenButton":
                             PageFlipViewOption.isHiddenFullscreenButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenTable_of_contentButton":
                             PageFlipViewOption.isHiddenTable_of_contentButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenThumbnailButton":
                             PageFlipViewOption.isHiddenThumbnailButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenZoomButton":
                             PageFlipViewOption.isHiddenZoomButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenCopyrightButton":
                             PageFlipViewOption.isHiddenCopyrightButton = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenNavigationStripes":
                             PageFlipViewOption.isHiddenNavigationStripes = Convert.ToInt32(e.Value);
                             break;
                         case "isHiddenPaginationButton":
                             PageFlipViewOption.isHiddenPaginationButton = Convert.ToInt32(e.Value);
                             break;
                         case "copyrightButtonText":
                             PageFlipViewOption.copyrightButtonText = e.Value;
                             break;
                         case "copyrightButtonUrl":
                             PageFlipViewOption.copyrightButtonUrl = e.Value;
                             break;
                         case "zoomPageMax":
                             PageFlipViewOption.zoomPageMax = (float)Convert.ToDouble(e.Value);
                             break;
                         case "zoomPageMin":
                             PageFlipViewOption.zoomPageMin = (float)Convert.ToDouble(e.Value);
                             break;
                         case "isHardconver":
                             PageFlipViewOption.isHardconver = Convert.ToInt32(e.Value);
                             break;
                         case "isManualDragging":
                             PageFlipViewOption.isManualDragging = Convert.ToInt32(e.Value);
                             break;
                         case "flippingSpeed":
                             PageFlipViewOption.flippingSpeed = Convert.ToInt32(e.Value);
                             break;
                         case "flippingIntervalTime":
                             PageFlipViewOption.flippingIntervalTime = Convert.ToInt32(e.Value);
                             break;
                         case "preloaderLoadingText":
                             PageFlipViewOption.preloaderLoadingText = e.Value;
                             break;
                         case "sideWindowPosition":
                             PageFlipViewOption.sideWindowPosition = e.Value;
                             break;
                         case "sideAlign":
                             PageFlipViewOption.sideAlign = e.Value;
                             break;
                         case "savePdfPageFileURL":
                             PageFlipViewOption.savePdfPageFileURL = e.Value;
                             break;
                         case "tableBtnTip":
                             PageFlipViewOption.tableBtnTip = e.Value;
                             break;
                         case "tumbnailsBtnTip":
                             PageFlipViewOption.tumbnailsBtnTip = e.Value;
                             break;
                         case "fullscreenBtnTip":
                             PageFlipViewOption.fullscreenBtnTip = e.Value;
                             break;
                         case "zoomInBtnTip":
                             PageFlipViewOption.zoomInBtnTip = e.Value;
                             break;
                         case "zoomOutBtnTip":
                             PageFlipViewOption.zoomOutBtnTip = e.Value;
                             break;
                         case "printBtnTip":
                             PageFlipViewOption.printBtnTip = e.Value;
                             break;
                         case "saveBtnTip":
                             PageFlipViewOption.saveBtnTip = e.Value;
                             break;
                         case "firstPageBtnTip":
                             PageFlipViewOption.firstPageBtnTip = e.Value;
                             break;
                         case "previousPageBtnTip":
                             PageFlipViewOption.previousPageBtnTip = e.Value;
                             break;
                         case "playBtnTip":
                             PageFlipViewOption.playBtnTip = e.Value;
                             break;
                         case "nextPageBtnTip":
                             PageFlipViewOption.nextPageBtnTip = e.Value;
                             break;
                         case "lastPageBtnTip":
                             PageFlipViewOption.lastPageBtnTip = e.Value;
                             break;
                         case "collapseBtnTip":
                             PageFlipViewOption.collapseBtnTip = e.Value;
                             break;
                         case "expandBtnTip":
                             PageFlipViewOption.expandBtnTip = e.Value;
                             break;
                         case "isShowTip":
                             PageFlipViewOption.isShowTip = Convert.ToInt32(e.Value);
                             break;
                         case "preloaderPowerbyText":
                             PageFlipViewOption.preloaderPowerbyText = e.Value;
                             break;
                     }

                 }
             }
             catch (Exception)
             {
                 // Fills defaults into the same struct the loop was filling. It runs only on
                 // failure, not when the XML simply omits a field.
                 DefaultProperty.setDefaultValue(ref PageFlipViewOption);
             }

            #endregion
             // Generate FLIP SWF books
             PdfView.FPMUIPageFlipOption pageflowOption = new PdfView.FPMUIPageFlipOption();
             // Same allocate, copy and create pattern, except that this native call takes the
             // pointer itself rather than a ref to it.
             IntPtr pageflowViewerOptionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pageflowOption));
             Marshal.StructureToPtr(pageflowOption, pageflowViewerOptionPtr, false);

            // FPMUIPageflipOption 
             IntPtr pageflowViewerOption = PdfView.createPageFlipViewerOption(pageflowViewerOptionPtr);

             // The natively initialised struct is read back here, but PageFlipViewOption later
             // replaces it wholesale, so its values are not carried over.
             pageflowOption = (PdfView.FPMUIPageFlipOption)Marshal.PtrToStructure(pageflowViewerOption,
                                                       typeof(PdfView.FPMUIPageFlipOption));
             // Rebuilds an HTML color string from the outer background bytes for the page's
             // bgcolor; bytes 209, 220, 227 give "#D1DCE3".
             string color = ColorTranslator.ToHtml(Color.FromArgb(PageFlipViewOption.outerBackgroundR, PageFlipViewOption.outerBackgroundG, PageFlipViewOption.outerBackgroundB));
             // The folder name is the PDF name with its spaces kept, an underscore, and a
             // timestamp in the form yyyy-MM-dd HHmmss, so each run normally gets a fresh folder;
             // two runs in the same second share one.
             string targetDir = ParamLists.Convert + "\\" + Path.GetFileNameWithoutExtension(CurrentPreviewPDF.filePath) + "_" + DateTime.Now.ToString("yyyy-MM-dd HHmmss");


             // All viewer assets go under asset, while the HTML page, app.swf, progress.swf and
             // the generated SWF sit at the top level of targetDir.
             string targetImageDir = targetDir + "\\asset";



             //初始条件
             if (!Directory.Exists(targetDir))
                 Directory.CreateDirectory(targetDir);

             // CreateDirectory also builds any missing parent folders, so each of these calls
             // works even without the ones before it.
             if (!Directory.Exists(targetImageDir))
                 Directory.CreateDirectory(targetImageDir);

             // The thumbnails folder matches the relative picPath assigned later.
             if (!Directory.Exists(targetImageDir + "\\thumbnails"))
                 Directory.CreateDirectory(targetImageDir + "\\thumbnails");

             // skin receives the viewer SWFs copied below, and the skin paths set in the page-flip
             // option point into it.
             if (!Directory.Exists(targetImageDir + "\\skin"))
                 Directory.CreateDirectory(targetImageDir + "\\skin");

             if (!Directory.Exists(targetImageDir + "\\data"))
                 Directory.CreateDirectory(targetImageDir + "\\data");

             if (!Directory.Exists(targetImageDir + "\\image"))
                 Directory.CreateDirectory(targetImageDir + "\\image");

             // Controller receives the three controller SWFs copied below.
             if (!Directory.Exists(targetImageDir + "\\Controller"))
                 Directory.CreateDirectory(targetImageDir + "\\Controller");

             if (!Directory.Exists(targetImageDir + "\\data"))
                 Directory.CreateDirectory(targetImageDir + "\\data");

             // as3 is nested inside data.
             if (!Directory.Exists(targetImageDir + "\\data\\as3"))
                 Directory.CreateDirectory(targetImageDir + "\\data\\as3");

          



             //复制主用的图片
             if (File.Exists(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\" + PageFlipViewOption.interBackgroundImageName))
                 File.Copy(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\" + PageFlipViewOption.interBackgroundImageName, targetImageDir + "\\image\\" + PageFlipViewOption.interBackgroundImageName, true);


             // Background images are copied only if they exist in the template folder. An image
             // name from the XML that isn't there is skipped without error, and the option still
             // refers to it afterwards.
             if (File.Exists(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\" + PageFlipViewOption.outerBackgroundImageName))
                 File.Copy(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\" + PageFlipViewOption.outerBackgroundImageName, targetImageDir + "\\image\\" + PageFlipViewOption.outerBackgroundImageName, true);



             // These copies are unconditional and overwrite existing files; a missing source file
             // throws FileNotFoundException to the caller.
             File.Copy(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\sidewin.swf", targetImageDir + "\\skin\\" + "sidewin.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\preloader.swf", targetImageDir + "\\skin\\" + "preloader.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PageFlipViewer\\viewer\\Dream Begins\\controlView.swf", targetImageDir + "\\skin\\" + "controlView.swf", true);

             // Controllers and the app shell come from the PreviewData template tree rather than
             // the Dream Begins folder.
             File.Copy(Application.StartupPath + "\\templates\\PreviewData\\PageFlipViewerData\\asset\\controller\\ControlBarController.swf", targetImageDir + "\\Controller\\" + "ControlBarController.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PreviewData\\PageFlipViewerData\\asset\\controller\\DeskBarController.swf", targetImageDir + "\\Controller\\" + "DeskBarController.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PreviewData\\PageFlipViewerData\\asset\\controller\\SideWindowController.swf", targetImageDir + "\\Controller\\" + "SideWindowController.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PreviewData\\PageFlipViewerData\\app.swf", targetDir + "\\app.swf", true);
             File.Copy(Application.StartupPath + "\\templates\\PreviewData\\PageFlipViewerData\\progress.swf", targetDir + "\\progress.swf", true);
             // pdf2swf.exe is copied next to the output as well.
             File.Copy(Application.StartupPath + "\\pdf2swf.exe", targetDir + "\\pdf2swf.exe", true);

             // swfobject.js must sit beside the HTML page, because the page loads it by relative
             // path.
             File.Copy(Application.StartupPath + "\\templates\\html\\swfobject.js", targetDir + "\\swfobject.js", true);

             {
                 // Host page: the body color comes from the outer background, and
                 // swfobject.embedSWF loads swfFileName by relative name into the flashcontent div
                 // at 100% width and height, asking for player version 9.0.0.
                 var linesToWrite = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"zh_cn\" lang=\"zh_cn\">" +
                 "\r\n<head>" +
                 "\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">" +
                 "\r\n<title>main</title>" +
                 "\r\n<script src=\"swfobject.js\" language=\"javascript\"></script>" +
                 "\r\n</head>" +
                 "\r\n<body bgcolor=\"" + color + "\" style=\"margin:0; padding:0;\">" +
                 "\r\n<div class=\"extplayer\">  " +
                 "\r\n\t<div align=\"center\" id=\"flashcontent\"></div>" +
                 "\r\n</div>" +
                 "\r\n" +
                 "\r\n<script type=\"text/javascript\">" +
                 "\r\nswfobject.embedSWF(\"" + swfFileName + "\", \"flashcontent\", \"100%\", \"100%\", \"9.0.0\", null" +
                 "\r\n\t, null" +
                 "\r\n\t, {wmode:\"window\",quality:\"high\", allowFullScreen:\"true\", allowScriptAccess:\"sameDomain\"}" +
                 "\r\n\t, {id:\"player\"});" +
                 "\r\n</script>" +
                 "\r\n" +
                 "\r\n</body></html>";
                 // The HTML file name uses the same space-stripped base as the SWF, e.g.
                 // "MyBook.html" next to "MyBook.swf".
                 FileInfo fi = new FileInfo(targetDir + "\\" + Path.GetFileNameWithoutExtension(CurrentPreviewPDF.filePath).Replace(" ", "") + ".html");
                 // FileInfo.Create truncates an existing file. The StreamWriter wraps this stream,
                 // so disposing the writer closes the stream too.
                 FileStream fs = fi.Create();
                 using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("utf-8")))
                 {
                     // WriteLine adds a trailing CRLF after the closing html tag.
                     sw.WriteLine(linesToWrite);
                     sw.Close();
                     sw.Dispose();
                 }
             }

             // Prefixing comes after the copies above, which need the bare names; "deskbg.jpg"
             // becomes "image/deskbg.jpg", a path relative to asset, where the images were placed.
             PageFlipViewOption.outerBackgroundImageName = "image/" + PageFlipViewOption.outerBackgroundImageName;
             PageFlipViewOption.interBackgroundImageName = "image/" + PageFlipViewOption.interBackgroundImageName;

             // Skin paths are absolute, unlike the relative image names.
             PageFlipViewOption.viewerSkinPath = targetImageDir + "\\skin\\viewer.swf";
             PageFlipViewOption.slideWindowSkinPath = targetImageDir + "\\skin\\sidewin.swf";
             PageFlipViewOption.preloaderSkinPath = targetImageDir + "\\skin\\preloader.swf";

             // The thumbnail path is relative, uses a backslash, and matches the thumbnails folder
             // created under asset.
             PageFlipViewOption.picPath = "thumbnails\\";
             // Pages turn from right to left regardless of the XML, since this is set after the
             // template values.
             PageFlipViewOption.pageFlipSide = "right_to_left";
             // Struct assignment copies every field of PageFlipViewOption, discarding what the
             // native create call had put in pageflowOption.
             pageflowOption = PageFlipViewOption;
             // fDeleteOld true lets the marshaler free data referenced by the natively initialised
             // struct before the new strings are written.
             Marshal.StructureToPtr(pageflowOption, pageflowViewerOption, true);
             //把重新设置之后的 FPMUIPageFlipOption写回内存 成功

             PdfView.FPMUIPDFOption pdfOption = new PdfView.FPMUIPDFOption();
             // Same allocation pattern for the PDF option, which the native call below ties to
             // groupOption.
             IntPtr pdfOptionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pdfOption));
             Marshal.StructureToPtr(pdfOption, pdfOptionPtr, false);
             // The array length is fixed by MAX_SLIDER; only element 0 is filled, and the rest
             // stay IntPtr.Zero.
             IntPtr[] pdf = new IntPtr[PdfView.NativeConstants.MAX_SLIDER];
         
             #region "创建 FPMUIPDFOption"
             //create FPMUIPDFOption
             IntPtr pdfOptionCurrent = PdfView.createPDFOption(groupOption, ref pdfOptionPtr);
             // Read back so native defaults are kept for any field not set below.
             PdfView.FPMUIPDFOption FPMUI_PDFOption =
             (PdfView.FPMUIPDFOption)Marshal.PtrToStructure(pdfOptionCurrent,
                                                       typeof(PdfView.FPMUIPDFOption));

             FPMUI_PDFOption.pdfFilename = CurrentPreviewPDF.filePath;  //The high quality PDF file can not use relative path
             // Output page size and thumbnail size are fixed values, not taken from the XML
             // template.
             FPMUI_PDFOption.width=480;  //output pdf width.
             FPMUI_PDFOption.height=360;  //output pdf height.
            
             //thumb image width/height
             FPMUI_PDFOption.thumbnailWidth = 2133;
             FPMUI_PDFOption.thumbnailHeight = 1642;

             string keyValue;
             var passwordFiles = ParamLists.dicPDFPWD.Keys;
             // Dictionary keys are unique, so SingleOrDefault yields at most one match, or null
             // when the path has no password entry. The indexer below runs only on a match, so it
             // can't hit a missing key.
             keyValue = (from k in passwordFiles where k == CurrentPreviewPDF.filePath select k).SingleOrDefault();
             if (keyValue != null)
             {
                 FPMUI_PDFOption.ownerPassword = ParamLists.dicPDFPWD[CurrentPreviewPDF.filePath];
             }

                 // The page selection passes straight through from the preview info.
                 FPMUI_PDFOption.pagesRange = CurrentPreviewPDF.selectPages;
             // Back-link to the group, as for the generate option.
             FPMUI_PDFOption.groupOption = groupOption;

             // Written back before the pointer goes into the array, so the group sees the edited
             // values.
             Marshal.StructureToPtr(FPMUI_PDFOption, pdfOptionCurrent, true);
             pdf[0]=pdfOptionCurrent;

             #endregion
             {

                 // The SWF is produced inside targetDir, beside the HTML page that embeds it by
                 // bare name.
                 FPMUI_PDFGroup.outputFilename= (targetDir + "\\" + swfFileName);
                 // The output path and page-flip mode are also stored in static ParamLists fields,
                 // which outlive this call.
                 ParamLists.OutPutFile = targetDir + "\\" + swfFileName;
                 ParamLists.isPageFlip = true;
                 FPMUI_PDFGroup.pdfOptions=pdf;
                 // No slide option is used; viewerType selects the page-flip viewer, and
                 // pageFlipOption points at the viewer struct written above.
                 FPMUI_PDFGroup.slideOption =IntPtr.Zero ;
                 FPMUI_PDFGroup.pageFlipOption=pageflowViewerOption;
                 FPMUI_PDFGroup.viewerType=PdfView.NativeConstants.VIEWER_TYPE_PAGEFLIP;
                // Final write-back: only now does the native group memory hold the output name,
                // the PDF options and the viewer pointer. The returned struct carries the same
                // data in managed form.
                Marshal.StructureToPtr(FPMUI_PDFGroup, groupOption, true);

                 return FPMUI_PDFGroup;
             }
        }
        #endregion
    }
}
