using System;
using DRM.FaceManager;
using PublicUntility;
using System.Windows.Forms;
using System.Web.Security;

using Evretix.Controls;

namespace Evretix.Client.pdftoflash
{
    public partial class Regist : FormBase
    {
        /// <summary>
        /// Registry value and key names for the license data and purchase settings.
        /// </summary>
        private const string Reg_LicenseCodeKey = "License";
        private const string Reg_RegisterNameKey = "regname";
        private const string Reg_ProductRootKey = @"\Software";
        private const string Buy_InstallName_Key_Str = "InstallName";

        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";

        /// <summary>
        /// Set by the caller when isLoad is true; the Trial and Register handlers then call it
        /// without a null check.
        /// </summary>
        public MainForm objMainForm;
        public bool isLoad;

        private System.ComponentModel.IContainer components;
        private Evretix.Controls.DRMLabel LicensedEMail_Label;
        private Evretix.Controls.DRMLabel RegistrationCode_Label;
        private System.Windows.Forms.TextBox txtLicensedMail;
        private System.Windows.Forms.TextBox txtRegistrationCode;
        private Evretix.Controls.DRMLabel Title_Label;
        private Evretix.Controls.DRMLabel OfficialVersion_Label;
        private Evretix.Controls.DRMLabel Version2_Label;
        private Evretix.Controls.DRMLabel Version3_Label;
        private System.Windows.Forms.Timer timerOpacity;
        private Evretix.Controls.DRMLabel Version4_Label;
        private Evretix.Controls.DRMLabel Version1_Label;
        private Evretix.Controls.XuImageButton Trial_IB;
        private Evretix.Controls.XuImageButton BuyNow_IB;
        private Evretix.Controls.XuImageButton Register_IB;
        private Evretix.Controls.XuImageButton Close_IB;

