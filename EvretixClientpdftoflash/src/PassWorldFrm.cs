/*
 * Asks for the password of an encrypted PDF, checks it through the native PdfView calls and, if it
 * is accepted, stores the password and page count in ParamLists. The caller passes a display name
 * to the constructor and must set FileName to the path before OK does anything. OK and Cancel set
 * isClickBox before closing; any other way of closing ends the whole process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;
using DRM.FaceManager;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
	/// <summary>
	/// 密码框(UI显示)
	/// </summary>
	public partial class PassWorldFrm : FormBase
	{
		//Reference:
		//http://msdn.microsoft.com/en-us/library/system.windows.forms.createparams.classstyle.aspx
		private const int WS_CLIPCHILDREN = 0x02000000;
		private const int WS_MINIMIZEBOX = 0x00020000;
		private const int WS_MAXIMIZEBOX = 0x00010000;
		private const int WS_SYSMENU = 0x00080000;
		private const int CS_DBLCLKS = 0x0008;

        public PassWorldFrm(string FileNames)
        {
            InitializeComponent();
            SetControlParent();
            FaceOption.LoadFaceForControl(this);//界面加载编辑
            this.Icon = System.Drawing.Icon.FromHandle(PdfView.ExtractIcon(0, Application.ExecutablePath, 0));//程序图标
            this.FileNames = FileNames;
            // With FileNames "report" the label gains ":", a line break and "report.pdf"; the
            // extension is added here.
            PassWorld_Lab.Text = PassWorld_Lab.Text + ":\n\r"+FileNames+".pdf";
        }

        /// <summary>
        /// Moves the four controls into pic_main, so their designer locations become offsets within
        /// it and their transparent backgrounds draw over it.
        /// </summary>
        private void SetControlParent()
        {
            PassWorld_Edt.Parent = pic_main;
            PassWorld_Lab.Parent = pic_main;
            Ok_Btn.Parent = pic_main;
            Canecl_Btn.Parent = pic_main;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                // Adds these bits to the style the base computes, while ClassStyle below is
                // assigned, so it replaces any class style bits from the base.
                ret.Style |= (WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX |
                                WS_SYSMENU);
                ret.ClassStyle = CS_DBLCLKS;
                return ret;
            }
        }

        /// <summary>
        /// Path given to the native calls and used as the dicPDFPWD key; FileNames is only shown in
        /// the label.
        /// </summary>
        public string FileName;
        private string FileNames;

        //是否选择确定或取消
        bool isClickBox = false;

        private void Canecl_Btn_Click(object sender, EventArgs e)
        {
            isClickBox = true;
            this.Close();
        }

        private void Ok_Btn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return;
            }
            if (string.IsNullOrEmpty(PassWorld_Edt.Text))
            {
                MsgBox.Show("Information", "\r\n\r\nEnter the PDF password.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                return;
            }

            //重组C字符串
            // Only these ANSI copies reach the native calls, so names or passwords outside the
            // system code page are changed when copied.
            IntPtr fileNamePtr = Marshal.StringToHGlobalAnsi(FileName);

            //重组C密码
            IntPtr passwordPtr = Marshal.StringToHGlobalAnsi(PassWorld_Edt.Text);

            // Any nonzero result counts as a wrong password; the native buffers are freed on this
            // path and on the success path below.
            int checkResult = PdfView.checkEncryption(fileNamePtr, passwordPtr, passwordPtr);//检查PDF是否要密码
            if (checkResult != 0)
            {
                Marshal.FreeHGlobal(fileNamePtr);
                Marshal.FreeHGlobal(passwordPtr);
                MsgBox.Show("Information", "\r\n\r\nPDF file password is incorrect\rplease re-enter.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                return;
            }
            ParamLists.isCheckPdfPwd = true;

            ParamLists.EncryPDFPagesCount = PdfView.getPdfPage(fileNamePtr, passwordPtr, passwordPtr);
            Marshal.FreeHGlobal(fileNamePtr);
            Marshal.FreeHGlobal(passwordPtr);
            // Each pass removes FileName's entry and adds it again, so the dictionary ends with
            // one entry for FileName holding the typed text.
            if (ParamLists.dicPDFPWD.Count > 0)
            {
                for (int i = 0; i < ParamLists.dicPDFPWD.Count; i++)
                {
                    if (ParamLists.dicPDFPWD.Keys.Contains(FileName))
                    {
                        ParamLists.dicPDFPWD.Remove(FileName);
                    }
                    ParamLists.dicPDFPWD.Add(FileName, PassWorld_Edt.Text);
                }
            }
            else
            {
                ParamLists.dicPDFPWD.Add(FileName, PassWorld_Edt.Text);
            }
            isClickBox = true;
            Close();

        }

        private void PassWorldFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route other than the two buttons terminates the process with exit
            // code 0.
            if (!isClickBox)
            {
                System.Environment.Exit(0);
            }
        }

        private int startX;
        private int startY;
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;//得到前一个点的X坐标。
                startY = e.Y;//得到前一个点的Y坐标。
            }

        }

        /// <summary>
        /// Pressed at (10, 5) and now at (14, 3), the form moves 4 right and 2 up; since the
        /// control moves with the form, each event adds only the new movement.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //修改窗体的位置以得到移动的效果。
                this.Left += (e.X - startX);
                this.Top += (e.Y - startY);
            }
        }
	}
}
