/*
 * Runs the main window of a PDF-to-SWF converter. Users add PDF files to a grid bound to the
 * dtList table, pick page ranges per file, choose an output folder, then open a customize form or
 * start conversion. Each row holds the full path, display name, size text, numeric size, page
 * count, range text and a State of Normal, Lock or UnLock, which picks the icon in the unbound
 * Type column. Conversion and customization copy the checked rows into shared ParamLists
 * collections, which the delete and clear actions also trim. Update checks run on a background
 * delegate at load and on demand. Closing goes through a confirmation that sets isClickBox, so
 * FormClosing does not force the process to exit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Evretix.Client.PDFtoFlash.Properties;
using DRM.FaceManager;
using PublicUntility;
using ShowMessage;
using System.Linq;
namespace Evretix.Client.pdftoflash
{
	/// <summary>
	/// Borderless form drawn over the FormBase background picture pic_main; most visible controls
	/// are reparented onto that picture in the constructor, and the window is dragged by its title
	/// label.
	/// </summary>
	public class MainForm : FormBase
	{
		#region Field
        
		/// <summary>
		/// Folder of the first file picked in the last accepted open dialog; while it is empty the
		/// dialog starts on the desktop.
		/// </summary>
		private string SelectFilePath = string.Empty;
		#endregion

		#region CreateParams标准内容
		/// <summary>
		/// Win32 window and class style flags merged into CreateParams below.
		/// </summary>
		const int WS_CLIPCHILDREN = 0X2000000;
		const int WS_MINIMIZEBOX = 0x00020000;
		const int WS_MAXIMIZEBOX = 0x00010000;
		const int WS_SYSMENU = 0x00080000;
		const int CS_DBLCLKS = 8; 

		protected override CreateParams CreateParams
		{
			get 
			{
				CreateParams cp = base.CreateParams;
				// FormBorderStyle is None, so these styles give the window a system menu and
				// minimize and maximize boxes again; WS_CLIPCHILDREN keeps the form's own painting
				// from drawing over child controls.
				cp.Style |= WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU; 
				// Assigned rather than OR-ed, so CS_DBLCLKS becomes the only class style and the
				// window still receives double-click messages.
				cp.ClassStyle = CS_DBLCLKS;
				return cp;
			}
		}
		#endregion

		#region 释放已占用资源
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container, which owns the timer, context
			// menus and binding source that were created with it.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 构造函数
		/// <summary>
		/// Order matters: controls must exist from InitializeComponent before they are reparented
		/// and skinned, and the grid is bound only after the designer has built the DataSet.
		/// </summary>
		public MainForm()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Moves the controls onto pic_main so their transparent backgrounds show that picture
			// instead of the bare form.
			SetControlParent();

            //窗体换肤
            FaceOption.LoadFaceForControl(this);
            
            //窗体Icon和Title
            this.Icon = Icon.FromHandle(PdfView.ExtractIcon(0, Application.ExecutablePath, 0));

			//为表格准备数据
			bsMaster.DataMember = dtList.TableName;	// Mono binds the member before EndInit adds the table
			// Attaching the binding source raises DataBindingComplete, whose handler reapplies the
			// row icons.
			dataGridViewC1.DataSource = bsMaster;

            //添加默认输出路径
			if (ParamLists.ConvertPath.Length > 60)
			{
				// The label shows at most the first 60 characters of the configured path, e.g. a
				// 75-character path is cut to 60, while the edit box below always holds the full
				// text.
				OutputPath_label.Text = ParamLists.ConvertPath.Substring(0, 60);
			}
			else
			{
				OutputPath_label.Text = ParamLists.ConvertPath;
			}
			OutputPath_Edt.Text = ParamLists.ConvertPath;
            
			//主窗口标题
			this.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.RegistryName;
			// Overwrites the title label and toggles the purchase and register controls by
			// ParamLists.IsRegist; the caption set just above stays the window text.
			UpdateTitleMiddle();		//更新标题
		}

        /// <summary>
        /// 将界面上组件绑定到界面的背景控件上：
        ///   标签、文本框、按钮的父控件设置为界面背景
        ///   panel、dataGridView的父控件设置为界面背景
        /// </summary>
        private void SetControlParent()
        {
            // Each control keeps its Location numbers, which from now on are measured from
            // pic_main's client area instead of the form's.
            MainClose_Btn.Parent = this.pic_main;
            MainMenu_Btn.Parent = this.pic_main;
            Mini_Btn.Parent = this.pic_main;
            Purchase_Btn.Parent = this.pic_main;
            Regist_Btn.Parent = this.pic_main;
            AddFile_Btn.Parent = this.pic_main;
            Customize_Btn.Parent = this.pic_main;
			dataGridViewC1.Parent = this.pic_main;
            OutPath_Lab.Parent = this.pic_main;
            OutputPath_label.Parent = this.pic_main;
            OutputPath_Edt.Parent = this.pic_main;
            OpenOutPath_Btn.Parent = this.pic_main;
            Turn_Btn.Parent = this.pic_main;
			ShowSoft_PicBox.Parent = this.pic_main;
            About_Btn.Parent = this.pic_main;
            Title_Label.Parent = this.pic_main;
        }
		#endregion

		#region 界面控件
        /// <summary>
        /// Hidden picture box reused as the sort-direction arrow when the size column header is
        /// clicked.
        /// </summary>
        private PictureBox ShowSoft_PicBox;
		/// <summary>
		/// Opens the page-selection menu; once files exist it is reparented into the grid and moved
		/// to the row band that was clicked.
		/// </summary>
		private Evretix.Controls.XuImageButton SelectPages_Btn;     //为PDF选择页面按钮
		private Evretix.Controls.XuImageButton MainMenu_Btn;        //主菜单按钮
		private Evretix.Controls.XuImageButton Mini_Btn;            //最小化窗口
		private Evretix.Controls.XuImageButton MainClose_Btn;       //主窗口关闭按钮
		private Evretix.Controls.XuImageButton Regist_Btn;          //注册界面
		private Evretix.Controls.XuImageButton Purchase_Btn;        //购买
		private Evretix.Controls.XuImageButton About_Btn;           //关于
		private Evretix.Controls.XuImageButton AddFile_Btn;         //添加PDF文件
		private Evretix.Controls.XuImageButton Customize_Btn;       //个性化
		private Evretix.Controls.XuImageButton OpenDir_Btn;         //选择输出路径
		private Evretix.Controls.XuImageButton OpenOutPath_Btn;     //打开输出路径文件夹
		private Evretix.Controls.XuImageButton Turn_Btn;            //开始转换


		/// <summary>
		/// Designer container; disposing the form disposes every component registered with it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ContextMenuStrip mainContextMenuStrip;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem1;
		private ToolStripMenuItem supportToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem homepageToolStripMenuItem;
		private ToolStripMenuItem updateProductToolStripMenuItem1;
		private ToolStripMenuItem aboutToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem purchaseToolStripMenuItem;
		/// <summary>
		/// Public, so code outside this form can reach the Register menu item; UpdateTitleMiddle
		/// hides it when IsRegist is 0.
		/// </summary>
		public ToolStripMenuItem registToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem exitToolStripMenuItem;

		private Evretix.Controls.DRMLabel Title_Label;
		private Evretix.Controls.DRMLabel OutPath_Lab;
		private Evretix.Controls.DRMLabel OutputPath_label;
		private Evretix.Controls.newTextBox OutputPath_Edt;


		private Evretix.Controls.DataGridViewC dataGridViewC1;
		/// <summary>
		/// Binding source between the dtList table of dsData and the grid.
		/// </summary>
		private BindingSource bsMaster;
		public DataSet dsData;
		/// <summary>
		/// Table behind the grid; its FileName column holds the full path and is the key used by
		/// every Select filter, delete and settings lookup in this form.
		/// </summary>
		private System.Data.DataTable dtList;
		private System.Data.DataColumn Item;
		private System.Data.DataColumn FileName;
		/// <summary>
		/// Human-readable size text from ParamLists.GetSize; header sorting uses the numeric
		/// FactSize column instead.
		/// </summary>
		private System.Data.DataColumn Size;
		private System.Data.DataColumn TotalPages;
		private System.Data.DataColumn SelectedPages;
		private ContextMenuStrip cmsSelectedPages;
		private ToolStripMenuItem tsmiAll;
		private ToolStripMenuItem tsmiOther;
		private DataGridViewImageColumn dataGridViewImageColumn1;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private ContextMenuStrip rowContextMenuStrip;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem customizeToolStripMenuItem;
		private ToolStripMenuItem clearAllToolStripMenuItem;
		/// <summary>
		/// Hidden checkbox bound to Item; new rows start true, and only rows whose value is true
		/// take part in customize and conversion.
		/// </summary>
		private DataGridViewCheckBoxColumn CItem;
		/// <summary>
		/// Unbound image column at index 1, whose icon RefeshDataGridView sets from the row's
		/// State.
		/// </summary>
		private DataGridViewImageColumn Type;
		private DataGridViewTextBoxColumn State;
		private DataGridViewTextBoxColumn CFileName;
		private DataGridViewTextBoxColumn XFileName;
		private DataGridViewTextBoxColumn CSize;
		private DataGridViewTextBoxColumn CTotalPages;
		/// <summary>
		/// Column index 7, the only editable visible text column; its range text is normalized by
		/// CheckPagesString.
		/// </summary>
		private DataGridViewTextBoxColumn CSelectPages;
		private DataGridViewTextBoxColumn XFactSize;
		private int CurrentRowIndex;			//选择PDF的行
		/// <summary>
		/// Column 7 text captured when editing begins; restored when the edited text yields no
		/// valid pages.
		/// </summary>
		private string CurrentSelectPagesBefore;
		/// <summary>
		/// One-second timer started on Load; its tick shows FrmUpdate once isLoaded is true.
		/// </summary>
		private Timer TFormLoad;
		private DataColumn dataColumn3;

		/// <summary>
		/// Flag polled by TFormLoad_Tick; reset to false on Load and again after the update form is
		/// shown.
		/// </summary>
		private bool isLoaded = false;
		/// <summary>
		/// Window handle captured in MainForm_Load.
		/// </summary>
		private IntPtr FormHand = IntPtr.Zero;
		/// <summary>
		/// Set by the Exit menu and the close button before their prompt, so FormClosing lets the
		/// close run normally instead of calling Environment.Exit.
		/// </summary>
		private bool isClickBox;
		#endregion

		#region InitializeComponent Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Evretix.Client.pdftoflash.MainForm));
			this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.supportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updateProductToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
			this.dsData = new System.Data.DataSet();
			this.dtList = new System.Data.DataTable();
			this.Item = new System.Data.DataColumn();
			this.FileName = new System.Data.DataColumn();
			this.Size = new System.Data.DataColumn();
			this.TotalPages = new System.Data.DataColumn();
			this.SelectedPages = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.cmsSelectedPages = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOther = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.TFormLoad = new Timer(this.components);
			this.ShowSoft_PicBox = new PictureBox();
			this.Turn_Btn = new Evretix.Controls.XuImageButton();
			this.OpenOutPath_Btn = new Evretix.Controls.XuImageButton();
			this.OpenDir_Btn = new Evretix.Controls.XuImageButton();
			this.Customize_Btn = new Evretix.Controls.XuImageButton();
			this.AddFile_Btn = new Evretix.Controls.XuImageButton();
			this.About_Btn = new Evretix.Controls.XuImageButton();
			this.Purchase_Btn = new Evretix.Controls.XuImageButton();
			this.Regist_Btn = new Evretix.Controls.XuImageButton();
			this.MainClose_Btn = new Evretix.Controls.XuImageButton();
			this.Mini_Btn = new Evretix.Controls.XuImageButton();
			this.SelectPages_Btn = new Evretix.Controls.XuImageButton();
			this.MainMenu_Btn = new Evretix.Controls.XuImageButton();
			this.dataGridViewC1 = new Evretix.Controls.DataGridViewC(this.components);
			this.CItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewImageColumn();
			this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CTotalPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CSelectPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XFactSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutPath_Lab = new Evretix.Controls.DRMLabel();
			this.Title_Label = new Evretix.Controls.DRMLabel();
			this.OutputPath_label = new Evretix.Controls.DRMLabel();
			this.OutputPath_Edt = new Evretix.Controls.newTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
			this.mainContextMenuStrip.SuspendLayout();
			this.rowContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtList)).BeginInit();
			this.cmsSelectedPages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainContextMenuStrip
			// 
			this.mainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator1,
            this.purchaseToolStripMenuItem,
            this.registToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
			this.mainContextMenuStrip.Name = "mainContextMenuStrip";
			this.mainContextMenuStrip.ShowImageMargin = false;
			this.mainContextMenuStrip.Size = new System.Drawing.Size(104, 104);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.supportToolStripMenuItem1,
            this.toolStripSeparator3,
            this.homepageToolStripMenuItem,
            this.updateProductToolStripMenuItem1,
            this.aboutToolStripMenuItem1});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// supportToolStripMenuItem1
			// 
			this.supportToolStripMenuItem1.Name = "supportToolStripMenuItem1";
			this.supportToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.supportToolStripMenuItem1.Text = "Support";
			this.supportToolStripMenuItem1.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
			// 
			// homepageToolStripMenuItem
			// 
			this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
			this.homepageToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.homepageToolStripMenuItem.Text = "Homepage";
			this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
			// 
			// updateProductToolStripMenuItem1
			// 
			this.updateProductToolStripMenuItem1.Name = "updateProductToolStripMenuItem1";
			this.updateProductToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.updateProductToolStripMenuItem1.Text = "Update Product";
			this.updateProductToolStripMenuItem1.Click += new System.EventHandler(this.updateProductToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem1
			// 
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.aboutToolStripMenuItem1.Text = "About";
			this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
			// 
			// purchaseToolStripMenuItem
			// 
			this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
			this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.purchaseToolStripMenuItem.Text = "Purchase";
			this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.Purchase_IB_Click);
			// 
			// registToolStripMenuItem
			// 
			this.registToolStripMenuItem.Name = "registToolStripMenuItem";
			this.registToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.registToolStripMenuItem.Text = "Register";
			this.registToolStripMenuItem.Click += new System.EventHandler(this.Regist_IB_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(100, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// rowContextMenuStrip
			// 
			this.rowContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.customizeToolStripMenuItem,
            this.clearAllToolStripMenuItem});
			this.rowContextMenuStrip.Name = "rowContextMenuStrip";
			this.rowContextMenuStrip.Size = new System.Drawing.Size(137, 92);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// customizeToolStripMenuItem
			// 
			this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
			this.customizeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.customizeToolStripMenuItem.Text = "Customize";
			this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
			// 
			// clearAllToolStripMenuItem
			// 
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.clearAllToolStripMenuItem.Text = "Clear All";
			this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
			// 
			// bsMaster
			// 
			this.bsMaster.DataMember = "dtList";
			this.bsMaster.DataSource = this.dsData;
			// 
			// dsData
			// 
			this.dsData.DataSetName = "NewDataSet";
			this.dsData.Tables.AddRange(new System.Data.DataTable[] {
            this.dtList});
			// 
			// dtList
			// 
			this.dtList.Columns.AddRange(new System.Data.DataColumn[] {
            this.Item,
            this.FileName,
            this.Size,
            this.TotalPages,
            this.SelectedPages,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
			this.dtList.TableName = "dtList";
			// 
			// Item
			// 
			this.Item.ColumnName = "Item";
			this.Item.DataType = typeof(bool);
			// 
			// FileName
			// 
			this.FileName.ColumnName = "FileName";
			// 
			// Size
			// 
			this.Size.ColumnName = "Size";
			// 
			// TotalPages
			// 
			this.TotalPages.ColumnName = "TotalPages";
			this.TotalPages.DataType = typeof(int);
			// 
			// SelectedPages
			// 
			this.SelectedPages.ColumnName = "SelectedPages";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "State";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "XFileName";
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "FactSize";
			this.dataColumn3.ColumnName = "FactSize";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// cmsSelectedPages
			// 
			this.cmsSelectedPages.AutoSize = false;
			this.cmsSelectedPages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAll,
            this.tsmiOther});
			this.cmsSelectedPages.Name = "cmsSelectedPages";
			this.cmsSelectedPages.ShowImageMargin = false;
			this.cmsSelectedPages.Size = new System.Drawing.Size(120, 50);
			// 
			// tsmiAll
			// 
			this.tsmiAll.AutoSize = false;
			this.tsmiAll.Name = "tsmiAll";
			this.tsmiAll.Size = new System.Drawing.Size(120, 22);
			this.tsmiAll.Text = "All";
			this.tsmiAll.Click += new System.EventHandler(this.tsmiAll_Click);
			// 
			// tsmiOther
			// 
			this.tsmiOther.AutoSize = false;
			this.tsmiOther.Name = "tsmiOther";
			this.tsmiOther.Size = new System.Drawing.Size(120, 22);
			this.tsmiOther.Text = "Pages e.g(1.2┈9)";
			this.tsmiOther.Click += new System.EventHandler(this.tsmiOther_Click);
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.DataPropertyName = "Type";
			this.dataGridViewImageColumn1.HeaderText = "";
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn1.Width = 16;
			// 
			// TFormLoad
			// 
			this.TFormLoad.Interval = 1000;
			this.TFormLoad.Tick += new System.EventHandler(this.TFormLoad_Tick);
			// 
			// ShowSoft_PicBox
			// 
			this.ShowSoft_PicBox.BackColor = System.Drawing.Color.Transparent;
			this.ShowSoft_PicBox.Location = new System.Drawing.Point(394, 104);
			this.ShowSoft_PicBox.Name = "ShowSoft_PicBox";
			this.ShowSoft_PicBox.Size = new System.Drawing.Size(35, 11);
			this.ShowSoft_PicBox.TabIndex = 16;
			this.ShowSoft_PicBox.TabStop = false;
			this.ShowSoft_PicBox.Visible = false;
			// 
			// Turn_Btn
			// 
			this.Turn_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Turn_Btn.ButtonBackground = null;
			this.Turn_Btn.ButtonBackgroundB = null;
			this.Turn_Btn.ButtonIcon = null;
			this.Turn_Btn.Caption = "Turn_Btn";
			this.Turn_Btn.LabHint = false;
			this.Turn_Btn.Location = new System.Drawing.Point(443, 381);
			this.Turn_Btn.MouDisabled = null;
			this.Turn_Btn.MouDisabledB = null;
			this.Turn_Btn.MouMouseDown = null;
			this.Turn_Btn.MouMouseDownB = null;
			this.Turn_Btn.MouMouseOn = null;
			this.Turn_Btn.MouMouseOnB = null;
			this.Turn_Btn.MouNormal = null;
			this.Turn_Btn.MouNormalB = null;
			this.Turn_Btn.Name = "Turn_Btn";
			this.Turn_Btn.Selected = false;
			this.Turn_Btn.SelectedImage = null;
			this.Turn_Btn.SetTip = "";
			this.Turn_Btn.ShowCaption = false;
			this.Turn_Btn.ShowIcon = false;
			this.Turn_Btn.Size = new System.Drawing.Size(69, 30);
			this.Turn_Btn.TabIndex = 29;
			this.Turn_Btn.TextMove = true;
			this.Turn_Btn.Click += new System.EventHandler(this.Turn_Btn_Click);
			// 
			// OpenOutPath_Btn
			// 
			this.OpenOutPath_Btn.BackColor = System.Drawing.Color.Transparent;
			this.OpenOutPath_Btn.ButtonBackground = null;
			this.OpenOutPath_Btn.ButtonBackgroundB = null;
			this.OpenOutPath_Btn.ButtonIcon = null;
			this.OpenOutPath_Btn.Caption = "OpenOutPath_Btn";
			this.OpenOutPath_Btn.LabHint = false;
			this.OpenOutPath_Btn.Location = new System.Drawing.Point(239, 381);
			this.OpenOutPath_Btn.MouDisabled = null;
			this.OpenOutPath_Btn.MouDisabledB = null;
			this.OpenOutPath_Btn.MouMouseDown = null;
			this.OpenOutPath_Btn.MouMouseDownB = null;
			this.OpenOutPath_Btn.MouMouseOn = null;
			this.OpenOutPath_Btn.MouMouseOnB = null;
			this.OpenOutPath_Btn.MouNormal = null;
			this.OpenOutPath_Btn.MouNormalB = null;
			this.OpenOutPath_Btn.Name = "OpenOutPath_Btn";
			this.OpenOutPath_Btn.Selected = false;
			this.OpenOutPath_Btn.SelectedImage = null;
			this.OpenOutPath_Btn.SetTip = "";
			this.OpenOutPath_Btn.ShowCaption = false;
			this.OpenOutPath_Btn.ShowIcon = false;
			this.OpenOutPath_Btn.Size = new System.Drawing.Size(69, 30);
			this.OpenOutPath_Btn.TabIndex = 28;
			this.OpenOutPath_Btn.TextMove = true;
			this.OpenOutPath_Btn.Click += new System.EventHandler(this.OpenOutPath_Btn_Click);
			// 
			// OpenDir_Btn
			// 
			this.OpenDir_Btn.BackColor = System.Drawing.Color.Transparent;
			this.OpenDir_Btn.ButtonBackground = null;
			this.OpenDir_Btn.ButtonBackgroundB = null;
			this.OpenDir_Btn.ButtonIcon = null;
			this.OpenDir_Btn.Caption = "OpenDir_Btn";
			this.OpenDir_Btn.LabHint = false;
			this.OpenDir_Btn.Location = new System.Drawing.Point(125, 381);
			this.OpenDir_Btn.MouDisabled = null;
			this.OpenDir_Btn.MouDisabledB = null;
			this.OpenDir_Btn.MouMouseDown = null;
			this.OpenDir_Btn.MouMouseDownB = null;
			this.OpenDir_Btn.MouMouseOn = null;
			this.OpenDir_Btn.MouMouseOnB = null;
			this.OpenDir_Btn.MouNormal = null;
			this.OpenDir_Btn.MouNormalB = null;
			this.OpenDir_Btn.Name = "OpenDir_Btn";
			this.OpenDir_Btn.Selected = false;
			this.OpenDir_Btn.SelectedImage = null;
			this.OpenDir_Btn.SetTip = "";
			this.OpenDir_Btn.ShowCaption = false;
			this.OpenDir_Btn.ShowIcon = false;
			this.OpenDir_Btn.Size = new System.Drawing.Size(69, 30);
			this.OpenDir_Btn.TabIndex = 27;
			this.OpenDir_Btn.TextMove = true;
			this.OpenDir_Btn.Click += new System.EventHandler(this.OpenDir_Btn_Click);
			// 
			// Customize_Btn
			// 
			this.Customize_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Customize_Btn.ButtonBackground = null;
			this.Customize_Btn.ButtonBackgroundB = null;
			this.Customize_Btn.ButtonIcon = null;
			this.Customize_Btn.Caption = "Customize_Btn";
			this.Customize_Btn.LabHint = false;
			this.Customize_Btn.Location = new System.Drawing.Point(57, 104);
			this.Customize_Btn.MouDisabled = null;
			this.Customize_Btn.MouDisabledB = null;
			this.Customize_Btn.MouMouseDown = null;
			this.Customize_Btn.MouMouseDownB = null;
			this.Customize_Btn.MouMouseOn = null;
			this.Customize_Btn.MouMouseOnB = null;
			this.Customize_Btn.MouNormal = null;
			this.Customize_Btn.MouNormalB = null;
			this.Customize_Btn.Name = "Customize_Btn";
			this.Customize_Btn.Selected = false;
			this.Customize_Btn.SelectedImage = null;
			this.Customize_Btn.SetTip = "";
			this.Customize_Btn.ShowCaption = false;
			this.Customize_Btn.ShowIcon = false;
			this.Customize_Btn.Size = new System.Drawing.Size(69, 30);
			this.Customize_Btn.TabIndex = 26;
			this.Customize_Btn.TextMove = true;
			this.Customize_Btn.Click += new System.EventHandler(this.Customize_Btn_Click);
			// 
			// AddFile_Btn
			// 
			this.AddFile_Btn.BackColor = System.Drawing.Color.Transparent;
			this.AddFile_Btn.ButtonBackground = null;
			this.AddFile_Btn.ButtonBackgroundB = null;
			this.AddFile_Btn.ButtonIcon = null;
			this.AddFile_Btn.Caption = "AddFile_Btn";
			this.AddFile_Btn.LabHint = false;
			this.AddFile_Btn.Location = new System.Drawing.Point(64, 56);
			this.AddFile_Btn.MouDisabled = null;
			this.AddFile_Btn.MouDisabledB = null;
			this.AddFile_Btn.MouMouseDown = null;
			this.AddFile_Btn.MouMouseDownB = null;
			this.AddFile_Btn.MouMouseOn = null;
			this.AddFile_Btn.MouMouseOnB = null;
			this.AddFile_Btn.MouNormal = null;
			this.AddFile_Btn.MouNormalB = null;
			this.AddFile_Btn.Name = "AddFile_Btn";
			this.AddFile_Btn.Selected = false;
			this.AddFile_Btn.SelectedImage = null;
			this.AddFile_Btn.SetTip = "";
			this.AddFile_Btn.ShowCaption = false;
			this.AddFile_Btn.ShowIcon = false;
			this.AddFile_Btn.Size = new System.Drawing.Size(69, 30);
			this.AddFile_Btn.TabIndex = 25;
			this.AddFile_Btn.TextMove = true;
			this.AddFile_Btn.Click += new System.EventHandler(this.AddFile_Btn_Click);
			// 
			// About_Btn
			// 
			this.About_Btn.BackColor = System.Drawing.Color.Transparent;
			this.About_Btn.ButtonBackground = null;
			this.About_Btn.ButtonBackgroundB = null;
			this.About_Btn.ButtonIcon = null;
			this.About_Btn.Caption = "About_Btn";
			this.About_Btn.LabHint = false;
			this.About_Btn.Location = new System.Drawing.Point(528, 45);
			this.About_Btn.MouDisabled = null;
			this.About_Btn.MouDisabledB = null;
			this.About_Btn.MouMouseDown = null;
			this.About_Btn.MouMouseDownB = null;
			this.About_Btn.MouMouseOn = null;
			this.About_Btn.MouMouseOnB = null;
			this.About_Btn.MouNormal = null;
			this.About_Btn.MouNormalB = null;
			this.About_Btn.Name = "About_Btn";
			this.About_Btn.Selected = false;
			this.About_Btn.SelectedImage = null;
			this.About_Btn.SetTip = "";
			this.About_Btn.ShowCaption = false;
			this.About_Btn.ShowIcon = false;
			this.About_Btn.Size = new System.Drawing.Size(45, 30);
			this.About_Btn.TabIndex = 24;
			this.About_Btn.TextMove = true;
			this.About_Btn.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// Purchase_Btn
			// 
			this.Purchase_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Purchase_Btn.ButtonBackground = null;
			this.Purchase_Btn.ButtonBackgroundB = null;
			this.Purchase_Btn.ButtonIcon = null;
			this.Purchase_Btn.Caption = "Purchase_Btn";
			this.Purchase_Btn.LabHint = false;
			this.Purchase_Btn.Location = new System.Drawing.Point(444, 45);
			this.Purchase_Btn.MouDisabled = null;
			this.Purchase_Btn.MouDisabledB = null;
			this.Purchase_Btn.MouMouseDown = null;
			this.Purchase_Btn.MouMouseDownB = null;
			this.Purchase_Btn.MouMouseOn = null;
			this.Purchase_Btn.MouMouseOnB = null;
			this.Purchase_Btn.MouNormal = null;
			this.Purchase_Btn.MouNormalB = null;
			this.Purchase_Btn.Name = "Purchase_Btn";
			this.Purchase_Btn.Selected = false;
			this.Purchase_Btn.SelectedImage = null;
			this.Purchase_Btn.SetTip = "";
			this.Purchase_Btn.ShowCaption = false;
			this.Purchase_Btn.ShowIcon = false;
			this.Purchase_Btn.Size = new System.Drawing.Size(45, 30);
			this.Purchase_Btn.TabIndex = 23;
			this.Purchase_Btn.TextMove = true;
			this.Purchase_Btn.Click += new System.EventHandler(this.Purchase_IB_Click);
			// 
			// Regist_Btn
			// 
			this.Regist_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Regist_Btn.ButtonBackground = null;
			this.Regist_Btn.ButtonBackgroundB = null;
			this.Regist_Btn.ButtonIcon = null;
			this.Regist_Btn.Caption = "Regist_Btn";
			this.Regist_Btn.LabHint = false;
			this.Regist_Btn.Location = new System.Drawing.Point(371, 45);
			this.Regist_Btn.MouDisabled = null;
			this.Regist_Btn.MouDisabledB = null;
			this.Regist_Btn.MouMouseDown = null;
			this.Regist_Btn.MouMouseDownB = null;
			this.Regist_Btn.MouMouseOn = null;
			this.Regist_Btn.MouMouseOnB = null;
			this.Regist_Btn.MouNormal = null;
			this.Regist_Btn.MouNormalB = null;
			this.Regist_Btn.Name = "Regist_Btn";
			this.Regist_Btn.Selected = false;
			this.Regist_Btn.SelectedImage = null;
			this.Regist_Btn.SetTip = "";
			this.Regist_Btn.ShowCaption = false;
			this.Regist_Btn.ShowIcon = false;
			this.Regist_Btn.Size = new System.Drawing.Size(45, 30);
			this.Regist_Btn.TabIndex = 22;
			this.Regist_Btn.TextMove = true;
			this.Regist_Btn.Click += new System.EventHandler(this.Regist_IB_Click);
			// 
			// MainClose_Btn
			// 
			this.MainClose_Btn.BackColor = System.Drawing.Color.Transparent;
			this.MainClose_Btn.ButtonBackground = null;
			this.MainClose_Btn.ButtonBackgroundB = null;
			this.MainClose_Btn.ButtonIcon = null;
			this.MainClose_Btn.Caption = "MainClose_Btn";
			this.MainClose_Btn.LabHint = false;
			this.MainClose_Btn.Location = new System.Drawing.Point(528, 7);
			this.MainClose_Btn.MouDisabled = null;
			this.MainClose_Btn.MouDisabledB = null;
			this.MainClose_Btn.MouMouseDown = null;
			this.MainClose_Btn.MouMouseDownB = null;
			this.MainClose_Btn.MouMouseOn = null;
			this.MainClose_Btn.MouMouseOnB = null;
			this.MainClose_Btn.MouNormal = null;
			this.MainClose_Btn.MouNormalB = null;
			this.MainClose_Btn.Name = "MainClose_Btn";
			this.MainClose_Btn.Selected = false;
			this.MainClose_Btn.SelectedImage = null;
			this.MainClose_Btn.SetTip = "";
			this.MainClose_Btn.ShowCaption = false;
			this.MainClose_Btn.ShowIcon = false;
			this.MainClose_Btn.Size = new System.Drawing.Size(42, 30);
			this.MainClose_Btn.TabIndex = 21;
			this.MainClose_Btn.TextMove = true;
			this.MainClose_Btn.Click += new System.EventHandler(this.MainClose_Btn_Click);
			// 
			// Mini_Btn
			// 
			this.Mini_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Mini_Btn.ButtonBackground = null;
			this.Mini_Btn.ButtonBackgroundB = null;
			this.Mini_Btn.ButtonIcon = null;
			this.Mini_Btn.Caption = "Mini_Btn";
			this.Mini_Btn.LabHint = false;
			this.Mini_Btn.Location = new System.Drawing.Point(470, 5);
			this.Mini_Btn.MouDisabled = null;
			this.Mini_Btn.MouDisabledB = null;
			this.Mini_Btn.MouMouseDown = null;
			this.Mini_Btn.MouMouseDownB = null;
			this.Mini_Btn.MouMouseOn = null;
			this.Mini_Btn.MouMouseOnB = null;
			this.Mini_Btn.MouNormal = null;
			this.Mini_Btn.MouNormalB = null;
			this.Mini_Btn.Name = "Mini_Btn";
			this.Mini_Btn.Selected = false;
			this.Mini_Btn.SelectedImage = null;
			this.Mini_Btn.SetTip = "";
			this.Mini_Btn.ShowCaption = false;
			this.Mini_Btn.ShowIcon = false;
			this.Mini_Btn.Size = new System.Drawing.Size(42, 30);
			this.Mini_Btn.TabIndex = 20;
			this.Mini_Btn.TextMove = true;
			this.Mini_Btn.Click += new System.EventHandler(this.Mini_Btn_Click);
			// 
			// SelectPages_Btn
			// 
			this.SelectPages_Btn.ButtonBackground = null;
			this.SelectPages_Btn.ButtonBackgroundB = null;
			this.SelectPages_Btn.ButtonIcon = null;
			this.SelectPages_Btn.Caption = "SelectPages_Btn";
			this.SelectPages_Btn.LabHint = false;
			this.SelectPages_Btn.Location = new System.Drawing.Point(314, 94);
			this.SelectPages_Btn.MouDisabled = null;
			this.SelectPages_Btn.MouDisabledB = null;
			this.SelectPages_Btn.MouMouseDown = null;
			this.SelectPages_Btn.MouMouseDownB = null;
			this.SelectPages_Btn.MouMouseOn = null;
			this.SelectPages_Btn.MouMouseOnB = null;
			this.SelectPages_Btn.MouNormal = null;
			this.SelectPages_Btn.MouNormalB = null;
			this.SelectPages_Btn.Name = "SelectPages_Btn";
			this.SelectPages_Btn.Selected = false;
			this.SelectPages_Btn.SelectedImage = null;
			this.SelectPages_Btn.SetTip = "";
			this.SelectPages_Btn.ShowCaption = false;
			this.SelectPages_Btn.ShowIcon = false;
			this.SelectPages_Btn.Size = new System.Drawing.Size(37, 30);
			this.SelectPages_Btn.TabIndex = 17;
			this.SelectPages_Btn.TextMove = true;
			this.SelectPages_Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectPages_Btn_MouseDown);
			// 
			// MainMenu_Btn
			// 
			this.MainMenu_Btn.BackColor = System.Drawing.Color.Transparent;
			this.MainMenu_Btn.ButtonBackground = null;
			this.MainMenu_Btn.ButtonBackgroundB = null;
			this.MainMenu_Btn.ButtonIcon = null;
			this.MainMenu_Btn.Caption = "MainMenu_Btn";
			this.MainMenu_Btn.LabHint = false;
			this.MainMenu_Btn.Location = new System.Drawing.Point(394, 7);
			this.MainMenu_Btn.MouDisabled = null;
			this.MainMenu_Btn.MouDisabledB = null;
			this.MainMenu_Btn.MouMouseDown = null;
			this.MainMenu_Btn.MouMouseDownB = null;
			this.MainMenu_Btn.MouMouseOn = null;
			this.MainMenu_Btn.MouMouseOnB = null;
			this.MainMenu_Btn.MouNormal = null;
			this.MainMenu_Btn.MouNormalB = null;
			this.MainMenu_Btn.Name = "MainMenu_Btn";
			this.MainMenu_Btn.Selected = false;
			this.MainMenu_Btn.SelectedImage = null;
			this.MainMenu_Btn.SetTip = "";
			this.MainMenu_Btn.ShowCaption = false;
			this.MainMenu_Btn.ShowIcon = false;
			this.MainMenu_Btn.Size = new System.Drawing.Size(45, 30);
			this.MainMenu_Btn.TabIndex = 19;
			this.MainMenu_Btn.TextMove = true;
			this.MainMenu_Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu_Btn_MouseDown);
			// 
			// dataGridViewC1
			// 
			this.dataGridViewC1.AllowUserToAddRows = false;
			this.dataGridViewC1.AllowUserToDeleteRows = false;
			this.dataGridViewC1.AllowUserToResizeColumns = false;
			this.dataGridViewC1.AllowUserToResizeRows = false;
			this.dataGridViewC1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewC1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewC1.BrushColor1 = System.Drawing.Color.Empty;
			this.dataGridViewC1.BrushColor2 = System.Drawing.Color.Empty;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewC1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewC1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CItem,
            this.Type,
            this.State,
            this.CFileName,
            this.XFileName,
            this.CSize,
            this.CTotalPages,
            this.CSelectPages,
            this.XFactSize});
			this.dataGridViewC1.ContextMenuStrip = this.rowContextMenuStrip;
			this.dataGridViewC1.DefaultRowColor = System.Drawing.Color.Empty;
			this.dataGridViewC1.DividinglineColor = System.Drawing.Color.Empty;
			this.dataGridViewC1.EnableHeadersVisualStyles = false;
			this.dataGridViewC1.GridColor = System.Drawing.Color.White;
			this.dataGridViewC1.HeaderForeColor = System.Drawing.Color.Empty;
			this.dataGridViewC1.LeftLineColor = System.Drawing.Color.Empty;
			this.dataGridViewC1.Location = new System.Drawing.Point(64, 169);
			this.dataGridViewC1.MultiSelect = false;
			this.dataGridViewC1.Name = "dataGridViewC1";
			this.dataGridViewC1.RightLineColor1 = System.Drawing.Color.Empty;
			this.dataGridViewC1.RightLineColor2 = System.Drawing.Color.Empty;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewC1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewC1.RowHeadersVisible = false;
			this.dataGridViewC1.RowHeadersWidth = 10;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Red;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			this.dataGridViewC1.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewC1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dataGridViewC1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Maroon;
			this.dataGridViewC1.RowTemplate.Height = 23;
			this.dataGridViewC1.SelectedRowColor = System.Drawing.Color.Empty;
			this.dataGridViewC1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewC1.Size = new System.Drawing.Size(516, 150);
			this.dataGridViewC1.TabIndex = 5;
			this.dataGridViewC1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewC1_CellBeginEdit);
			this.dataGridViewC1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewC1_CellMouseClick);
			this.dataGridViewC1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewC1_CellMouseMove);
			this.dataGridViewC1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewC1_CellValueChanged);
			this.dataGridViewC1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewC1_ColumnHeaderMouseClick);
			this.dataGridViewC1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewC1_DataBindingComplete);
			this.dataGridViewC1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewC1_EditingControlShowing);
			this.dataGridViewC1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewC1_Scroll);
			this.dataGridViewC1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewC1_MouseDown);
			this.dataGridViewC1.MouseLeave += new System.EventHandler(this.dataGridViewC1_MouseLeave);
			// 
			// CItem
			// 
			this.CItem.DataPropertyName = "Item";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.NullValue = false;
			this.CItem.DefaultCellStyle = dataGridViewCellStyle4;
			this.CItem.HeaderText = "Item";
			this.CItem.Name = "CItem";
			this.CItem.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.CItem.Visible = false;
			this.CItem.Width = 50;
			// 
			// Type
			// 
			this.Type.HeaderText = "";
			this.Type.Name = "Type";
			this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Type.Width = 30;
			// 
			// State
			// 
			this.State.DataPropertyName = "State";
			this.State.HeaderText = "State";
			this.State.Name = "State";
			this.State.Visible = false;
			// 
			// CFileName
			// 
			this.CFileName.DataPropertyName = "FileName";
			this.CFileName.HeaderText = "File Name";
			this.CFileName.Name = "CFileName";
			this.CFileName.ReadOnly = true;
			this.CFileName.Visible = false;
			this.CFileName.Width = 248;
			// 
			// XFileName
			// 
			this.XFileName.DataPropertyName = "XFileName";
			this.XFileName.HeaderText = "File Name";
			this.XFileName.Name = "XFileName";
			this.XFileName.ReadOnly = true;
			this.XFileName.Width = 248;
			// 
			// CSize
			// 
			this.CSize.DataPropertyName = "Size";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CSize.DefaultCellStyle = dataGridViewCellStyle5;
			this.CSize.HeaderText = "Size";
			this.CSize.Name = "CSize";
			this.CSize.ReadOnly = true;
			this.CSize.Width = 83;
			// 
			// CTotalPages
			// 
			this.CTotalPages.DataPropertyName = "TotalPages";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
			this.CTotalPages.DefaultCellStyle = dataGridViewCellStyle6;
			this.CTotalPages.HeaderText = "Total Pages";
			this.CTotalPages.Name = "CTotalPages";
			this.CTotalPages.ReadOnly = true;
			this.CTotalPages.Width = 123;
			// 
			// CSelectPages
			// 
			this.CSelectPages.DataPropertyName = "SelectedPages";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CSelectPages.DefaultCellStyle = dataGridViewCellStyle7;
			this.CSelectPages.HeaderText = "Selected Pages";
			this.CSelectPages.Name = "CSelectPages";
			this.CSelectPages.Width = 133;
			// 
			// XFactSize
			// 
			this.XFactSize.DataPropertyName = "FactSize";
			this.XFactSize.HeaderText = "FactSize";
			this.XFactSize.Name = "XFactSize";
			this.XFactSize.ReadOnly = true;
			this.XFactSize.Visible = false;
			// 
			// OutPath_Lab
			// 
			this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
			this.OutPath_Lab.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutPath_Lab.Location = new System.Drawing.Point(13, 349);
			this.OutPath_Lab.Name = "OutPath_Lab";
			this.OutPath_Lab.Size = new System.Drawing.Size(96, 17);
			this.OutPath_Lab.TabIndex = 3;
			this.OutPath_Lab.Text = "Output Folder:";
			// 
			// Title_Label
			// 
			this.Title_Label.BackColor = System.Drawing.Color.Transparent;
			this.Title_Label.Font = new System.Drawing.Font("Arial", 9F);
			this.Title_Label.Location = new System.Drawing.Point(88, 18);
			this.Title_Label.Name = "Title_Label";
			this.Title_Label.Size = new System.Drawing.Size(220, 17);
			this.Title_Label.TabIndex = 1;
			this.Title_Label.Text = "Evretix PDF to Flash Converter";
			this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
			// 
			// OutputPath_label
			// 
			this.OutputPath_label.BackColor = System.Drawing.Color.Transparent;
			this.OutputPath_label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutputPath_label.Location = new System.Drawing.Point(182, 329);
			this.OutputPath_label.Name = "OutputPath_label";
			this.OutputPath_label.Size = new System.Drawing.Size(96, 17);
			this.OutputPath_label.TabIndex = 30;
			this.OutputPath_label.Text = "Output Folder:";
			// 
			// OutputPath_Edt
			// 
			this.OutputPath_Edt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.OutputPath_Edt.Location = new System.Drawing.Point(125, 349);
			this.OutputPath_Edt.Name = "OutputPath_Edt";
			this.OutputPath_Edt.Size = new System.Drawing.Size(196, 14);
			this.OutputPath_Edt.TabIndex = 31;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 437);
			this.Controls.Add(this.OutputPath_Edt);
			this.Controls.Add(this.OutputPath_label);
			this.Controls.Add(this.Turn_Btn);
			this.Controls.Add(this.OpenOutPath_Btn);
			this.Controls.Add(this.OpenDir_Btn);
			this.Controls.Add(this.Customize_Btn);
			this.Controls.Add(this.AddFile_Btn);
			this.Controls.Add(this.About_Btn);
			this.Controls.Add(this.Purchase_Btn);
			this.Controls.Add(this.Regist_Btn);
			this.Controls.Add(this.MainClose_Btn);
			this.Controls.Add(this.Mini_Btn);
			this.Controls.Add(this.SelectPages_Btn);
			this.Controls.Add(this.MainMenu_Btn);
			this.Controls.Add(this.ShowSoft_PicBox);
			this.Controls.Add(this.dataGridViewC1);
			this.Controls.Add(this.OutPath_Lab);
			this.Controls.Add(this.Title_Label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PDF To Flash Converter";
			this.TransparencyKey = System.Drawing.Color.Fuchsia;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Controls.SetChildIndex(this.Title_Label, 0);
			this.Controls.SetChildIndex(this.pic_main, 0);
			this.Controls.SetChildIndex(this.OutPath_Lab, 0);
			this.Controls.SetChildIndex(this.dataGridViewC1, 0);
			this.Controls.SetChildIndex(this.ShowSoft_PicBox, 0);
			this.Controls.SetChildIndex(this.MainMenu_Btn, 0);
			this.Controls.SetChildIndex(this.SelectPages_Btn, 0);
			this.Controls.SetChildIndex(this.Mini_Btn, 0);
			this.Controls.SetChildIndex(this.MainClose_Btn, 0);
			this.Controls.SetChildIndex(this.Regist_Btn, 0);
			this.Controls.SetChildIndex(this.Purchase_Btn, 0);
			this.Controls.SetChildIndex(this.About_Btn, 0);
			this.Controls.SetChildIndex(this.AddFile_Btn, 0);
			this.Controls.SetChildIndex(this.Customize_Btn, 0);
			this.Controls.SetChildIndex(this.OpenDir_Btn, 0);
			this.Controls.SetChildIndex(this.OpenOutPath_Btn, 0);
			this.Controls.SetChildIndex(this.Turn_Btn, 0);
			this.Controls.SetChildIndex(this.OutputPath_label, 0);
			this.Controls.SetChildIndex(this.OutputPath_Edt, 0);
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
			this.mainContextMenuStrip.ResumeLayout(false);
			this.rowContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtList)).EndInit();
			this.cmsSelectedPages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region 按钮,菜单等控件的点击事件
        #region 界面上方按钮等控件点击操作
        /// <summary>
        /// A left press drops the main menu just below the button; the button's Location is
        /// relative to pic_main and is converted here through this form's PointToScreen.
        /// </summary>
        private void MainMenu_Btn_MouseDown(object sender, MouseEventArgs e)
        {
            //弹出菜单按钮;
            if (e.Button == MouseButtons.Left)
            {
                // Screen X stays aligned with the button's left edge, and Y adds the button height
                // so the menu opens beneath it.
                mainContextMenuStrip.Show(this.PointToScreen(MainMenu_Btn.Location).X,
                                              this.PointToScreen(MainMenu_Btn.Location).Y + MainMenu_Btn.Height);
            }
        }

        //退出程序
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isClickBox = true;	// as the close button: Environment.Exit in FormClosing hangs under Mono
            // MsgBox.Show returns true for Yes; on No the method ends and isClickBox stays true.
            if (MsgBox.Show("Information", "\n\r\n\rAre you sure to quit the program?", MsgBtn.YesNo, MsgPicBox.Question))
            {
                try
                {
                    // The product temp folder is removed before exit; any exception from the check
                    // or the delete is swallowed so Application.Exit still runs.
                    if (Directory.Exists(Path.GetTempPath() + @"\" + ReleaseInfo.CompanyName + @"\" + ReleaseInfo.ProductName))
                    {
                        ParamLists.DeleteFolder(Path.GetTempPath() + @"\" + ReleaseInfo.CompanyName + @"\" + ReleaseInfo.ProductName);
                    }
                }
                catch { }
                // Closes the forms; FormClosing sees isClickBox true and does not call
                // Environment.Exit.
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows About modally; the About button and the About menu item share this handler.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// Shared by the Register button and menu item; the dialog gets a back-reference to this
        /// form and is owned by it.
        /// </summary>
        private void Regist_IB_Click(object sender, EventArgs e)
        {
            Regist regist = new Regist();
            regist.objMainForm = this;
            regist.ShowDialog(this);
        }

        /// <summary>
        /// Opens ReleaseInfo.ProductHelp with the browser executable named here; the help, support,
        /// homepage and purchase items differ only in the address argument.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductHelp);
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.SupportURL);
        }

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductPage);
        }

        /// <summary>
        /// Runs UpdateProduct on a thread-pool thread through the delegate's BeginInvoke so the
        /// window stays responsive; no callback or state object is passed.
        /// </summary>
        private void updateProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //检查更新
            ReadDelegate rd = new ReadDelegate(UpdateProduct);
            rd.BeginInvoke(null, null);
        }

        /// <summary>
        /// 检查更新：已下载的更新文件校验一致时提示安装，否则调用更新程序
        /// </summary>
        private void UpdateProduct()
        {
            // Unlike CheckUpdateOnLoad, this path tells the user when no update is needed and
            // leaves a downloaded file with a mismatched MD5 where it is.
            if (SysUp.NeedUpdate())
            {
                // A previously downloaded installer in SysUp.tempUpdatePath is reused only when
                // its MD5 equals SysUp.UpdateMD5.
                if (File.Exists(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile))
                {
                    string md5 = ParamLists.GetMD5(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile);
                    if (md5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest.\r\n Update now?", MsgBtn.YesNoCancel, MsgPicBox.Question))
                        {
                            System.Diagnostics.Process.Start(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile);
                        }
                        // Returns whatever the answer, so with a verified downloaded file the
                        // external updater is never started.
                        return;
                    }
                }

                // CallUpdateExe runs at most once, because the loop breaks at the first process
                // whose name equals the current process name.
                foreach (System.Diagnostics.Process prc in System.Diagnostics.Process.GetProcesses())
                {
                    if (prc.ProcessName == System.Diagnostics.Process.GetCurrentProcess().ProcessName)
                    {
                        CallUpdateExe();
                        break;
                    }
                }
            }
            else
            {
                MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is already\r\nthe latest.", MsgBtn.Confirm, MsgPicBox.Information);
            }
        }

        private void Purchase_IB_Click(object sender, EventArgs e)
        {
            // Passes true to BuyInfo.getBuyNowUrl and opens the returned address with the browser
            // executable named here.
            System.Diagnostics.Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }    
        #endregion

        #region 最小化、最大化、关闭窗口操作
        /// <summary>
        /// 最小化主程序
        /// </summary>
        private void Mini_Btn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 退出主程序
        /// </summary>
        private void MainClose_Btn_Click(object sender, EventArgs e)
        {
            // Set before the prompt for the same reason as in the Exit menu handler: FormClosing
            // must not call Environment.Exit on this path.
            isClickBox = true;
            if (MsgBox.Show("Information", "\n\r\n\rAre you sure to quit the program?", MsgBtn.YesNo, MsgPicBox.Question))
            {
                // Checks the company folder directly under the temp path first, then deletes the
                // product subfolder; unlike the Exit menu path, an exception here is not caught.
                if (Directory.Exists(Path.GetTempPath() + ReleaseInfo.CompanyName))
                {
                    if (Directory.Exists(Path.GetTempPath() + ReleaseInfo.CompanyName +@"\" + ReleaseInfo.ProductName))
                    {
                        ParamLists.DeleteFolder(Path.GetTempPath() + ReleaseInfo.CompanyName +@"\" + ReleaseInfo.ProductName);
                    }
                }
                Application.Exit();
            }
        }
        #endregion

        /// <summary>
        /// 个性化设置
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Customize_Btn_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected grid row, since the preview file below is taken
            // from CurrentRow.
            if (dataGridViewC1.SelectedRows.Count == 0)
            {
                return;
            }

            int count = 0;
            // Replaces the shared list with the checked rows only, e.g. rows checked, unchecked,
            // checked leave rows 0 and 2 in the list and count at 2.
            ParamLists.listPDFInfo = new List<ParamLists.PDFInfo>();
            for (int j = 0; j < dataGridViewC1.Rows.Count; j++)
            {
                if (Convert.ToBoolean(dataGridViewC1.Rows[j].Cells["CItem"].Value))
                {
                    count = count + 1;
                    ParamLists.PDFInfo pdfInfo = new ParamLists.PDFInfo();
                    pdfInfo.filePath = dataGridViewC1.Rows[j].Cells["CFileName"].Value.ToString();
                    pdfInfo.selectPages = dataGridViewC1.Rows[j].Cells["CSelectPages"].Value.ToString();
                    ParamLists.listPDFInfo.Add(pdfInfo);
                }
            }
            // The warning does not return; execution goes on to open the customize form, and
            // PDFCount is updated only when count is positive.
            if (count == 0)
            {
                MsgBox.Show("Information", "\r\n\r\nPlease select PDF file.", MsgBtn.Confirm, MsgPicBox.Warning);
            }
            else
            {
                ParamLists.PDFCount = count;
            }
            //当前设置的页面设置值置于默认
            PdfView.setProcessStopFlags(0);

            // The new form gets a reference back to this form, and its preview entry is the list
            // item whose path equals the current row's path.
            FrmCustomize frmcustomize = new FrmCustomize();
            frmcustomize.objMain = this;
            // Paths in the list are unique because AddFile_Btn_Click rejects duplicates, so at
            // most one match is assigned; if the current row is unchecked nothing matches and
            // CurrentPreviewPDF is not set here.
            var matches = from o in ParamLists.listPDFInfo where o.filePath.Equals(dataGridViewC1.CurrentRow.Cells["CFileName"].Value.ToString()) select o;
            foreach (ParamLists.PDFInfo parampdfinfo in matches)
            {
                frmcustomize.CurrentPreviewPDF = parampdfinfo;
            }

            // The main form is hidden and the customize form is shown modelessly, so this handler
            // returns straight away.
            this.Hide();
            frmcustomize.Show();
        }

        /// <summary>
        /// Starts conversion: collects the checked rows, builds per-file group settings either from
        /// a file marked as default or from DefaultProperty, may show the registration dialog, then
        /// runs FrmConvert modally.
        /// </summary>
        private void Turn_Btn_Click(object sender, EventArgs e)
        {
            int count = 0;
            // Clears the stop flag through PdfView before any settings are built, as
            // Customize_Btn_Click also does.
            PdfView.setProcessStopFlags(0);
            ParamLists.listPDFInfo = new List<ParamLists.PDFInfo>();
            for (int j = 0; j < dataGridViewC1.Rows.Count; j++)
            {
                if (Convert.ToBoolean(dataGridViewC1.Rows[j].Cells["CItem"].Value))
                {
                    count = count + 1;
                    ParamLists.PDFInfo pdfInfo = new ParamLists.PDFInfo();
                    pdfInfo.filePath = dataGridViewC1.Rows[j].Cells["CFileName"].Value.ToString();
                    pdfInfo.selectPages = dataGridViewC1.Rows[j].Cells["CSelectPages"].Value.ToString();
                    ParamLists.listPDFInfo.Add(pdfInfo);
                }
            }
            // Unlike the customize path, conversion stops here when no row is checked.
            if (count == 0)
            {
                MsgBox.Show("Information", "\r\n\r\nChoose PDF file!", MsgBtn.Confirm, MsgPicBox.Warning);
                return;
            }
            ParamLists.PDFCount = count;
            bool isExist = false;
            // dicPDFGroupDefault is recreated on each run, so defaults from an earlier run never
            // carry over.
            ParamLists.dicPDFGroupDefault = new Dictionary<string, PdfView.FPMUIGroupOption>();
            ParamLists.PDFGroup pdfGroup = new ParamLists.PDFGroup();
            string strOutDirPath = "";
            PdfView.FPMUIGroupOption groupOption = new PdfView.FPMUIGroupOption();
            // Finds the first selected file whose saved setting has isDefault set; its group, its
            // group option and the folder of its last output become the template applied to every
            // selected file below.
            for (int i = 0; i < ParamLists.listPDFInfo.Count; i++)
            {
                if (ParamLists.dicPDFSetting.Keys.Contains(ParamLists.listPDFInfo[i].filePath) && ParamLists.dicPDFSetting[ParamLists.listPDFInfo[i].filePath].isDefault)
                {
                    pdfGroup = ParamLists.dicPDFGroup[ParamLists.listPDFInfo[i].filePath];
                    groupOption = pdfGroup.GroupOption;
                    // Directory of the template's previous output; its contents are copied into
                    // each new output folder.
                    strOutDirPath = Path.GetDirectoryName(pdfGroup.OutFilePath);
                    isExist = true;
                    break;
                }
            }

            if (isExist)
            {
                for (int j = 0; j < ParamLists.listPDFInfo.Count; j++)
                {
                    // Removes the file's earlier group entry so the Add at the end of this loop
                    // does not throw on a duplicate key.
                    if (ParamLists.dicPDFGroup.Keys.Contains(ParamLists.listPDFInfo[j].filePath))
                    {
                        ParamLists.dicPDFGroup.Remove(ParamLists.listPDFInfo[j].filePath);
                    }
                    // The SWF name is the PDF name without extension and without spaces, e.g. My
                    // Report.pdf gives MyReport.swf; it is used in the HTML page and in both
                    // output paths.
                    string outputname = Path.GetFileNameWithoutExtension(ParamLists.listPDFInfo[j].filePath).Replace(" ", "") + @".swf";
                    // isPageFilp picks the page-flip or slide viewer layout. Both branches copy
                    // the template folder, write an HTML page embedding the SWF on the layout's
                    // background colour and set the output paths; they differ only in root folder
                    // and in which native option struct supplies the colour.
                    if (pdfGroup.isPageFilp)
                    {
                        // The folder name is the PDF name with spaces kept, an underscore and the
                        // current time to the second, placed under PageFlipViewPath.
                        string dirName = ParamLists.PageFlipViewPath + @"\" + Path.GetFileNameWithoutExtension(ParamLists.listPDFInfo[j].filePath) + "_" + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                        //拷贝文件夹
                        ParamLists.CopyDirectory(new DirectoryInfo(strOutDirPath), new DirectoryInfo(dirName));
                        //获取包装参数
                        PdfView.FPMUIPageFlipOption pageFlipBoxOption = (PdfView.FPMUIPageFlipOption)Marshal.PtrToStructure(
                            pdfGroup.GroupOption.pageFlipOption, typeof(PdfView.FPMUIPageFlipOption));
                        // Reads the page-flip options from native memory and turns their R, G and
                        // B fields into an HTML colour, e.g. 51, 102, 153 becomes #336699.
                        string background = ColorTranslator.ToHtml(Color.FromArgb(pageFlipBoxOption.interBackgroundR, pageFlipBoxOption.interBackgroundG, pageFlipBoxOption.interBackgroundB));
                        // The page loads swfobject.js from its own folder and embeds the SWF at
                        // full window size with 9.0.0 as the minimum version passed to
                        // swfobject.embedSWF; only outputname and the background colour vary.
                        string HtmlStackStr = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"zh_cn\" lang=\"zh_cn\">"
                                            + "\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
                                            + "\r\n<title>main</title>\r\n<script src=\"swfobject.js\" language=\"javascript\"></script>"
                                            + "\r\n</head>\r\n<body bgcolor=\"" + background + "\" style=\"margin:0; padding:0;\">\r\n<div class=\"extplayer\">  "
                                            + "\r\n\t<div align=\"center\" id=\"flashcontent\"></div>\r\n</div>\r\n\r\n"
                                            + "<script type=\"text/javascript\">\r\nswfobject.embedSWF(\""
                                            + outputname + "\", \"flashcontent\", \"100%\", \"100%\", \"9.0.0\", null\r\n\t, null\r\n\t, {wmode:\"window\",quality:\"high\", allowFullScreen:\"true\", allowScriptAccess:\"sameDomain\"}\r\n\t, {id:\"player\"});\r\n</script>\r\n\r\n</body></html>";
                        // The HTML file gets the same space-free base name as the SWF, inside the
                        // new folder.
                        FileInfo file = new FileInfo(dirName + "\\" + Path.GetFileNameWithoutExtension(ParamLists.listPDFInfo[j].filePath).Replace(" ", "") + @".html");
                        using (FileStream fs = file.Create())
                        {
                            // Closing the writer inside the using block also closes fs, which the
                            // using then disposes again.
                            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("utf-8"));
                            sw.WriteLine(HtmlStackStr);
                            sw.Close();
                            sw.Dispose();
                        }
                        // groupOption.outputFilename points into the viewer root, while
                        // pdfGroup.OutFilePath points into the new timestamped folder.
                        groupOption.outputFilename = ParamLists.PageFlipViewPath + @"\" + outputname;
                        pdfGroup.OutFilePath = dirName + "\\" + outputname;
                    }
                    else
                    {
                        string dirName = ParamLists.SlideViewerPath + @"\" + Path.GetFileNameWithoutExtension(ParamLists.listPDFInfo[j].filePath)
                                         + "_" + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                        ParamLists.CopyDirectory(new DirectoryInfo(strOutDirPath), new DirectoryInfo(dirName));
                        // The slide layout reads its background colour from the slideOption struct
                        // instead.
                        PdfView.FPMUIViewerOption viewoption = (PdfView.FPMUIViewerOption)Marshal.PtrToStructure(
                            pdfGroup.GroupOption.slideOption, typeof(PdfView.FPMUIViewerOption));
                        string background = ColorTranslator.ToHtml(Color.FromArgb(viewoption.backgroundR, viewoption.backgroundG, viewoption.backgroundB));
                        string htmlStackStr = "<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"zh_cn\" lang=\"zh_cn\">"
                                            + "\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
                                            + "\r\n<title>main</title>\r\n<script src=\"swfobject.js\" language=\"javascript\"></script>"
                                            + "\r\n</head>\r\n<body bgcolor=\""
                                            + background + "\" style=\"margin:0; padding:0;\">\r\n<div class=\"extplayer\">  "
                                            + "\r\n\t<div align=\"center\" id=\"flashcontent\"></div>\r\n</div>\r\n\r\n"
                                            + "<script type=\"text/javascript\">\r\nswfobject.embedSWF(\""
                                            + outputname+ "\", \"flashcontent\", \"100%\", \"100%\", \"9.0.0\", null\r\n\t, null\r\n\t, {wmode:\"window\",quality:\"high\", allowFullScreen:\"true\", allowScriptAccess:\"sameDomain\"}\r\n\t, {id:\"player\"});\r\n</script>\r\n\r\n</body></html>";
                        FileInfo file = new FileInfo(dirName + "\\" + Path.GetFileNameWithoutExtension(ParamLists.listPDFInfo[j].filePath).Replace(" ", "") + @".html");
                        using (FileStream fs = file.Create())
                        {
                            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("utf-8"));
                            sw.WriteLine(htmlStackStr);
                            sw.Close();
                            sw.Dispose();
                        }

                        pdfGroup.OutFilePath = dirName + "\\" + outputname;
                        groupOption.outputFilename = ParamLists.SlideViewerPath + @"\" + outputname;
                    }
                    // Builds a native PDF option: a zeroed struct is copied into unmanaged memory,
                    // PdfView.createPDFOption returns a pointer to a filled struct, which is read
                    // back, edited and written back to that same pointer.
                    PdfView.FPMUIPDFOption pdf_option = new PdfView.FPMUIPDFOption();
                    IntPtr PDF_OptionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PdfView.FPMUIPDFOption)));
                    Marshal.StructureToPtr(pdf_option, PDF_OptionPtr, true);
                    // Array sized by MAX_SLIDER; only slot 0 is set below, and the rest stay
                    // IntPtr.Zero.
                    IntPtr[] paArray = new IntPtr[PdfView.NativeConstants.MAX_SLIDER];
                    IntPtr pdfOptions = PdfView.createPDFOption(ParamLists.getPtrGroupOption, ref PDF_OptionPtr);
                    pdf_option = (PdfView.FPMUIPDFOption)Marshal.PtrToStructure(pdfOptions, typeof(PdfView.FPMUIPDFOption));
                    pdf_option.pdfFilename = ParamLists.listPDFInfo[j].filePath;
                    // Output and thumbnail dimensions are the same for every file, and the file
                    // size field is set to zero.
                    pdf_option.width = 800;
                    pdf_option.height = 600;
                    pdf_option.thumbnailWidth = 2133;
                    pdf_option.thumbnailHeight = 1642;
                    pdf_option.pdfFileSize = 0;
                    // An owner password is attached only when dicPDFPWD has an entry for this
                    // path; dictionary keys are unique, so SingleOrDefault yields the path or
                    // null.
                    var result = ParamLists.dicPDFPWD.Keys;
                    string value = result.SingleOrDefault(k => k == ParamLists.listPDFInfo[j].filePath);
                    if (value != null)
                    {
                        pdf_option.ownerPassword = ParamLists.dicPDFPWD[ParamLists.listPDFInfo[j].filePath];
                    }
                    // Range text taken from column 7, e.g. All or 1-3,5.
                    pdf_option.pagesRange = ParamLists.listPDFInfo[j].selectPages;
                    PdfView.FPMUIGroupOption mygroupOption = new PdfView.FPMUIGroupOption();
                    IntPtr groupOptionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PdfView.FPMUIGroupOption)));
                    Marshal.StructureToPtr(mygroupOption, groupOptionPtr, true);
                    // Each file gets its own freshly created native group option, linked from its
                    // PDF option before that struct is written back.
                    IntPtr groupOptions = PdfView.createGroupOption(ref groupOptionPtr);
                    pdf_option.groupOption = groupOptions;
                    Marshal.StructureToPtr(pdf_option, pdfOptions, true);

                    paArray[0] = pdfOptions;
                    groupOption.pdfOptions = paArray;
                    pdfGroup.GroupOption = groupOption;
                    // Stored under the PDF path; the Remove earlier in the loop guarantees the key
                    // is free.
                    ParamLists.dicPDFGroup.Add(ParamLists.listPDFInfo[j].filePath, pdfGroup);
                }
            }
            else
            {
                // Without a default template, each selected file that has no custom group gets one
                // from DefaultProperty; files that already have a custom group keep it.
                for (int ai = 0; ai < ParamLists.listPDFInfo.Count; ai++)
                {
                    if (!ParamLists.dicPDFGroup.Keys.Contains((ParamLists.listPDFInfo[ai].filePath)))
                    {
                        ParamLists.dicPDFGroupDefault.Add(ParamLists.listPDFInfo[ai].filePath, DefaultProperty.getDefaultGroup(ParamLists.listPDFInfo[ai]));
                    }
                }
            }

            // When IsRegist is 1, the registration dialog is shown modally with isLoad set before
            // conversion; its outcome is not checked here.
            if (ParamLists.IsRegist == 1)
            {
                Regist reg = new Regist();
                reg.isLoad = true;
                reg.objMainForm = this;
                reg.ShowDialog();
            }

            // FrmConvert is shown modally once all shared ParamLists entries for this run are
            // prepared.
            FrmConvert frm = new FrmConvert();
            frm.ShowDialog();

        }

        /// <summary>
        /// Adds PDF files chosen in a multi-select dialog, rejecting bad names, duplicates and
        /// files PdfView cannot open, asking for a password where needed, then reports every reject
        /// in one message.
        /// </summary>
        private void AddFile_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            if (string.IsNullOrEmpty(SelectFilePath))
            {
                myOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                myOpenFileDialog.InitialDirectory = SelectFilePath;
            }

            List<string> lstFileBadName = new List<string>();
            List<string> lstFileName = new List<string>();
            List<string> lstFileIOName = new List<string>();
            List<string> lstFileExist = new List<string>();

            myOpenFileDialog.ValidateNames = true;
            myOpenFileDialog.AddExtension = true;
            myOpenFileDialog.Multiselect = true;
            myOpenFileDialog.CheckFileExists = true;
            myOpenFileDialog.Filter = "PDF Files(*.pdf)|*.pdf";
            if (myOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Remembers the first chosen file's folder by cutting at its last directory
                // separator, e.g. a path ending in \Docs\a.pdf leaves one ending in \Docs.
                SelectFilePath = myOpenFileDialog.FileNames[0].Remove(myOpenFileDialog.FileNames[0].LastIndexOf(Path.DirectorySeparatorChar));
                for (int i = 0; i < myOpenFileDialog.FileNames.Length; ++i)
                {
                    int tmp = myOpenFileDialog.FileNames[i].IndexOf("'");
                    int tmp2 = myOpenFileDialog.FileNames[i].IndexOf("/");
                    int tmp3 = myOpenFileDialog.FileNames[i].IndexOf("?");
                    int tmp4 = myOpenFileDialog.FileNames[i].IndexOf("*");
                    // A single quote would break the quoted FileName filter in the Select below;
                    // such names, and names containing /, ? or *, go to the bad-name list and are
                    // skipped.
                    if (tmp > 0 || tmp2 > 0 || tmp3 > 0 || tmp4 > 0)
                    {
                        lstFileBadName.Add(Path.GetFileName(myOpenFileDialog.FileNames[i]));
                        continue;
                    }
                    // Duplicate check by exact full path against the table; a match is listed and
                    // skipped, which keeps FileName unique.
                    DataRow[] drIsExist = dsData.Tables["dtList"].Select(("FileName='" + myOpenFileDialog.FileNames[i] + "'"));
                    if (drIsExist.Length > 0)
                    {
                        //文件已添加
                        lstFileExist.Add(Path.GetFileName(myOpenFileDialog.FileNames[i]));
                        continue;
                    }

                    // Unmanaged ANSI copy of the path for the native calls; freed at the end of
                    // the iteration, after getPdfPage has also used it.
                    IntPtr pathPtr = Marshal.StringToHGlobalAnsi(myOpenFileDialog.FileNames[i]);
                    int nFlags = PdfView.checkPdf(pathPtr);
                    bool needAddfile = false;
                    bool isNeedPWD = false;
                    // errOpenFile and errFile go to the cannot-open list, errFileIO to the I/O
                    // list, errEncrypted adds the file after a password prompt and errNone adds it
                    // directly; any other value adds nothing and reports nothing.
                    switch (nFlags)
                    {
                        case PdfView.NativeConstants.errOpenFile:
                            lstFileName.Add(Path.GetFileName(myOpenFileDialog.FileNames[i]));
                            needAddfile = false;
                            isNeedPWD = false;
                            break;
                        case PdfView.NativeConstants.errFileIO:
                            //文件IO 错误
                            lstFileIOName.Add(Path.GetFileName(myOpenFileDialog.FileNames[i]));
                            needAddfile = false;
                            isNeedPWD = false;
                            break;
                        case PdfView.NativeConstants.errEncrypted: needAddfile = true; isNeedPWD = true;            // 1 Clear文档需输入密码 244;
                            break;
                        case PdfView.NativeConstants.errNone: needAddfile = true; isNeedPWD = false;           // 次文件是一份 加密的文档 其中仅付OwnerPassword授权(无需密码) 246
                            break;
                        case PdfView.NativeConstants.errFile:
                            lstFileName.Add(Path.GetFileName(myOpenFileDialog.FileNames[i]));
                            needAddfile = false;
                            isNeedPWD = false;
                            break;           // DLL内部部分 file.IsClear参数分析出现异常 242
                        default:
                            break;
                    }

                    if (needAddfile)
                    {
                        if (isNeedPWD)
                        {
                            // The password dialog is modal; the row is added only if
                            // ParamLists.isCheckPdfPwd is true once it closes, and the flag is
                            // then cleared so the next file starts false.
                            PassWorldFrm passFrm = new PassWorldFrm(Path.GetFileNameWithoutExtension(myOpenFileDialog.FileNames[i]));
                            passFrm.FileName = myOpenFileDialog.FileNames[i];
                            passFrm.ShowDialog();
                            if (ParamLists.isCheckPdfPwd)
                            {
                                FileInfo TheFileInfo = new FileInfo(myOpenFileDialog.FileNames[i]);
                                DataRow newRow = dsData.Tables["dtList"].NewRow();
                                newRow.BeginEdit();
                                newRow["Item"] = true;
                                // State UnLock selects the unlocked icon, and the page count comes
                                // from ParamLists.EncryPDFPagesCount instead of getPdfPage.
                                newRow["State"] = "UnLock";
                                newRow["FileName"] = myOpenFileDialog.FileNames[i];
                                newRow["XFileName"] = Path.GetFileNameWithoutExtension(myOpenFileDialog.FileNames[i]);
                                newRow["FactSize"] = TheFileInfo.Length;
                                newRow["Size"] = ParamLists.GetSize(TheFileInfo.Length);
                                newRow["TotalPages"] = ParamLists.EncryPDFPagesCount;
                                newRow["SelectedPages"] = "All";
                                newRow.EndEdit();
                                dsData.Tables["dtList"].Rows.Add(newRow);
                                // AcceptChanges after each add marks the new row unchanged, so the
                                // table carries no pending changes.
                                dsData.AcceptChanges();
                                ParamLists.isCheckPdfPwd = false;
                            }
                        }
                        else
                        {
                            FileInfo TheFileInfo = new FileInfo(myOpenFileDialog.FileNames[i]);
                            DataRow newRow = dsData.Tables["dtList"].NewRow();
                            newRow.BeginEdit();
                            newRow["Item"] = true;
                            newRow["State"] = "Normal";
                            newRow["FileName"] = myOpenFileDialog.FileNames[i];
                            newRow["XFileName"] = Path.GetFileNameWithoutExtension(myOpenFileDialog.FileNames[i]);
                            newRow["Size"] = ParamLists.GetSize(TheFileInfo.Length);
                            // The page count of an unencrypted file comes from the native
                            // getPdfPage call with null extra arguments.
                            newRow["TotalPages"] = PdfView.getPdfPage(pathPtr, IntPtr.Zero, IntPtr.Zero);
                            newRow["SelectedPages"] = "All";
                            newRow["FactSize"] = TheFileInfo.Length;
                            newRow.EndEdit();
                            dsData.Tables["dtList"].Rows.Add(newRow);
                            dsData.AcceptChanges();
                        }
                    }
                    Marshal.FreeHGlobal(pathPtr);
                }
            }

            // Each later list passes the message built so far plus its own header as the prefix,
            // so the final text holds the sections in order: bad names, duplicates, cannot open,
            // I/O errors.
            string errorMessage = "";
            if (lstFileBadName.Count > 0)
            {
                errorMessage = GetMessageByError(lstFileBadName, "Filename invalid, no:'\\*?. \r");
            }

            if (lstFileExist.Count > 0)
            {
                string strTitleExist = errorMessage != "" ? errorMessage + "\rSame pdf file was added.\r" : "Same pdf file was added.\r";
                errorMessage = GetMessageByError(lstFileExist, strTitleExist);
            }
            if (lstFileName.Count > 0)
            {
                string strTitle = errorMessage != "" ? errorMessage + "\rCouldn't open the PDF file: \r" : "Couldn't open the PDF file: \r";
                errorMessage = GetMessageByError(lstFileName, strTitle);
            }
            if (lstFileIOName.Count > 0)
            {
                string StrTitleIO = errorMessage != "" ? errorMessage + "\rFile I/O error:\r" : "File I/O error:\r";
                errorMessage = GetMessageByError(lstFileIOName, StrTitleIO);
            }
            if (errorMessage != "")
                MsgBox.Show("Information", errorMessage, MsgBtn.Confirm, MsgPicBox.Warning);

            // Reapplies the row icons so newly added rows show theirs.
            RefeshDataGridView();
            if (dsData.Tables["dtList"].Rows.Count != 0)
            {
                // Places the page-selection button at the right edge of the first data row (y 23,
                // one row height), e.g. with grid width 516 it sits at x 484, or at x 479 once
                // there are 15 or more rows.
                int buttonX = 0;
                if (dataGridViewC1.Rows.Count >= 15)
                {
                    buttonX = dataGridViewC1.Width - 17 - 32 + 12;
                }
                else
                {
                    buttonX = dataGridViewC1.Width - 32;
                }
                SelectPages_Btn.Location = new Point(buttonX, 23);
                // Reparenting makes the location relative to the grid.
                SelectPages_Btn.Parent = dataGridViewC1;
                SelectPages_Btn.Visible = true;
                Turn_Btn.Enabled = true;
                // Cells[0] is the CItem checkbox; Customize is enabled only when the current row
                // is checked.
                if (dataGridViewC1.CurrentRow != null && dataGridViewC1.Rows[dataGridViewC1.CurrentRow.Index].Cells[0].Value.ToString() == "True")
                {
                    Customize_Btn.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored.
        /// </summary>
        private void dataGridViewC1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                #region 更改按钮查看FFP解密后的页数
                // Column 1 is the Type icon; a click on it in a Lock row opens the password dialog
                // and, if ParamLists.isCheckPdfPwd is true afterwards, turns the row to UnLock
                // with EncryPDFPagesCount as its page count.
                if (e.ColumnIndex == 1 && dataGridViewC1.Rows[e.RowIndex].Cells["State"].Value.ToString().Equals("Lock"))
                {
                    //输入PDF密码
                    PassWorldFrm passFrm = new PassWorldFrm(dataGridViewC1.Rows[e.RowIndex].Cells["XFileName"].Value.ToString());
                    passFrm.FileName = dataGridViewC1.Rows[e.RowIndex].Cells["CFileName"].Value.ToString();
                    passFrm.ShowDialog();
                    if (ParamLists.isCheckPdfPwd)
                    {
                        DataRow[] drIsExist = dsData.Tables["dtList"].Select("FileName='" + dataGridViewC1.Rows[e.RowIndex].Cells["CFileName"].Value.ToString() + "'");
                        if (drIsExist.Length > 0)
                        {
                            drIsExist[0].BeginEdit();
                            drIsExist[0]["State"] = "UnLock";
                            drIsExist[0]["TotalPages"] = ParamLists.EncryPDFPagesCount;
                            drIsExist[0].EndEdit();
                        }
                    }
                }
                #endregion

                CurrentRowIndex = e.RowIndex;
                SelectPages_Btn.Visible = true;
                // Clicks outside the checkbox column 0 and the range column 7 commit any pending
                // edit; those two columns are left in edit mode.
                if (e.ColumnIndex != 7 && e.ColumnIndex != 0)
                {
                    dataGridViewC1.EndEdit();
                }
            }


        }

        /// <summary>
        /// Hover feedback: column 1 shows a hand and a tooltip on locked rows, and column 7 shows a
        /// hand over its rightmost 20 pixels.
        /// </summary>
        private void dataGridViewC1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            //更改手形图
            if (e.ColumnIndex == 1 && dataGridViewC1.Rows.Count != 0)
            {
                if (dataGridViewC1.Rows[e.RowIndex].Cells["State"].Value.ToString().Equals("Lock"))
                {
                    this.dataGridViewC1.Cursor = Cursors.Hand;
                    dataGridViewC1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "Click the input PDF file Password";
                }
                else
                {
                    this.dataGridViewC1.Cursor = Cursors.Default;
                }
                return;
            }

            if (e.ColumnIndex == 7)
            {
                Rectangle rect;
                Rectangle displayRect = dataGridViewC1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // e.Location is relative to the cell, so the rectangle starts 20 pixels left of
                // the cell's right edge, e.g. a 133-pixel cell shows the hand from X 113 on.
                rect = new Rectangle(displayRect.Width - 20, 0, dataGridViewC1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Width, dataGridViewC1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Height);
                if (rect.Contains(e.Location))
                {
                    this.dataGridViewC1.Cursor = Cursors.Hand;
                }
            }
            else
            {
                this.dataGridViewC1.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the All / Pages menu 85 pixels left of and 83 pixels lower than the button's
        /// converted position, then reads the row index from the button's Tag.
        /// </summary>
        private void SelectPages_Btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                cmsSelectedPages.Show(this.PointToScreen(SelectPages_Btn.Location).X - 85,
                                              this.PointToScreen(SelectPages_Btn.Location).Y + SelectPages_Btn.Height + 83);
                CurrentRowIndex = Convert.ToInt32(SelectPages_Btn.Tag);
            }
        }

        /// <summary>
        /// Writing All to column 7 raises CellValueChanged, which keeps All because
        /// CheckPagesString returns it unchanged.
        /// </summary>
        private void tsmiAll_Click(object sender, EventArgs e)
        {
            var radiorow = dataGridViewC1.CurrentRow;
            radiorow.Cells[7].Value = "All";
            SelectPages_Btn.Visible = false;
        }

        /// <summary>
        /// Seeds the cell with 1 and opens it for editing; the seed passes through CellValueChanged
        /// first, so a one-page file already shows All.
        /// </summary>
        private void tsmiOther_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgr = dataGridViewC1.CurrentRow;
            dgr.Cells[7].Value = "1";
            dgr.Cells[7].Selected = true;
            this.dataGridViewC1.CurrentCell = dgr.Cells[7];
            this.dataGridViewC1.BeginEdit(false);
            SelectPages_Btn.Visible = false;
        }

        /// <summary>
        /// Re-entry guard, since writing the normalized text back raises CellValueChanged again.
        /// </summary>
        bool isEditValue = false;
        /// <summary>
        /// Normalizes range text typed into column 7 against the row's CTotalPages and writes it
        /// back, falling back to CurrentSelectPagesBefore when nothing valid remains; exceptions
        /// are swallowed and leave the cell as typed.
        /// </summary>
        private void dataGridViewC1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isEditValue) return;
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                if (e.ColumnIndex == 7)
                {
                    string strCurrentPages = dataGridViewC1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    int maxPages = Convert.ToInt32(dataGridViewC1.Rows[e.RowIndex].Cells["CTotalPages"].Value.ToString());
                    string checkN = CheckPagesString(strCurrentPages, maxPages);
                    // A null result (blank input) and an empty result (no valid token) both
                    // restore the text saved in CellBeginEdit.
                    if (string.IsNullOrEmpty(checkN)) checkN = CurrentSelectPagesBefore;
                    isEditValue = true;
                    dataGridViewC1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = checkN;
                    isEditValue = false;
                }
            }
            catch { }

        }

        /// <summary>
        /// 限制输入数字,用逗号,破折号-分开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, lowercase a and l (for typing all), comma, dash and backspace
            // (character 8); every other key is dropped.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == 'a' || e.KeyChar == 'l' || e.KeyChar == ',' || e.KeyChar == '-' || e.KeyChar == 8)
                e.Handled = false;//允许输入
            else
                e.Handled = true;//不允许输入
        }

        /// <summary>
        /// Set after the first hookup, so the KeyPress filter is not attached again each time
        /// editing starts.
        /// </summary>
        bool isRegistFunction = false;
        private void dataGridViewC1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its text editing control, so one subscription keeps filtering later
            // edits of column 7; the other visible text columns are read-only.
            if (dataGridViewC1.CurrentCell.ColumnIndex == 7 && !isRegistFunction)
            {
                e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
                isRegistFunction = true;
            }
        }

        /// <summary>
        /// The Type column is unbound, so its images are lost whenever binding completes and must
        /// be set again.
        /// </summary>
        private void dataGridViewC1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RefeshDataGridView();
        }

        /// <summary>
        /// 刷新表格内容,添加文件图片
        /// </summary>
        private void RefeshDataGridView()
        {
            // Matches each table row to grid rows by full path and sets the Type image from State:
            // Lock, UnLock and Normal each map to their own resource icon, and any other state
            // leaves the cell as it is. Exceptions are swallowed.
            try
            {
                if (dsData.Tables["dtList"].Rows.Count == 0)
                {
                    return;
                }
                foreach (DataRow dr in dsData.Tables["dtList"].Rows)
                {
                    if (dr["State"].ToString().Equals("Lock"))
                    {
                        foreach (DataGridViewRow thedgr in dataGridViewC1.Rows)
                        {
                            if (thedgr.Cells["CFileName"].Value.ToString().Equals(dr["FileName"]))
                            {
                                thedgr.Cells["Type"].Value = Resources._lock;
                            }
                        }
                    }
                    else if (dr["State"].ToString().Equals("UnLock"))
                    {
                        foreach (DataGridViewRow thedgr in dataGridViewC1.Rows)
                        {
                            if (thedgr.Cells["CFileName"].Value.ToString().Equals(dr["FileName"]))
                            {
                                thedgr.Cells["Type"].Value = Resources.unlock;
                            }
                        }
                    }
                    else if (dr["State"].ToString().Equals("Normal"))
                    {
                        foreach (DataGridViewRow thedgr in dataGridViewC1.Rows)
                        {
                            if (thedgr.Cells["CFileName"].Value.ToString().Equals(dr["FileName"]))
                            {
                                thedgr.Cells["Type"].Value = Resources.pdf;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Captures column 7 of the current row before any cell edit, for CellValueChanged to
        /// restore when the new text is invalid; failures such as a null value are ignored.
        /// </summary>
        private void dataGridViewC1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                CurrentSelectPagesBefore = this.dataGridViewC1.CurrentRow.Cells[7].Value.ToString();
            }
            catch { }
        }

        private void OpenOutPath_Btn_Click(object sender, EventArgs e)
        {
            // GetFullPath resolves a relative entry against the current directory before the
            // folder is opened in the shell.
            System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(OutputPath_Edt.Text));
        }

        private void OpenDir_Btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderPath = new FolderBrowserDialog();
            if (folderPath.ShowDialog() == DialogResult.OK)
            {
                // Both the edit box and ParamLists.ConvertPath get the chosen folder with a
                // trailing backslash.
                OutputPath_Edt.Text = folderPath.SelectedPath + @"\";
                ParamLists.ConvertPath = folderPath.SelectedPath + @"\";
            }
        }

        /// <summary>
        /// 用户输入页码检测
        /// </summary>
        /// <param name="strPagesIn">页面输入字符串</param>
        /// <param name="pageMaxNum">最大页码</param>
        /// <returns></returns>
        private string CheckPagesString(string strPagesIn, int pageMaxNum)
        {
            // Parses comma-separated single pages or start-end ranges into points with X as start
            // and Y as end, e.g. with 10 pages, 3-1,5,8-20 gives (1,3), (5,5), (8,10) and finally
            // 1-3,5,8-10.
            string retPagesString = "";
            // Returns null for blank input and an empty string when no token is valid.
            if (string.IsNullOrEmpty(strPagesIn) || strPagesIn.Trim() == "")
            {
                return null;
            }

            try
            {
                List<Point> lstPagesNumber = new List<Point>();
                //页码中存在'-' ','则分开页码串
                string[] arrayPageString = strPagesIn.Split(',');
                if (arrayPageString == null || arrayPageString.Length <= 0) return null;

                foreach (string perPages in arrayPageString)
                {
                    int pageStart, pageEnd;
                    // A token equal to all in any letter case returns All at once, whatever the
                    // other tokens are.
                    if (perPages.ToLower() == "all")
                    {
                        return "All";
                    }
                    if (perPages.Contains('-'))
                    {
                        // Tokens with more than one dash or with a leading or trailing dash are
                        // skipped, e.g. 2-4-6, -5 or 7-.
                        if (perPages.Count(c => c == '-') > 1 || perPages.IndexOf('-') == 0 || perPages.IndexOf('-') == perPages.Length - 1)
                        {
                            continue;
                        }

                        string[] startEndArray = perPages.Split('-');
                        if (startEndArray != null && startEndArray.Length >= 2 && int.TryParse(startEndArray[0], out pageStart) && int.TryParse(startEndArray[1], out pageEnd))
                        {
                            Point pageRange;
                            // Reversed ranges are swapped, so 9-4 becomes (4,9).
                            if (pageStart < pageEnd)
                            {
                                pageRange = new Point(pageStart, pageEnd);
                            }
                            else
                            {
                                pageRange = new Point(pageEnd, pageStart);
                            }
                            // The end is clamped to the page count, and the range is kept only if
                            // its start is within it, e.g. with 10 pages 8-20 becomes (8,10) and
                            // 12-15 is dropped.
                            if (pageRange.Y > pageMaxNum)
                            {
                                pageRange.Y = pageMaxNum;
                            }
                            if (pageRange.X <= pageMaxNum)
                            {
                                lstPagesNumber.Add(pageRange);
                            }
                        }
                    }
                    else
                    {
                        // Single pages above the page count are dropped, and non-numeric tokens
                        // fail TryParse and are dropped too.
                        if (int.TryParse(perPages, out pageStart) && pageStart <= pageMaxNum)
                        {
                            lstPagesNumber.Add(new Point(pageStart, pageStart));
                        }
                    }
                }
                if (lstPagesNumber.Count > 0)
                {
                    // lstPagesNumber is non-empty here, which NumberToString needs for its
                    // first-element check.
                    retPagesString = NumberToString(lstPagesNumber, pageMaxNum);
                }
            }
            catch (Exception)
            {
                return null;
            }

            return retPagesString;
        }

        /// <summary>
        /// Sorts ranges by start, merges overlapping or adjacent ones and formats them; one merged
        /// range from 1 to MaxPages becomes All.
        /// </summary>
        private string NumberToString(List<Point> lstPagesNumber, int MaxPages)
        {
            string retPagesString = "";
            // Compares start pages only.
            Comparison<Point> comparison = new Comparison<Point>(delegate (Point p1, Point p2) { return p1.X - p2.X; });
            lstPagesNumber.Sort(comparison);
            //替换重叠区域
            for (int i = 1; i < lstPagesNumber.Count; i++)
            {
                Point pCurrent = lstPagesNumber[i];
                Point pPre = lstPagesNumber[i - 1];
                // Adjacent ranges merge too: (1,4) and (5,10) join because 5 <= 4 + 1, giving
                // (1,10), which with 10 pages returns All.
                if (pCurrent.X <= (pPre.Y + 1))
                {
                    if (pPre.Y < lstPagesNumber[i].Y)
                    {
                        lstPagesNumber[i - 1] = new Point(lstPagesNumber[i - 1].X, lstPagesNumber[i].Y);
                    }
                    lstPagesNumber.RemoveAt(i);
                    // Stepping back re-checks the merged range against the element that shifted
                    // into position i.
                    i--;
                }
            }

            // Only the first range is checked, because after merging All needs a single range
            // starting at 1 and ending at MaxPages.
            Point p = lstPagesNumber[0];
            if (p.X == 1)
            {
                if (lstPagesNumber[0].Y == MaxPages)
                {
                    return "All";
                }
            }

            bool isFirst = true;
            foreach (Point pageRange in lstPagesNumber)
            {
                if (!isFirst)
                {
                    retPagesString += ",";
                }
                isFirst = false;
                // Ranges print as start-end and single pages as one number, joined by commas
                // without spaces.
                if (pageRange.Y > pageRange.X)
                {
                    retPagesString += pageRange.X + "-" + pageRange.Y;
                }
                else
                {
                    retPagesString += pageRange.X;
                }
            }
            return retPagesString;
        }

        /// <summary>
        /// Opens the current row's PDF through the shell; the Process object is disposed at once,
        /// which frees the handle without ending the opened program.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewC1.SelectedRows == null || dataGridViewC1.SelectedRows.Count <= 0)
            {
                return;
            }

            Process pc = System.Diagnostics.Process.Start("explorer.exe", dataGridViewC1.CurrentRow.Cells["CFileName"].Value.ToString());
            if (pc != null)
            {
                pc.Dispose();
            }
        }

        /// <summary>
        /// Gathers paths and data rows for the selection first, then removes each path from the
        /// shared group dictionaries and PDF list before deleting its row; AcceptChanges then drops
        /// the deleted rows from the table.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewC1.SelectedRows == null || dataGridViewC1.SelectedRows.Count <= 0)
            {
                return;
            }
            string[] strFileName = new string[dataGridViewC1.SelectedRows.Count];
            DataRow[] drs;
            // Rows are collected before any Delete, so the selection is not changed while it is
            // still being read.
            DataRow[] drIsExist = new DataRow[dataGridViewC1.SelectedRows.Count];
            for (int i = 0; i < dataGridViewC1.SelectedRows.Count; ++i)
            {
                strFileName[i] = dataGridViewC1.SelectedRows[i].Cells["CFileName"].Value.ToString();
                drs = dsData.Tables["dtList"].Select(("FileName='" + strFileName[i] + "'"));
                if (drs.Length > 0)
                {
                    drIsExist[i] = drs[0];
                }
            }

            for (int i = 0; i < strFileName.Length; ++i)
            {
                if (ParamLists.dicPDFGroup.Keys.Contains(strFileName[i]))
                {
                    ParamLists.dicPDFGroup.Remove(strFileName[i]);
                }
                //还原默认值
                if (ParamLists.dicPDFGroupDefault.Keys.Contains(strFileName[i]))
                {
                    ParamLists.dicPDFGroupDefault.Remove(strFileName[i]);
                }
                if (ParamLists.listPDFInfo != null)
                {
                    for (int j = 0; j < ParamLists.listPDFInfo.Count; ++j)
                    {
                        if (ParamLists.listPDFInfo[j].filePath == strFileName[i])
                        {
                            // Paths are unique, so only the first match is removed.
                            ParamLists.listPDFInfo.RemoveAt(j);
                            break;
                        }
                    }
                }
                drIsExist[i].Delete();
            }
            dsData.AcceptChanges();
            SelectPages_Btn.Visible = false;
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the Customize button handler, which reads neither sender nor event args.
            Customize_Btn_Click(null, null);
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the table, listPDFInfo and both group dictionaries; dicPDFSetting and
            // dicPDFPWD are left as they are.
            dsData.Tables["dtList"].Clear();
            dsData.AcceptChanges();
            if (ParamLists.listPDFInfo != null)
            {
                ParamLists.listPDFInfo.Clear();
            }
            ParamLists.dicPDFGroupDefault.Clear();
            ParamLists.dicPDFGroup.Clear();
            SelectPages_Btn.Visible = false;
        }

        /// <summary>
        /// When the pointer leaves the grid, commits any edit and sets the Customize button and
        /// menu item by the current row's checkbox.
        /// </summary>
        private void dataGridViewC1_MouseLeave(object sender, EventArgs e)
        {
            if (dataGridViewC1.Rows.Count == 0)
            {
                return;
            }
            // EndEdit first, so a checkbox click still in edit mode is reflected in the value read
            // below.
            dataGridViewC1.EndEdit();
            if (!Convert.ToBoolean(dataGridViewC1.CurrentRow.Cells["CItem"].Value.ToString()))
            {
                Customize_Btn.Enabled = false;
                customizeToolStripMenuItem.Enabled = false;
            }
            else
            {
                Customize_Btn.Enabled = true;
                customizeToolStripMenuItem.Enabled = true;
            }
        }

        private void dataGridViewC1_MouseDown(object sender, MouseEventArgs e)
        {
            if (dataGridViewC1.Rows.Count == 0)
            {
                return;
            }

            #region Right Mouse

            // A right press applies the same sync before the row context menu opens.
            if (e.Button == MouseButtons.Right)
            {
                dataGridViewC1.EndEdit();
                if (!Convert.ToBoolean(dataGridViewC1.CurrentRow.Cells["CItem"].Value.ToString()))
                {
                    Customize_Btn.Enabled = false;
                    customizeToolStripMenuItem.Enabled = false;
                }
                else
                {
                    Customize_Btn.Enabled = true;
                    customizeToolStripMenuItem.Enabled = true;
                }
            }

            #endregion

            #region Left Mouse

            //添加选择框
            if (e.Button == MouseButtons.Left)
            {
                // Same x placement as after adding files; this code takes both the header height
                // and the row height as 23 pixels.
                int buttonX = 0;
                if (dataGridViewC1.Rows.Count >= 15)
                {
                    buttonX = dataGridViewC1.Width - 17 - 32 + 12;
                }
                else
                {
                    buttonX = dataGridViewC1.Width - 32;
                }

                // Clicks far below the last row are ignored, e.g. 3 rows and e.Y 100 give 100 / 23
                // = 4, which is greater than 3.
                if (e.Y / 23 > dataGridViewC1.Rows.Count)
                {
                    return;
                }
                // A click on the header band places the button at the first row.
                if (e.Y < 23)
                {
                    SelectPages_Btn.Location = new Point(buttonX, 23);
                    SelectPages_Btn.Visible = true;
                    return;
                }

                // Holds the offset into the 23-pixel band; subtracting it snaps the button to the
                // band's top, e.g. e.Y 60 gives 60 - 14 = 46.
                int currentRow = e.Y % 23;
                SelectPages_Btn.Location = new Point(buttonX, e.Y - currentRow);
                SelectPages_Btn.Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// 加载错误文件队列返回字符信息
        /// </summary>
        /// <param name="list">显示错误文件队列</param>
        /// <returns>错误信息</returns>
        private string GetMessageByError(List<string> list, string Message)
        {
            // Appends each file name to the prefix Message, breaking names of 25 or more
            // characters into 25-character pieces, each followed by \n\r, e.g. a 60-character name
            // yields pieces of 25, 25 and 10.
            string strMessage = Message;
            int intLength = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < 25)
                {
                    strMessage = strMessage + list[i] + "\n\r";
                    continue;
                }
                intLength = list[i].Length % 25;
                // An exact multiple of 25 needs no remainder piece, e.g. a 50-character name gives
                // two full pieces.
                if (intLength == 0)
                {
                    for (int j = 0; j < list[i].Length / 25; j++)
                    {
                        strMessage = strMessage + list[i].Substring(j * 25, 25) + "\n\r";
                    }
                }
                else
                {
                    for (int j = 0; j < list[i].Length / 25; j++)
                    {
                        strMessage = strMessage + list[i].Substring(j * 25, 25) + "\n\r";
                    }
                    strMessage = strMessage + list[i].Substring(list[i].Length - intLength, intLength) + "\n\r";
                }
            }
            return strMessage;
        }

        /// <summary>
        /// Clears isLoaded, keeps the window handle, starts the one-second timer and launches
        /// CheckUpdateOnLoad on a thread-pool thread.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            isLoaded = false;
            FormHand = Handle;
            TFormLoad.Start();
            //检查更新
            ReadDelegate rd = new ReadDelegate(CheckUpdateOnLoad);
            rd.BeginInvoke(null, null);
        }

        private void CheckUpdateOnLoad()
        {
            // Silent when no update is needed; a downloaded file whose MD5 differs is deleted
            // together with its .tmp companion before the external updater is started.
            if (SysUp.NeedUpdate())
            {
                if (File.Exists(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile))
                {
                    string md5 = ParamLists.GetMD5(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile);
                    if (md5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest. \r\rUpdate now?", MsgBtn.YesNo, MsgPicBox.Question))
                        {
                            System.Diagnostics.Process.Start(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile);
                        }
                        // After the prompt the method ends whatever the answer, so the updater is
                        // not started.
                        return;
                    }
                    File.Delete(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile);
                    File.Delete(SysUp.tempUpdatePath + @"\" + SysUp.UpdateFile + ".tmp");
                }
                CallUpdateExe();
            }
        }

        private void CallUpdateExe()
        {
            // The updater executable must sit next to this program; without it a message is shown
            // and nothing is launched.
            string DRMUpdate = Application.StartupPath + @"\DRM.Update.exe";
            if (!File.Exists(DRMUpdate))
            {
                MsgBox.Show("Information", "\n\nFile not found, file name is \n\"DRM.Update.exe\".", MsgBtn.OK, MsgPicBox.Question);
                return;
            }
            // Each value follows its key, an equals sign, a quote and a space, and ends with a
            // space and a quote; the bool false is formatted as False.
            string arguments = "DownloadFilePath=\" " + SysUp.tempUpdatePath
                + " \" ReleaseURL=\" " + ReleaseInfo.ReleaseURL
                + " \" UpgradeURL=\" " + ReleaseInfo.UpgradeURL
                + " \" Version=\" " + ReleaseInfo.Version
                + "\" ServerVersion=\" " + SysUp.AutoVersion
                + " \" IsAbsolutePath=\" " + false
                + " \" ServerFileName=\" " + SysUp.UpdateFile
                + " \" ServerFileMD5=\" " + SysUp.UpdateMD5 + " \"";
            ProcessStartInfo proStartInfo = new ProcessStartInfo();
            proStartInfo.FileName = DRMUpdate;
            proStartInfo.Arguments = arguments;
            try
            {
                // A failure to start is shown with the exception message instead of being thrown.
                System.Diagnostics.Process.Start(proStartInfo);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", "Failed to run DRM.Update.exe, error info:" + ex.Message, MsgBtn.OK, MsgPicBox.Question);
            }
        }

        /// <summary>
        /// Each one-second tick does nothing until isLoaded is true; then the timer stops, the flag
        /// resets and FrmUpdate is shown modelessly, once per timer start.
        /// </summary>
        private void TFormLoad_Tick(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                TFormLoad.Stop();
                isLoaded = false;
                FrmUpdate frmupdate = new FrmUpdate();
                frmupdate.Show();
            }
        }

        /// <summary>
        /// IsRegist 0 shows the plain title and hides the purchase and register controls; any other
        /// value adds the Unregistered suffix and shows them. The label is centred horizontally,
        /// e.g. form width 600 and label width 220 put it at x 190.
        /// </summary>
        public void UpdateTitleMiddle()
        {
            if (ParamLists.IsRegist == 0)
            {
                Title_Label.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.RegistryName;
            }
            else
            {
                Title_Label.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.RegistryName + " - Unregistered";
            }
            Title_Label.Location = new Point((this.Width - Title_Label.Width) / 2, Title_Label.Location.Y);
            Purchase_Btn.Visible = ParamLists.IsRegist == 0 ? false : true;
            Regist_Btn.Visible = ParamLists.IsRegist == 0 ? false : true;
            registToolStripMenuItem.Visible = ParamLists.IsRegist == 0 ? false : true;
        }

        private void dataGridViewC1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Only vertical scrolling moves the page-selection button.
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
            {
                return;
            }
            // Both branches move the button up by the scroll delta times the button height, so a
            // negative delta moves it down; it is hidden while its top is above the header height.
            if (e.NewValue - e.OldValue > 0)
            {
                SelectPages_Btn.Location = new Point(SelectPages_Btn.Location.X, SelectPages_Btn.Location.Y - (e.NewValue - e.OldValue) * SelectPages_Btn.Height);
                if (dataGridViewC1.ColumnHeadersHeight > SelectPages_Btn.Location.Y)
                {
                    SelectPages_Btn.Visible = false;
                }
                else
                {
                    SelectPages_Btn.Visible = true;
                }
            }
            else
            {
                SelectPages_Btn.Location = new Point(SelectPages_Btn.Location.X, SelectPages_Btn.Location.Y - (e.NewValue - e.OldValue) * SelectPages_Btn.Height);
                if (dataGridViewC1.ColumnHeadersHeight > SelectPages_Btn.Location.Y)
                {
                    SelectPages_Btn.Visible = false;
                }
                else
                {
                    SelectPages_Btn.Visible = true;
                }
            }

        }

        private bool sortDescending = false;
        /// <summary>
        /// Column 5 is the size column: clicking it sorts the table's default view by FactSize,
        /// ascending on the first click and alternating after that, with an arrow picture showing
        /// the direction. Any other header resets to ascending and hides the arrow.
        /// </summary>
        private void dataGridViewC1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                DataTable dt = dsData.Tables["dtList"];
                if (dt != null && dt.Rows.Count > 0)
                {
                    ShowSoft_PicBox.Visible = true;
                    ShowSoft_PicBox.Location = new Point(400, 107);
                    ShowSoft_PicBox.Size = new System.Drawing.Size(8, 7);
                    DataView dv = dt.DefaultView;
                    string strSortString = "";
                    if (sortDescending)
                    {
                        strSortString = "FactSize DESC";
                        this.ShowSoft_PicBox.Image = Resources.down_arrow;
                    }
                    else
                    {
                        strSortString = "FactSize ASC";
                        this.ShowSoft_PicBox.Image = Resources.up_arrow;
                    }
                    ShowSoft_PicBox.BringToFront();
                    // Sorting the numeric FactSize keeps true size order, which a text sort of the
                    // formatted Size strings would not guarantee.
                    dv.Sort = strSortString;

                    // Binding the grid straight to the table replaces bsMaster as data source; the
                    // grid shows the table's default view with the new sort, and
                    // DataBindingComplete reapplies the icons.
                    dataGridViewC1.DataSource = dt;
                    sortDescending = !sortDescending;
                }
            }
            else
            {
                sortDescending = false;
                ShowSoft_PicBox.Visible = false;
            }
        }

        /// <summary>
        /// Any close not started by the Exit menu or close button ends the process at once with
        /// exit code 0.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                System.Environment.Exit(0);
            }

        }

        private int startX, startY;
        /// <summary>
        /// Records where the left button went down on the title label, in label coordinates.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                startY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form by how far the pointer has moved from that press point, e.g.
                // pressed at X 10 and now at X 25 moves it 15 pixels right; the label moves with
                // the form, so the next event measures from the same point.
                this.Left += e.X - startX;
                this.Top += e.Y - startY;
            }
        }
        #endregion

        #region 辅助操作
        /// <summary>
        /// Parameterless delegate used to run the update checks through BeginInvoke.
        /// </summary>
        private delegate void ReadDelegate();
        #endregion
    }
}
