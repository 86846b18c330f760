/*
 * Runs the borderless registration window, which the user can drag by its title label and which
 * offers trial, buy, register and close actions. The trial path, the close button and a successful
 * registration all end the same way: this dialog closes or hides, and a MainForm is shown or
 * refreshed depending on isLoad and objMainForm. A successful check stores the name and the
 * lowercase MD5 of the code in the current user's registry. ParamLists.IsRegist is set to 0 when
 * registered and to 1 otherwise.
 */
using System;
using DRM.FaceManager;
using PublicUntility;
using System.Drawing;
using System.Web.Security;

using Evretix.Controls;
using System.Windows.Forms;
using System.Diagnostics;

namespace Evretix.Client.pdftoflash
{
    public partial class Regist : FormBase
    {
        public Regist()
        {
            InitializeComponent();
            Opacity = 0.0;  //窗口打开的时候透明度初始化为0
            SetControlParent();
            FaceOption.LoadFaceForControl(this);
            //与程序图标一致
            this.Icon = System.Drawing.Icon.FromHandle(PdfView.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        // HWND WINAPI ExtractIcon(HINSTANCE hInst, LPSTR lpszExeFileName, UINT nIconIndex);
        // 如果成功检索到了例程中的某个图标，返回值是该图标的句柄，否则返回值是NULL句柄。
        // 如果文件存在，但是不含图标，返回值也是NULL。
        // 如果该文件不存在，这个函数返回的是1。

        private void SetControlParent()
        {
            // Parenting onto pic_main lets the transparent labels and buttons draw over that
            // picture rather than over the form background.
            Title_Label.Parent = pic_main;
            LicensedEMail_Label.Parent = pic_main;
            txtLicensedMail.Parent = pic_main;
            RegistrationCode_Label.Parent = pic_main;
            txtRegistrationCode.Parent = pic_main;
            OfficialVersion_Label.Parent = pic_main;
            Version1_Label.Parent = pic_main;
            Version2_Label.Parent = pic_main;
            Version3_Label.Parent = pic_main;
            Version4_Label.Parent = pic_main;
            Trial_IB.Parent = pic_main;
            BuyNow_IB.Parent = pic_main;
            Register_IB.Parent = pic_main;
        }

        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_SYSMENU = 0x00080000;
        private const int CS_DBLCLKS = 0x0008;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                cParams.Style |= WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU;
                // ClassStyle is assigned rather than OR'd, so it replaces any class style bits set
                // by the base class.
                cParams.ClassStyle = CS_DBLCLKS;
                return cParams;
            }
        }

        protected override void WndProc(ref Message m)
        {
          switch (m.Msg)
          {
            // Because this message is not passed to base, the default handling of a double-click
            // on the title bar never runs.
            case 0xA3:  //Windows中的一个消息会阻止窗口最大化
              m.Result = IntPtr.Zero;
              break;
            case 134:      //WM_NCACTIVATE 
              // On deactivation (wParam zero) a nonzero result is returned and base is skipped, so
              // the default non-client redraw does not happen.
              if (m.WParam == IntPtr.Zero)
              {
                m.Result = new IntPtr(1);
              }
              break;
            case 131:      //WM_NCCALCSIZE 
            case 133:      //WM_NCPAINT
            // These messages are swallowed without reaching base, so the window gets no default
            // non-client sizing or painting.
            case 1544:
              break;
            // WM_SIZE is handled here and is never forwarded to base.
            case 0x0005://size
              IntPtr size = m.WParam;
              switch (size.ToInt32())
              {
                // A restore (wParam 0) starts the timer, whose tick makes the window opaque; a
                // minimize (wParam 1) makes it transparent again.
                case 0x0000:
                  this.timerOpacity.Start();
                  break;
                case 0x0001:
                  Opacity = 0;
                  break;
                default: break;
              }
              break;
            default:
              base.WndProc(ref m);
              break;
          }
        }

        //试用
        bool isClickBox = false;
        private void FreeTrail_Btn_Click(object sender, EventArgs e)
        {
          // This flag is set first so that the Close calls below do not trigger the process exit
          // in Regist_FormClosing.
          isClickBox = true;
          ParamLists.IsRegist = 1;
          // When isLoad is true, objMainForm must already be set. Otherwise, with no MainForm yet,
          // this dialog is hidden and a new MainForm is created and shown.
          if (!isLoad)
          {
            if (objMainForm == null)
            {
              this.Hide();
              objMainForm = new MainForm();
              objMainForm.UpdateTitleMiddle();
              objMainForm.Show();
            }
            else
            {
              this.Close();
              objMainForm.UpdateTitleMiddle();
              objMainForm.Show();
            }
          }
          else
          {
            this.Close();
            objMainForm.UpdateTitleMiddle();
          }
        }