        protected override void Dispose(bool disposing)
        {
          // components owns timerOpacity, so disposing it stops and frees the fade-in timer.
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Regist));
          this.LicensedEMail_Label = new Evretix.Controls.DRMLabel();
          this.RegistrationCode_Label = new Evretix.Controls.DRMLabel();
          this.txtLicensedMail = new System.Windows.Forms.TextBox();
          this.txtRegistrationCode = new System.Windows.Forms.TextBox();
          this.Title_Label = new Evretix.Controls.DRMLabel();
          this.OfficialVersion_Label = new Evretix.Controls.DRMLabel();
          this.Version2_Label = new Evretix.Controls.DRMLabel();
          this.Version3_Label = new Evretix.Controls.DRMLabel();
          this.timerOpacity = new System.Windows.Forms.Timer(this.components);
          this.Version4_Label = new Evretix.Controls.DRMLabel();
          this.Version1_Label = new Evretix.Controls.DRMLabel();
          this.Close_IB = new Evretix.Controls.XuImageButton();
          this.Register_IB = new Evretix.Controls.XuImageButton();
          this.BuyNow_IB = new Evretix.Controls.XuImageButton();
          this.Trial_IB = new Evretix.Controls.XuImageButton();
          ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
          this.SuspendLayout();
          // 
          // pic_main
          // 
          this.pic_main.Size = new System.Drawing.Size(35, 44);
          // 
          // LicensedEMail_Label
          // 
          this.LicensedEMail_Label.BackColor = System.Drawing.Color.Transparent;
          this.LicensedEMail_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LicensedEMail_Label.ForeColor = System.Drawing.Color.White;
          this.LicensedEMail_Label.Location = new System.Drawing.Point(54, 255);
          this.LicensedEMail_Label.Name = "LicensedEMail_Label";
          this.LicensedEMail_Label.Size = new System.Drawing.Size(95, 17);
          this.LicensedEMail_Label.TabIndex = 0;
          this.LicensedEMail_Label.Text = "License name:";
          // 
          // RegistrationCode_Label
          // 
          this.RegistrationCode_Label.BackColor = System.Drawing.Color.Transparent;
          this.RegistrationCode_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.RegistrationCode_Label.ForeColor = System.Drawing.Color.White;
          this.RegistrationCode_Label.Location = new System.Drawing.Point(54, 289);
          this.RegistrationCode_Label.Name = "RegistrationCode_Label";
          this.RegistrationCode_Label.Size = new System.Drawing.Size(89, 17);
          this.RegistrationCode_Label.TabIndex = 0;
          this.RegistrationCode_Label.Text = "License code:";
          // 
          // txtLicensedMail
          // 
          this.txtLicensedMail.BackColor = System.Drawing.Color.White;
          this.txtLicensedMail.Location = new System.Drawing.Point(149, 252);
          this.txtLicensedMail.Name = "txtLicensedMail";
          this.txtLicensedMail.Size = new System.Drawing.Size(217, 21);
          this.txtLicensedMail.TabIndex = 1;
          // 
          // txtRegistrationCode
          // 
          this.txtRegistrationCode.BackColor = System.Drawing.Color.White;
          this.txtRegistrationCode.Location = new System.Drawing.Point(149, 286);
          this.txtRegistrationCode.Name = "txtRegistrationCode";
          this.txtRegistrationCode.Size = new System.Drawing.Size(217, 21);
          this.txtRegistrationCode.TabIndex = 2;
          // 
          // Title_Label
          // 
          this.Title_Label.BackColor = System.Drawing.Color.Transparent;
          this.Title_Label.Font = new System.Drawing.Font("Arial", 9F);
          this.Title_Label.Location = new System.Drawing.Point(48, 9);
          this.Title_Label.Name = "Title_Label";
          this.Title_Label.Size = new System.Drawing.Size(95, 16);
          this.Title_Label.TabIndex = 41;
          this.Title_Label.Text = "Registration";
          this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
          this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
          // 
          // OfficialVersion_Label
          // 
          this.OfficialVersion_Label.BackColor = System.Drawing.Color.Transparent;
          this.OfficialVersion_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.OfficialVersion_Label.ForeColor = System.Drawing.Color.White;
          this.OfficialVersion_Label.Location = new System.Drawing.Point(58, 84);
          this.OfficialVersion_Label.Name = "OfficialVersion_Label";
          this.OfficialVersion_Label.Size = new System.Drawing.Size(327, 23);
          this.OfficialVersion_Label.TabIndex = 44;
          this.OfficialVersion_Label.Text = "Official version for registered users:";
          // 
          // Version2_Label
          // 
          this.Version2_Label.BackColor = System.Drawing.Color.Transparent;
          this.Version2_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Version2_Label.ForeColor = System.Drawing.Color.White;
          this.Version2_Label.Location = new System.Drawing.Point(59, 132);
          this.Version2_Label.Name = "Version2_Label";
          this.Version2_Label.Size = new System.Drawing.Size(161, 17);
          this.Version2_Label.TabIndex = 44;
          this.Version2_Label.Text = "2.Free software upgrade.";
          // 
          // Version3_Label
          // 
          this.Version3_Label.BackColor = System.Drawing.Color.Transparent;
          this.Version3_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Version3_Label.ForeColor = System.Drawing.Color.White;
          this.Version3_Label.Location = new System.Drawing.Point(58, 157);
          this.Version3_Label.Name = "Version3_Label";
          this.Version3_Label.Size = new System.Drawing.Size(159, 17);
          this.Version3_Label.TabIndex = 44;
          this.Version3_Label.Text = "3.Free technical support.";
          // 
          // timerOpacity
          // 
          this.timerOpacity.Interval = 1;
          this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
          // 
          // Version4_Label
          // 
          this.Version4_Label.BackColor = System.Drawing.Color.Transparent;
          this.Version4_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Version4_Label.ForeColor = System.Drawing.Color.White;
          this.Version4_Label.Location = new System.Drawing.Point(59, 174);
          this.Version4_Label.Name = "Version4_Label";
          this.Version4_Label.Size = new System.Drawing.Size(158, 24);
          this.Version4_Label.TabIndex = 45;
          this.Version4_Label.Text = "Trial version:";
          // 
          // Version1_Label
          // 
          this.Version1_Label.BackColor = System.Drawing.Color.Transparent;
          this.Version1_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Version1_Label.ForeColor = System.Drawing.Color.White;
          this.Version1_Label.Location = new System.Drawing.Point(59, 107);
          this.Version1_Label.Name = "Version1_Label";
          this.Version1_Label.Size = new System.Drawing.Size(203, 17);
          this.Version1_Label.TabIndex = 44;
          this.Version1_Label.Text = "1.No watermark on output files.\r\n";
          // 
          // Close_IB
          // 
          this.Close_IB.ButtonBackground = null;
          this.Close_IB.ButtonBackgroundB = null;
          this.Close_IB.ButtonIcon = null;
          this.Close_IB.Caption = "";
          this.Close_IB.LabHint = true;
          this.Close_IB.Location = new System.Drawing.Point(376, 5);
          this.Close_IB.MouDisabled = null;
          this.Close_IB.MouDisabledB = null;
          this.Close_IB.MouMouseDown = null;
          this.Close_IB.MouMouseDownB = null;
          this.Close_IB.MouMouseOn = null;
          this.Close_IB.MouMouseOnB = null;
          this.Close_IB.MouNormal = null;
          this.Close_IB.MouNormalB = null;
          this.Close_IB.Name = "Close_IB";
          this.Close_IB.Selected = false;
          this.Close_IB.SelectedImage = null;
          this.Close_IB.SetTip = "";
          this.Close_IB.ShowCaption = false;
          this.Close_IB.ShowIcon = true;
          this.Close_IB.Size = new System.Drawing.Size(57, 20);
          this.Close_IB.TabIndex = 54;
          this.Close_IB.TextMove = true;
          this.Close_IB.Click += new System.EventHandler(this.Close_IB_Click);
          // 
          // Register_IB
          // 
          this.Register_IB.BackColor = System.Drawing.Color.Transparent;
          this.Register_IB.ButtonBackground = null;
          this.Register_IB.ButtonBackgroundB = null;
          this.Register_IB.ButtonIcon = null;
          this.Register_IB.Caption = "Register";
          this.Register_IB.LabHint = true;
          this.Register_IB.Location = new System.Drawing.Point(251, 399);
          this.Register_IB.MouDisabled = null;
          this.Register_IB.MouDisabledB = null;
          this.Register_IB.MouMouseDown = null;
          this.Register_IB.MouMouseDownB = null;
          this.Register_IB.MouMouseOn = null;
          this.Register_IB.MouMouseOnB = null;
          this.Register_IB.MouNormal = null;
          this.Register_IB.MouNormalB = null;
          this.Register_IB.Name = "Register_IB";
          this.Register_IB.Selected = false;
          this.Register_IB.SelectedImage = null;
          this.Register_IB.SetTip = "";
          this.Register_IB.ShowCaption = true;
          this.Register_IB.ShowIcon = false;
          this.Register_IB.Size = new System.Drawing.Size(77, 20);
          this.Register_IB.TabIndex = 53;
          this.Register_IB.TextMove = true;
          this.Register_IB.Click += new System.EventHandler(this.Register_IB_Click);
          // 
          // BuyNow_IB
          // 
          this.BuyNow_IB.BackColor = System.Drawing.Color.Transparent;
          this.BuyNow_IB.ButtonBackground = null;
          this.BuyNow_IB.ButtonBackgroundB = null;
          this.BuyNow_IB.ButtonIcon = null;
          this.BuyNow_IB.Caption = "Buy Now";
          this.BuyNow_IB.LabHint = true;
          this.BuyNow_IB.Location = new System.Drawing.Point(137, 391);
          this.BuyNow_IB.MouDisabled = null;
          this.BuyNow_IB.MouDisabledB = null;
          this.BuyNow_IB.MouMouseDown = null;
          this.BuyNow_IB.MouMouseDownB = null;
          this.BuyNow_IB.MouMouseOn = null;
          this.BuyNow_IB.MouMouseOnB = null;
          this.BuyNow_IB.MouNormal = null;
          this.BuyNow_IB.MouNormalB = null;
          this.BuyNow_IB.Name = "BuyNow_IB";
          this.BuyNow_IB.Selected = false;
          this.BuyNow_IB.SelectedImage = null;
          this.BuyNow_IB.SetTip = "";
          this.BuyNow_IB.ShowCaption = true;
          this.BuyNow_IB.ShowIcon = false;
          this.BuyNow_IB.Size = new System.Drawing.Size(80, 28);
          this.BuyNow_IB.TabIndex = 52;
          this.BuyNow_IB.TextMove = true;
          this.BuyNow_IB.Click += new System.EventHandler(this.BuyNow_Btn_Click);
          // 
          // Trial_IB
          // 
          this.Trial_IB.BackColor = System.Drawing.Color.Transparent;
          this.Trial_IB.ButtonBackground = null;
          this.Trial_IB.ButtonBackgroundB = null;
          this.Trial_IB.ButtonIcon = null;
          this.Trial_IB.Caption = "Trial";
          this.Trial_IB.LabHint = true;
          this.Trial_IB.Location = new System.Drawing.Point(30, 391);
          this.Trial_IB.MouDisabled = null;
          this.Trial_IB.MouDisabledB = null;
          this.Trial_IB.MouMouseDown = null;
          this.Trial_IB.MouMouseDownB = null;
          this.Trial_IB.MouMouseOn = null;
          this.Trial_IB.MouMouseOnB = null;
          this.Trial_IB.MouNormal = null;
          this.Trial_IB.MouNormalB = null;
          this.Trial_IB.Name = "Trial_IB";
          this.Trial_IB.Selected = false;
          this.Trial_IB.SelectedImage = null;
          this.Trial_IB.SetTip = "";
          this.Trial_IB.ShowCaption = true;
          this.Trial_IB.ShowIcon = false;
          this.Trial_IB.Size = new System.Drawing.Size(77, 21);
          this.Trial_IB.TabIndex = 51;
          this.Trial_IB.TextMove = true;
          this.Trial_IB.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
          // 
          // Regist
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.SystemColors.Control;
          this.ClientSize = new System.Drawing.Size(445, 488);
          this.Controls.Add(this.Close_IB);
          this.Controls.Add(this.Register_IB);
          this.Controls.Add(this.BuyNow_IB);
          this.Controls.Add(this.Trial_IB);
          this.Controls.Add(this.Version4_Label);
          this.Controls.Add(this.Version3_Label);
          this.Controls.Add(this.Version1_Label);
          this.Controls.Add(this.Version2_Label);
          this.Controls.Add(this.OfficialVersion_Label);
          this.Controls.Add(this.Title_Label);
          this.Controls.Add(this.txtRegistrationCode);
          this.Controls.Add(this.txtLicensedMail);
          this.Controls.Add(this.RegistrationCode_Label);
          this.Controls.Add(this.LicensedEMail_Label);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "Regist";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = "Registration";
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Regist_FormClosing);
          this.Load += new System.EventHandler(this.Regist_Load);
          this.Controls.SetChildIndex(this.pic_main, 0);
          this.Controls.SetChildIndex(this.LicensedEMail_Label, 0);
          this.Controls.SetChildIndex(this.RegistrationCode_Label, 0);
          this.Controls.SetChildIndex(this.txtLicensedMail, 0);
          this.Controls.SetChildIndex(this.txtRegistrationCode, 0);
          this.Controls.SetChildIndex(this.Title_Label, 0);
          this.Controls.SetChildIndex(this.OfficialVersion_Label, 0);
          this.Controls.SetChildIndex(this.Version2_Label, 0);
          this.Controls.SetChildIndex(this.Version1_Label, 0);
          this.Controls.SetChildIndex(this.Version3_Label, 0);
          this.Controls.SetChildIndex(this.Version4_Label, 0);
          this.Controls.SetChildIndex(this.Trial_IB, 0);
          this.Controls.SetChildIndex(this.BuyNow_IB, 0);
          this.Controls.SetChildIndex(this.Register_IB, 0);
          this.Controls.SetChildIndex(this.Close_IB, 0);
          ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

    }
}
