/*
 * Runs the whole batch on the UI thread as soon as the window is shown. For each listed PDF it
 * takes the customised group option from ParamLists.dicPDFGroup, or else the default, and hands a
 * copy in unmanaged memory to the native generatePDFViewer call. On success it copies the book
 * folder and the output file into the output folder. Labels and the bar update per file, and
 * failures are gathered into one message box, after which the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRM.FaceManager;
using Evretix.Controls;
using PublicUntility;
using ShowMessage;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// Converts each PDF of ParamLists.listPDFInfo into a book and places the books in the output
    /// folder (ParamLists.ConvertPath), one folder a book.
    /// </summary>
    public class FrmConvert : FormBase
    {
        private DRMLabel File_Label = new DRMLabel();
        private DRMLabel Count_Label = new DRMLabel();
        private ProgressBar Convert_Progress = new ProgressBar();
        private XuImageButton Cancel_Btn = new XuImageButton();
        /// <summary>
        /// Set by the Cancel click and checked before each file starts.
        /// </summary>
        private bool isCancel;

        public FrmConvert()
        {
            Name = "FrmConvert";
            Text = "Convert";
            ClientSize = new Size(420, 170);
            StartPosition = FormStartPosition.CenterScreen;
            File_Label.Name = "File_Label";
            File_Label.SetBounds(20, 25, 380, 20);
            Count_Label.Name = "Count_Label";
            Count_Label.SetBounds(20, 50, 380, 20);
            Convert_Progress.SetBounds(20, 80, 380, 18);
            Cancel_Btn.Name = "Cancel_Btn";
            Cancel_Btn.Caption = "Cancel_Btn";
            Cancel_Btn.SetBounds(175, 120, 70, 27);
            Cancel_Btn.Click += new EventHandler(Cancel_Btn_Click);
            pic_main.Controls.AddRange(new Control[] { File_Label, Count_Label, Convert_Progress, Cancel_Btn });
            FaceOption.LoadFaceForControl(this);
            Shown += new EventHandler(FrmConvert_Shown);
        }

        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            // Flag 1 asks the native conversion already running to stop; isCancel keeps the loop
            // from starting the next file.
            PdfView.setProcessStopFlags(1);
            isCancel = true;
        }

        private void FrmConvert_Shown(object sender, EventArgs e)
        {
            int made = 0;
            List<string> failed = new List<string>();
            // Value becomes i + 1 after each file, so the bar is full after the last one.
            Convert_Progress.Maximum = ParamLists.listPDFInfo.Count;
            for (int i = 0; i < ParamLists.listPDFInfo.Count && !isCancel; i++)
            {
                string pdfPath = ParamLists.listPDFInfo[i].filePath;
                File_Label.Text = "Converting: " + Path.GetFileName(pdfPath);
                // i counts the files already finished, so the first of 3 shows "0 of 3 done".
                Count_Label.Text = i + " of " + ParamLists.listPDFInfo.Count + " done";
                // The loop blocks the UI thread, so this is where the labels repaint and a Cancel
                // click gets handled.
                Application.DoEvents();

                PdfView.FPMUIGroupOption group;
                string bookFile;
                // A customised entry wins over the default. The default's outputFilename then
                // serves both as the book file and as the file copied below, so dicPDFGroupDefault
                // must hold every PDF without one.
                if (ParamLists.dicPDFGroup.ContainsKey(pdfPath))
                {
                    group = ParamLists.dicPDFGroup[pdfPath].GroupOption;
                    bookFile = ParamLists.dicPDFGroup[pdfPath].OutFilePath;
                }
                else
                {
                    group = ParamLists.dicPDFGroupDefault[pdfPath];
                    bookFile = group.outputFilename;
                }
                // The block holds a copy of the group only for the duration of the native call and
                // is freed right after.
                IntPtr groupPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PdfView.FPMUIGroupOption)));
                Marshal.StructureToPtr(group, groupPtr, false);
                int ret = PdfView.generatePDFViewer(groupPtr);
                Marshal.FreeHGlobal(groupPtr);
                if (ret == PdfView.NativeConstants.errNone)
                {
                    // The book's folder holds its html page and asset folder; the swf is written
                    // where the group option names it.
                    string bookDir = Path.GetDirectoryName(bookFile);
                    // E.g. a bookFile of C:\work\Book1\index.html gives ConvertPath\Book1.
                    string target = Path.Combine(ParamLists.ConvertPath, Path.GetFileName(bookDir));
                    ParamLists.CopyDirectory(new DirectoryInfo(bookDir), new DirectoryInfo(target));
                    // Overwrites any file of that name left by an earlier run.
                    File.Copy(group.outputFilename, Path.Combine(target, Path.GetFileName(bookFile)), true);
                    made++;
                }
                else
                {
                    failed.Add(Path.GetFileName(pdfPath) + ": " + GetErrorText(ret));
                }
                Convert_Progress.Value = i + 1;
            }
            // Cleared so that a later conversion is not stopped at once by a leftover flag.
            PdfView.setProcessStopFlags(0);
            // The leading "\r\n" is trimmed away by MsgBox.
            string message = "\r\n" + made + " book(s) made in " + ParamLists.ConvertPath;
            if (failed.Count > 0)
            {
                message += "\r\nFailed:\r\n" + string.Join("\r\n", failed.ToArray());
            }
            MsgBox.Show("Information", message, MsgBtn.Confirm, failed.Count > 0 ? MsgPicBox.Warning : MsgPicBox.Information);
            Close();
        }

        /// <summary>
        /// Codes not listed here fall through to "error N".
        /// </summary>
        private static string GetErrorText(int code)
        {
            switch (code)
            {
                case PdfView.NativeConstants.errOpenFile:
                    return "the PDF file can't be opened";
                case PdfView.NativeConstants.errEncrypted:
                    return "the PDF file needs its password";
                case PdfView.NativeConstants.errFileIO:
                    return "file I/O error";
                case PdfView.NativeConstants.errFile:
                    return "the PDF file is damaged";
                default:
                    return "error " + code;
            }
        }
    }
}
