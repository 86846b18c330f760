namespace Evretix.Client.pdftoflash
{
    partial class PassWorldFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PassWorld_Lab = new Evretix.Controls.DRMLabel();
            this.PassWorld_Edt = new System.Windows.Forms.TextBox();
            this.Ok_Btn = new Evretix.Controls.XuImageButton();
            this.Canecl_Btn = new Evretix.Controls.XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(65, 46);
            // 
            // PassWorld_Lab
            // 
            this.PassWorld_Lab.BackColor = System.Drawing.Color.Transparent;
            this.PassWorld_Lab.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PassWorld_Lab.Location = new System.Drawing.Point(39, 70);
            this.PassWorld_Lab.Name = "PassWorld_Lab";
            this.PassWorld_Lab.Size = new System.Drawing.Size(260, 17);
            this.PassWorld_Lab.TabIndex = 1;
            this.PassWorld_Lab.Text = "Please enter the password of the PDF file";
            // 
            // PassWorld_Edt
            // 
            this.PassWorld_Edt.Location = new System.Drawing.Point(41, 112);
            this.PassWorld_Edt.Name = "PassWorld_Edt";
            this.PassWorld_Edt.PasswordChar = '*';
            this.PassWorld_Edt.Size = new System.Drawing.Size(249, 21);
            this.PassWorld_Edt.TabIndex = 2;
            // 
            // Ok_Btn
            // 
            this.Ok_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Ok_Btn.ButtonBackground = null;
            this.Ok_Btn.ButtonBackgroundB = null;
            this.Ok_Btn.ButtonIcon = null;
            this.Ok_Btn.Caption = "Ok_Btn";
            this.Ok_Btn.LabHint = false;
            this.Ok_Btn.Location = new System.Drawing.Point(63, 194);
            this.Ok_Btn.MouDisabled = null;
            this.Ok_Btn.MouDisabledB = null;
            this.Ok_Btn.MouMouseDown = null;
            this.Ok_Btn.MouMouseDownB = null;
            this.Ok_Btn.MouMouseOn = null;
            this.Ok_Btn.MouMouseOnB = null;
            this.Ok_Btn.MouNormal = null;
            this.Ok_Btn.MouNormalB = null;
            this.Ok_Btn.Name = "Ok_Btn";
            this.Ok_Btn.Selected = false;
            this.Ok_Btn.SelectedImage = null;
            this.Ok_Btn.SetTip = "";
            this.Ok_Btn.ShowCaption = false;
            this.Ok_Btn.ShowIcon = false;
            this.Ok_Btn.Size = new System.Drawing.Size(45, 27);
            this.Ok_Btn.TabIndex = 3;
            this.Ok_Btn.TextMove = true;
            this.Ok_Btn.Click += new System.EventHandler(this.Ok_Btn_Click);
            // 
            // Canecl_Btn
            // 
            this.Canecl_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Canecl_Btn.ButtonBackground = null;
            this.Canecl_Btn.ButtonBackgroundB = null;
            this.Canecl_Btn.ButtonIcon = null;
            this.Canecl_Btn.Caption = "Canecl_Btn";
            this.Canecl_Btn.LabHint = false;
            this.Canecl_Btn.Location = new System.Drawing.Point(123, 194);
            this.Canecl_Btn.MouDisabled = null;
            this.Canecl_Btn.MouDisabledB = null;
            this.Canecl_Btn.MouMouseDown = null;
            this.Canecl_Btn.MouMouseDownB = null;
            this.Canecl_Btn.MouMouseOn = null;
            this.Canecl_Btn.MouMouseOnB = null;
            this.Canecl_Btn.MouNormal = null;
            this.Canecl_Btn.MouNormalB = null;
            this.Canecl_Btn.Name = "Canecl_Btn";
            this.Canecl_Btn.Selected = false;
            this.Canecl_Btn.SelectedImage = null;
            this.Canecl_Btn.SetTip = "";
            this.Canecl_Btn.ShowCaption = false;
            this.Canecl_Btn.ShowIcon = false;
            this.Canecl_Btn.Size = new System.Drawing.Size(45, 27);
            this.Canecl_Btn.TabIndex = 4;
            this.Canecl_Btn.TextMove = true;
            this.Canecl_Btn.Click += new System.EventHandler(this.Canecl_Btn_Click);
            // 
            // PassWorldFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 262);
            this.Controls.Add(this.Canecl_Btn);
            this.Controls.Add(this.Ok_Btn);
            this.Controls.Add(this.PassWorld_Edt);
            this.Controls.Add(this.PassWorld_Lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PassWorldFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PassWorldFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PassWorldFrm_FormClosing);
            this.Controls.SetChildIndex(this.PassWorld_Lab, 0);
            this.Controls.SetChildIndex(this.PassWorld_Edt, 0);
            this.Controls.SetChildIndex(this.Ok_Btn, 0);
            this.Controls.SetChildIndex(this.Canecl_Btn, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Evretix.Controls.DRMLabel PassWorld_Lab;
        private System.Windows.Forms.TextBox PassWorld_Edt;
        private Evretix.Controls.XuImageButton Ok_Btn;
        private Evretix.Controls.XuImageButton Canecl_Btn;
    }
}