        /// <summary>
        /// 购买新
        /// </summary>
        private void BuyNow_Btn_Click(object sender, EventArgs e)
        {
          Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }

        private void Register_IB_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before validation, so even after a rejected attempt, closing the
                // window no longer exits the process.
                isClickBox = true;
                if (string.IsNullOrEmpty(this.txtLicensedMail.Text.Trim()))
                {
                    MsgBox.Show("Information", "\n\r\n\rEnter your License Email.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                    return;
                }

                if (string.IsNullOrEmpty(this.txtRegistrationCode.Text.Trim()))
                {
                    MsgBox.Show("Information", "\n\r\n\rEnter your License code.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                    return;
                }

                string regname = this.txtLicensedMail.Text.Trim();
                // The hash, not the typed code, is what gets checked and stored.
                string md5RegCode = FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtRegistrationCode.Text.Trim(), "MD5").ToLower();

                RegistInfo.RegistrationInfo RegInfo = new RegistInfo.RegistrationInfo();
                RegInfo.companyName = ReleaseInfo.EvreTix;
                RegInfo.productName = ReleaseInfo.wEbCAmFORwiN;
                RegInfo.userName = regname;
                RegInfo.md5LicenseCode = md5RegCode;

                // A result of 0 means the name and hash were accepted; any other value is handled
                // as a failure.
                Int32 iRet = RegistInfo.NativeMethods.checkRegCode(ref RegInfo);
                string cErr = string.Empty;
                if (iRet == 0)
                {
                    ParamLists.IsRegist = 0;
                    RegistryKeys rk = new RegistryKeys("CURRENT_USER");
                    rk.CreateRegKey(ParamLists.KeyPath); 
                    rk.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, regname);
                    rk.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, md5RegCode);
                    MsgBox.Show("Information", "\r\n\r\nRegister successfully", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Information);
                    // This is the same hand-off as the trial path, except that an existing
                    // MainForm is refreshed before this dialog closes.
                    if (!isLoad)
                    {
                        if (objMainForm != null)
                        {
                            objMainForm.UpdateTitleMiddle();
                            this.Close();
                        }
                        else
                        {
                            this.Hide();
                            objMainForm = new MainForm();
                            objMainForm.UpdateTitleMiddle();
                            objMainForm.Show();
                        }
                    }
                    else
                    {
                        this.Close();
                        objMainForm.UpdateTitleMiddle();
                    }
                }
                else 
                {
                    ParamLists.IsRegist = 1;
                    cErr = RegistInfo.NativeMethods.getErrorInfo(iRet, cErr, 0);
                    MsgBox.Show("Information", "\r\n\r\nRegister failure", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                }
            }
            catch (Exception error)
            {
                // Any exception from validation, the native check or the registry writes is shown
                // as its full text.
                MessageBox.Show(error.ToString());
            }

        }


        #region 窗体移动

        private int oldX = 0;
        private int oldY = 0;
        private int oldL = 0;
        private int oldT = 0;

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            {
                // Screen coordinates are used because the label moves together with the form. For
                // example, a press at (500,300) with the form at (100,50) stores all four values.
                Point p = (sender as Control).PointToScreen(e.Location);
                oldX = p.X;
                oldY = p.Y;
                oldL = Left;
                oldT = Top;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = (sender as Control).PointToScreen(e.Location);
                // Continuing the example, moving the mouse to (520,310) gives Left = 520 - 500 +
                // 100 = 120 and Top = 60.
                Left = p.X - oldX + oldL;
                Top = p.Y - oldY + oldT;

            }
        }
        #endregion


        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // A single tick is enough: the timer stops and only starts again on the next restore.
            Opacity = 1;
            timerOpacity.Stop();
        }

        private void Regist_Load(object sender, EventArgs e)
        {
        }

        //关闭窗口
        private void Close_IB_Click(object sender, EventArgs e)
        {
            // The close button is handled as a trial choice, so it leads to MainForm instead of
            // exiting the process.
            FreeTrail_Btn_Click(null, null);
        }

        private void Regist_FormClosing(object sender, FormClosingEventArgs e)
        {
          // Closing by any path that did not set isClickBox ends the whole process with exit code
          // 0.
          if (!isClickBox)
          { 
            Environment.Exit(0);
          }
        }

        //点击链接
        private void Support_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
          // Opens the support page in Internet Explorer.
          Process.Start("Iexplore.exe", ReleaseInfo.SupportURL);
        }
    }
}
