using System;
using System.Drawing;
using System.Windows.Forms;
using DRM.FaceManager;
using Evretix.Controls;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// The About window: product, version and company.
    /// </summary>
    public class About : FormBase
    {
        private DRMLabel Product_Label = new DRMLabel();
        private DRMLabel Version_Label = new DRMLabel();
        private DRMLabel Company_Label = new DRMLabel();
        private XuImageButton Ok_Btn = new XuImageButton();

        public About()
        {
            Name = "About";
            Text = "About";
            ClientSize = new Size(320, 170);
            StartPosition = FormStartPosition.CenterScreen;
            Product_Label.Name = "Product_Label";
            Product_Label.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
            Product_Label.SetBounds(20, 25, 280, 20);
            Version_Label.Name = "Version_Label";
            Version_Label.Text = "Version " + ReleaseInfo.Version;
            Version_Label.SetBounds(20, 55, 280, 20);
            Company_Label.Name = "Company_Label";
            Company_Label.Text = "Copyright (C) " + ReleaseInfo.CompanyName;
            Company_Label.SetBounds(20, 85, 280, 20);
            Ok_Btn.Name = "Ok_Btn";
            Ok_Btn.Caption = "Ok_Btn";
            Ok_Btn.SetBounds(125, 125, 70, 27);
            Ok_Btn.Click += new EventHandler(Ok_Btn_Click);
            pic_main.Controls.AddRange(new Control[] { Product_Label, Version_Label, Company_Label, Ok_Btn });
            // Must follow the AddRange because it walks pic_main's children. A language entry such
            // as About.Version_Label replaces the text built above.
            FaceOption.LoadFaceForControl(this);
        }

        private void Ok_Btn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
