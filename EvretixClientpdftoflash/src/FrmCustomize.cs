/*
 * Edits the viewer settings of one PDF in a PropertyGrid and turns them into the native group
 * option the conversion later uses. The radio buttons swap the grid between two property objects,
 * so edits in each survive a switch. OK starts from DefaultProperty's group for CurrentPreviewPDF
 * and fills either the page-flip option or a new slide option made by the native library. It then
 * records the result in ParamLists under the PDF's path. objMain and CurrentPreviewPDF must be set
 * before the buttons are used, and both buttons show objMain again before closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRM.FaceManager;
using Evretix.Controls;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// Sets up the book of the current PDF: a page-flip book or a slide viewer, for this PDF or
    /// for every chosen PDF. OK leaves the book's group option in ParamLists for the conversion.
    /// </summary>
    public class FrmCustomize : FormBase
    {
        /// <summary>
        /// Shown again by both OK and Cancel, so it must be set before either is clicked.
        /// </summary>
        public MainForm objMain;
        /// <summary>
        /// Its filePath is the key under which OK stores the group and the setting.
        /// </summary>
        public ParamLists.PDFInfo CurrentPreviewPDF;

        /// <summary>
        /// Both objects live as long as the window, so switching radios loses no edits.
        /// </summary>
        private PageFlipViewerProperty pageFlipProperty = new PageFlipViewerProperty();
        private SlideViewerProperty slideProperty = new SlideViewerProperty();
        private PropertyGrid Property_Grid = new PropertyGrid();
        private RadioButton PageFlip_Rdo = new RadioButton();
        private RadioButton Slide_Rdo = new RadioButton();
        private CheckBox ApplyAll_Chk = new CheckBox();
        private XuImageButton Ok_Btn = new XuImageButton();
        private XuImageButton Cancel_Btn = new XuImageButton();

        public FrmCustomize()
        {
            Name = "FrmCustomize";
            Text = "Customize";
            ClientSize = new Size(460, 520);
            StartPosition = FormStartPosition.CenterScreen;
            PageFlip_Rdo.Name = "PageFlip_Rdo";
            PageFlip_Rdo.Text = "Page-flip book";
            PageFlip_Rdo.SetBounds(20, 15, 200, 22);
            PageFlip_Rdo.Checked = true;
            // Only this radio is wired: the two share pic_main as parent, so checking either one
            // changes this one's state and fires the handler.
            PageFlip_Rdo.CheckedChanged += new EventHandler(Viewer_CheckedChanged);
            Slide_Rdo.Name = "Slide_Rdo";
            Slide_Rdo.Text = "Slide viewer";
            Slide_Rdo.SetBounds(240, 15, 200, 22);
            Property_Grid.SetBounds(20, 45, 420, 400);
            // Matches PageFlip_Rdo starting checked.
            Property_Grid.SelectedObject = pageFlipProperty;
            ApplyAll_Chk.Name = "ApplyAll_Chk";
            ApplyAll_Chk.Text = "Apply to all chosen PDF files";
            ApplyAll_Chk.SetBounds(20, 452, 420, 22);
            Ok_Btn.Name = "Ok_Btn";
            Ok_Btn.Caption = "Ok_Btn";
            Ok_Btn.SetBounds(290, 482, 70, 27);
            Ok_Btn.Click += new EventHandler(Ok_Btn_Click);
            Cancel_Btn.Name = "Cancel_Btn";
            Cancel_Btn.Caption = "Cancel_Btn";
            Cancel_Btn.SetBounds(370, 482, 70, 27);
            Cancel_Btn.Click += new EventHandler(Cancel_Btn_Click);
            pic_main.Controls.AddRange(new Control[] { PageFlip_Rdo, Slide_Rdo, Property_Grid, ApplyAll_Chk, Ok_Btn, Cancel_Btn });
            // Follows the AddRange so that the skin and language reach the radios, the checkbox
            // and the buttons.
            FaceOption.LoadFaceForControl(this);
            // The grid's image picker copies the chosen image into this folder.
            Directory.CreateDirectory(ParamLists.PageFlipViewImagePath);
        }

        private void Viewer_CheckedChanged(object sender, EventArgs e)
        {
            // The grid edits the chosen object directly; nothing is copied until OK.
            Property_Grid.SelectedObject = PageFlip_Rdo.Checked ? (object)pageFlipProperty : slideProperty;
        }

        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            // Discards the grid's edits; nothing is written to ParamLists.
            objMain.Show();
            Close();
        }

        private void Ok_Btn_Click(object sender, EventArgs e)
        {
            // A fresh default group for this PDF, so settings from an earlier OK are rebuilt, not
            // merged.
            PdfView.FPMUIGroupOption group = DefaultProperty.getDefaultGroup(CurrentPreviewPDF);
            // The unmanaged group block that the first PDF option points back to. The slide branch
            // writes the edited group into it, and ParamLists.getPtrGroupOption keeps it.
            IntPtr groupPtr = ((PdfView.FPMUIPDFOption)Marshal.PtrToStructure(group.pdfOptions[0], typeof(PdfView.FPMUIPDFOption))).groupOption;
            if (PageFlip_Rdo.Checked)
            {
                // The page-flip option lives in unmanaged memory at group.pageFlipOption. It is
                // read, edited and written back to the same block, so the group's own fields need
                // no change.
                PdfView.FPMUIPageFlipOption option = (PdfView.FPMUIPageFlipOption)Marshal.PtrToStructure(group.pageFlipOption, typeof(PdfView.FPMUIPageFlipOption));
                // The book folder is the directory of OutPutFile; the background image is copied
                // under it.
                SetPageFlipOption(ref option, Path.GetDirectoryName(ParamLists.OutPutFile));
                Marshal.StructureToPtr(option, group.pageFlipOption, false);
            }
            else
            {
                // The native call receives a zeroed option and returns the block the group will
                // point to. Reading that block back keeps the native defaults for any field the
                // grid does not set.
                PdfView.FPMUIViewerOption option = new PdfView.FPMUIViewerOption();
                IntPtr optionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(option));
                Marshal.StructureToPtr(option, optionPtr, false);
                IntPtr viewerOption = PdfView.createViewerOption(optionPtr);
                option = (PdfView.FPMUIViewerOption)Marshal.PtrToStructure(viewerOption, typeof(PdfView.FPMUIViewerOption));
                SetViewerOption(ref option);
                // Links the slide option back to the same group block that the PDF option refers
                // to.
                option.groupOption = groupPtr;
                Marshal.StructureToPtr(option, viewerOption, false);
                group.slideOption = viewerOption;
                group.viewerType = PdfView.NativeConstants.VIEWER_TYPE_SLIDE;
                // Writes the whole group to groupPtr so that the unmanaged copy matches the
                // managed group stored below.
                Marshal.StructureToPtr(group, groupPtr, false);
            }

            ParamLists.PDFGroup pdfGroup = new ParamLists.PDFGroup();
            pdfGroup.GroupOption = group;
            // FrmConvert takes the book folder from this path's directory.
            pdfGroup.OutFilePath = ParamLists.OutPutFile;
            pdfGroup.isPageFilp = PageFlip_Rdo.Checked;
            // The indexer replaces any earlier customisation for the same PDF.
            ParamLists.dicPDFGroup[CurrentPreviewPDF.filePath] = pdfGroup;
            ParamLists.PDFSetting setting = new ParamLists.PDFSetting();
            // isDefault records whether these settings were chosen for every listed PDF.
            setting.isDefault = ApplyAll_Chk.Checked;
            ParamLists.dicPDFSetting[CurrentPreviewPDF.filePath] = setting;
            ParamLists.getPtrGroupOption = groupPtr;
            objMain.Show();
            Close();
        }

        /// <summary>
        /// The native option fields take int flags, 1 for true and 0 for false.
        /// </summary>
        private static int Flag(bool value)
        {
            return value ? 1 : 0;
        }

        private void SetPageFlipOption(ref PdfView.FPMUIPageFlipOption option, string bookDir)
        {
            PageFlipViewerProperty p = pageFlipProperty;
            option.publicationName = p.PublicationName;
            option.copyrightButtonText = p.CopyrightButtonText;
            option.copyrightButtonUrl = p.CopyrightButtonUrl;
            option.isHiddenTopbar = Flag(p.HiddenTopbar);
            option.isHiddenBottombar = Flag(p.HiddenBottombar);
            option.isHiddenBookmarksButton = Flag(p.HiddenBookmarkButton);
            option.isHiddenFirstpageButton = Flag(p.HiddenFirstpageButton);
            option.isHiddenPreviouspageButton = Flag(p.HiddenPreviouspageButton);
            option.isHiddenPlayButton = Flag(p.HiddenPlayButton);
            option.isHiddenNextpageButton = Flag(p.HiddenNextpageButton);
            option.isHiddenLastpageButton = Flag(p.HiddenLastpageButton);
            option.isHiddenCopyrightButton = Flag(p.HiddenCopyrightButton);
            option.isHiddenSaveButton = Flag(p.HiddenSaveButton);
            option.isHiddenFullscreenButton = Flag(p.HiddenFullscreenButton);
            option.isHiddenPaginationButton = Flag(p.HiddenPaginationButton);
            option.isHiddenSoundButton = Flag(p.HiddenSoundButton);
            option.isHiddenTable_of_contentButton = Flag(p.HiddenTableOfContentButton);
            option.isHiddenThumbnailButton = Flag(p.HiddenThumbnailButton);
            option.isHiddenZoomButton = Flag(p.HiddenZoomButton);
            // With no image name, the option keeps the value it already had.
            if (!string.IsNullOrEmpty(p.OuterBackgroundImageName))
            {
                // The grid's image picker copied the image into the work image folder.
                File.Copy(ParamLists.PageFlipViewImagePath + "\\" + p.OuterBackgroundImageName, bookDir + "\\asset\\image\\" + p.OuterBackgroundImageName, true);
                // The option holds a path relative to the asset folder: bg.png is copied to
                // <bookDir>\asset\image\bg.png and named "image/bg.png".
                option.outerBackgroundImageName = "image/" + p.OuterBackgroundImageName;
            }
            // Only red, green and blue are passed; the colour's alpha is dropped.
            option.outerBackgroundR = p.BackgroundColor.R;
            option.outerBackgroundG = p.BackgroundColor.G;
            option.outerBackgroundB = p.BackgroundColor.B;
            // Enum settings are passed by their names.
            option.outerBackgroundPlacement = p.OuterBackgroundPlacement.ToString();
            option.book_size = p.BookSize;
            option.window_size = p.WindowSize;
            option.sideWindoStyle = p.SideWindowStyle.ToString();
            option.isHardconver = Flag(p.Hardconver);
            option.isManualDragging = Flag(p.ManualDragging);
            option.flippingSpeed = p.FlippingSpeed;
            option.flippingIntervalTime = p.FlippingIntervalTime;
            // The flag is inverted: NavigationStripes true gives isHiddenNavigationStripes 0.
            option.isHiddenNavigationStripes = Flag(!p.NavigationStripes);
            option.preloaderLoadingText = p.PreloaderLoadingText;
            option.preloaderPowerbyText = p.PreloaderPowerbyText;
            // ToArgb packs alpha into the top byte, and the uint cast keeps the bits, so opaque
            // red becomes 0xFFFF0000.
            option.headerTextColor = (uint)p.HeaderTextColor.ToArgb();
            option.headerTextShadowColor = (uint)p.HeaderTextShadowColor.ToArgb();
            option.iconColor = (uint)p.IconColor.ToArgb();
            option.iconShadowColor = (uint)p.IconShadowColor.ToArgb();
            option.pageSelectionColor = (uint)p.PageSelectionColor.ToArgb();
            option.isShowTip = Flag(p.ShowTip);
            option.tableBtnTip = p.TableButtonTip;
            option.tumbnailsBtnTip = p.TumbnailsButtonTip;
            option.fullscreenBtnTip = p.FullscreenButtonTip;
            option.zoomInBtnTip = p.ZoomInButtonTip;
            option.zoomOutBtnTip = p.ZoomOutButtonTip;
            option.printBtnTip = p.PrintButtonTip;
            option.saveBtnTip = p.SaveButtonTip;
            option.firstPageBtnTip = p.FirstPageButtonTip;
            option.previousPageBtnTip = p.PreviousPageButtonTip;
            option.playBtnTip = p.PlayButtonTip;
            option.stopBtnTip = p.StopButtonTip;
            option.nextPageBtnTip = p.NextPageButtonTip;
            option.lastPageBtnTip = p.LastPageButtonTip;
            option.collapseBtnTip = p.CollapseButtonTip;
            option.expandBtnTip = p.ExpandButtonTip;
            option.soundBtnTip = p.SoundButtonTip;
        }

        private void SetViewerOption(ref PdfView.FPMUIViewerOption option)
        {
            SlideViewerProperty p = slideProperty;
            // Same pattern as the page-flip method, but it writes to the struct only; the caller
            // puts it back into unmanaged memory.
            option.width = p.Width;
            option.height = p.Height;
            option.backgroundR = p.BackgroundColor.R;
            option.backgroundG = p.BackgroundColor.G;
            option.backgroundB = p.BackgroundColor.B;
            option.isHidePlayBtn = Flag(p.HidePlayButton);
            option.isHidePreNextBtn = Flag(p.HidePreviousAndNextButton);
            option.isHideFirstLastBtn = Flag(p.HideFirstLastBtn);
            option.isHideZoomBtn = Flag(p.HideZoomBtn);
            option.isHideFullscreenBtn = Flag(p.HideFullscreenBtn);
            option.isHideResumeSizeBtn = Flag(p.HideResumeSizeBtn);
            option.isHidePageFullBtn = Flag(p.HidePageFullBtn);
            option.isHideZoomBarBtn = Flag(p.HideZoomBarBtn);
            option.isHideThumbnailsBtn = Flag(p.HideThumbnailsBtn);
            option.ishidePageBtn = Flag(p.HidePageBtn);
            option.isMouseAutoHide = Flag(p.MouseAutoHide);
            option.hideDelay = p.HideDelay;
            // Alignments are passed as enum names, like the page-flip placement and style.
            option.controllerAlign = p.ControllerAlign.ToString();
            option.thumbnailsAlign = p.ThumbnailsAlign.ToString();
            option.playIntervalTime = p.PlayIntervalTime;
            option.zoomMin = p.ZoomMin;
            option.zoomMax = p.ZoomMax;
        }
    }
}
