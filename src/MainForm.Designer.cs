namespace MXDDoctor
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabsMain = new System.Windows.Forms.TabControl();
            this.tabDiagnosis = new System.Windows.Forms.TabPage();
            this.grpViewer = new System.Windows.Forms.GroupBox();
            this.tabsViewer = new System.Windows.Forms.TabControl();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.NavigationToolstrip = new System.Windows.Forms.ToolStrip();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnPan = new System.Windows.Forms.ToolStripButton();
            this.btnFullExtent = new System.Windows.Forms.ToolStripButton();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.grpBrokenMXD = new System.Windows.Forms.GroupBox();
            this.btnBrowseForSourceMXD = new System.Windows.Forms.Button();
            this.txtSourceMXD = new System.Windows.Forms.TextBox();
            this.grpDiagnosticReport = new System.Windows.Forms.GroupBox();
            this.btnReportPrint = new System.Windows.Forms.Button();
            this.btnReportSave = new System.Windows.Forms.Button();
            this.btnReportPrinterSetup = new System.Windows.Forms.Button();
            this.btnReportGenerate = new System.Windows.Forms.Button();
            this.grpPreviews = new System.Windows.Forms.GroupBox();
            this.lblIndex = new System.Windows.Forms.Label();
            this.comboNumberofItems = new System.Windows.Forms.ComboBox();
            this.btnPreviewPageLayout = new System.Windows.Forms.Button();
            this.btnPreviewMap = new System.Windows.Forms.Button();
            this.btnDocumentPreview = new System.Windows.Forms.Button();
            this.grpDocumentStatus = new System.Windows.Forms.GroupBox();
            this.picStatusPreview = new System.Windows.Forms.PictureBox();
            this.picStatusStyleGallery = new System.Windows.Forms.PictureBox();
            this.picStatusVBAProject = new System.Windows.Forms.PictureBox();
            this.picStatusPageLayout = new System.Windows.Forms.PictureBox();
            this.picStatusMaps = new System.Windows.Forms.PictureBox();
            this.chkStatusPreview = new System.Windows.Forms.CheckBox();
            this.chkStatusStyleGallery = new System.Windows.Forms.CheckBox();
            this.chkStatusVBAProject = new System.Windows.Forms.CheckBox();
            this.chkStatusPageLayout = new System.Windows.Forms.CheckBox();
            this.chkStatusMaps = new System.Windows.Forms.CheckBox();
            this.tabTreatment = new System.Windows.Forms.TabPage();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.grpTargetMXDFile = new System.Windows.Forms.GroupBox();
            this.btnBrowseForTargetMXD = new System.Windows.Forms.Button();
            this.txtTargetMXD = new System.Windows.Forms.TextBox();
            this.grpRepairOptions = new System.Windows.Forms.GroupBox();
            this.btnCreateFixedDocument = new System.Windows.Forms.Button();
            this.grpRepairMisc = new System.Windows.Forms.GroupBox();
            this.chkRepairPreviewImage = new System.Windows.Forms.CheckBox();
            this.chkRepairStyleGallery = new System.Windows.Forms.CheckBox();
            this.chkRepairVBAProject = new System.Windows.Forms.CheckBox();
            this.grpRepairPageLayoutAndMaps = new System.Windows.Forms.GroupBox();
            this.optionMapsOnly = new System.Windows.Forms.RadioButton();
            this.optionPageLayoutOnly = new System.Windows.Forms.RadioButton();
            this.optionPageLayoutandNewMap = new System.Windows.Forms.RadioButton();
            this.optionPageLayoutandValidMaps = new System.Windows.Forms.RadioButton();
            this.chkPageLayout = new System.Windows.Forms.CheckBox();
            this.chkTreatAll = new System.Windows.Forms.CheckBox();
            this.imlChecks = new System.Windows.Forms.ImageList(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.tabsMain.SuspendLayout();
            this.tabDiagnosis.SuspendLayout();
            this.grpViewer.SuspendLayout();
            this.tabsViewer.SuspendLayout();
            this.tabPreview.SuspendLayout();
            this.NavigationToolstrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.tabReport.SuspendLayout();
            this.grpBrokenMXD.SuspendLayout();
            this.grpDiagnosticReport.SuspendLayout();
            this.grpPreviews.SuspendLayout();
            this.grpDocumentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusStyleGallery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusVBAProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPageLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusMaps)).BeginInit();
            this.tabTreatment.SuspendLayout();
            this.grpTargetMXDFile.SuspendLayout();
            this.grpRepairOptions.SuspendLayout();
            this.grpRepairMisc.SuspendLayout();
            this.grpRepairPageLayoutAndMaps.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsMain
            // 
            resources.ApplyResources(this.tabsMain, "tabsMain");
            this.tabsMain.Controls.Add(this.tabDiagnosis);
            this.tabsMain.Controls.Add(this.tabTreatment);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            // 
            // tabDiagnosis
            // 
            this.tabDiagnosis.BackColor = System.Drawing.SystemColors.Control;
            this.tabDiagnosis.Controls.Add(this.grpViewer);
            this.tabDiagnosis.Controls.Add(this.grpBrokenMXD);
            this.tabDiagnosis.Controls.Add(this.grpDiagnosticReport);
            this.tabDiagnosis.Controls.Add(this.grpPreviews);
            this.tabDiagnosis.Controls.Add(this.grpDocumentStatus);
            resources.ApplyResources(this.tabDiagnosis, "tabDiagnosis");
            this.tabDiagnosis.Name = "tabDiagnosis";
            // 
            // grpViewer
            // 
            resources.ApplyResources(this.grpViewer, "grpViewer");
            this.grpViewer.Controls.Add(this.tabsViewer);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.TabStop = false;
            // 
            // tabsViewer
            // 
            resources.ApplyResources(this.tabsViewer, "tabsViewer");
            this.tabsViewer.Controls.Add(this.tabPreview);
            this.tabsViewer.Controls.Add(this.tabReport);
            this.tabsViewer.Name = "tabsViewer";
            this.tabsViewer.SelectedIndex = 0;
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.NavigationToolstrip);
            this.tabPreview.Controls.Add(this.picPreview);
            resources.ApplyResources(this.tabPreview, "tabPreview");
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.UseVisualStyleBackColor = true;
            // 
            // NavigationToolstrip
            // 
            resources.ApplyResources(this.NavigationToolstrip, "NavigationToolstrip");
            this.NavigationToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnPan,
            this.btnFullExtent});
            this.NavigationToolstrip.Name = "NavigationToolstrip";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.NavigationToolstrip_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.NavigationToolstrip_Click);
            // 
            // btnPan
            // 
            this.btnPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnPan, "btnPan");
            this.btnPan.Name = "btnPan";
            this.btnPan.Click += new System.EventHandler(this.NavigationToolstrip_Click);
            // 
            // btnFullExtent
            // 
            this.btnFullExtent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnFullExtent, "btnFullExtent");
            this.btnFullExtent.Name = "btnFullExtent";
            this.btnFullExtent.Click += new System.EventHandler(this.NavigationToolstrip_Click);
            // 
            // picPreview
            // 
            resources.ApplyResources(this.picPreview, "picPreview");
            this.picPreview.BackColor = System.Drawing.Color.Transparent;
            this.picPreview.Name = "picPreview";
            this.picPreview.TabStop = false;
            this.picPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseMove);
            this.picPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseDown);
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            this.picPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseUp);
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.txtReport);
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Name = "tabReport";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // txtReport
            // 
            resources.ApplyResources(this.txtReport, "txtReport");
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            // 
            // grpBrokenMXD
            // 
            this.grpBrokenMXD.Controls.Add(this.btnBrowseForSourceMXD);
            this.grpBrokenMXD.Controls.Add(this.txtSourceMXD);
            resources.ApplyResources(this.grpBrokenMXD, "grpBrokenMXD");
            this.grpBrokenMXD.Name = "grpBrokenMXD";
            this.grpBrokenMXD.TabStop = false;
            // 
            // btnBrowseForSourceMXD
            // 
            resources.ApplyResources(this.btnBrowseForSourceMXD, "btnBrowseForSourceMXD");
            this.btnBrowseForSourceMXD.Name = "btnBrowseForSourceMXD";
            this.btnBrowseForSourceMXD.UseVisualStyleBackColor = true;
            this.btnBrowseForSourceMXD.Click += new System.EventHandler(this.btnBrowseForSourceMXD_Click);
            // 
            // txtSourceMXD
            // 
            resources.ApplyResources(this.txtSourceMXD, "txtSourceMXD");
            this.txtSourceMXD.Name = "txtSourceMXD";
            // 
            // grpDiagnosticReport
            // 
            this.grpDiagnosticReport.Controls.Add(this.btnReportPrint);
            this.grpDiagnosticReport.Controls.Add(this.btnReportSave);
            this.grpDiagnosticReport.Controls.Add(this.btnReportPrinterSetup);
            this.grpDiagnosticReport.Controls.Add(this.btnReportGenerate);
            resources.ApplyResources(this.grpDiagnosticReport, "grpDiagnosticReport");
            this.grpDiagnosticReport.Name = "grpDiagnosticReport";
            this.grpDiagnosticReport.TabStop = false;
            // 
            // btnReportPrint
            // 
            resources.ApplyResources(this.btnReportPrint, "btnReportPrint");
            this.btnReportPrint.Name = "btnReportPrint";
            this.btnReportPrint.UseVisualStyleBackColor = true;
            this.btnReportPrint.Click += new System.EventHandler(this.btnReportPrint_Click);
            // 
            // btnReportSave
            // 
            resources.ApplyResources(this.btnReportSave, "btnReportSave");
            this.btnReportSave.Name = "btnReportSave";
            this.btnReportSave.UseVisualStyleBackColor = true;
            this.btnReportSave.Click += new System.EventHandler(this.btnReportSave_Click);
            // 
            // btnReportPrinterSetup
            // 
            resources.ApplyResources(this.btnReportPrinterSetup, "btnReportPrinterSetup");
            this.btnReportPrinterSetup.Name = "btnReportPrinterSetup";
            this.btnReportPrinterSetup.UseVisualStyleBackColor = true;
            this.btnReportPrinterSetup.Click += new System.EventHandler(this.btnReportPrinterSetup_Click);
            // 
            // btnReportGenerate
            // 
            resources.ApplyResources(this.btnReportGenerate, "btnReportGenerate");
            this.btnReportGenerate.Name = "btnReportGenerate";
            this.btnReportGenerate.UseVisualStyleBackColor = true;
            this.btnReportGenerate.Click += new System.EventHandler(this.btnReportGenerate_Click);
            // 
            // grpPreviews
            // 
            this.grpPreviews.Controls.Add(this.lblIndex);
            this.grpPreviews.Controls.Add(this.comboNumberofItems);
            this.grpPreviews.Controls.Add(this.btnPreviewPageLayout);
            this.grpPreviews.Controls.Add(this.btnPreviewMap);
            this.grpPreviews.Controls.Add(this.btnDocumentPreview);
            resources.ApplyResources(this.grpPreviews, "grpPreviews");
            this.grpPreviews.Name = "grpPreviews";
            this.grpPreviews.TabStop = false;
            // 
            // lblIndex
            // 
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.Name = "lblIndex";
            // 
            // comboNumberofItems
            // 
            this.comboNumberofItems.FormattingEnabled = true;
            resources.ApplyResources(this.comboNumberofItems, "comboNumberofItems");
            this.comboNumberofItems.Name = "comboNumberofItems";
            // 
            // btnPreviewPageLayout
            // 
            resources.ApplyResources(this.btnPreviewPageLayout, "btnPreviewPageLayout");
            this.btnPreviewPageLayout.Name = "btnPreviewPageLayout";
            this.btnPreviewPageLayout.UseVisualStyleBackColor = true;
            this.btnPreviewPageLayout.Click += new System.EventHandler(this.btnPreviewPageLayout_Click);
            // 
            // btnPreviewMap
            // 
            resources.ApplyResources(this.btnPreviewMap, "btnPreviewMap");
            this.btnPreviewMap.Name = "btnPreviewMap";
            this.btnPreviewMap.UseVisualStyleBackColor = true;
            this.btnPreviewMap.Click += new System.EventHandler(this.btnPreviewMap_Click);
            // 
            // btnDocumentPreview
            // 
            resources.ApplyResources(this.btnDocumentPreview, "btnDocumentPreview");
            this.btnDocumentPreview.Name = "btnDocumentPreview";
            this.btnDocumentPreview.UseVisualStyleBackColor = true;
            this.btnDocumentPreview.Click += new System.EventHandler(this.btnDocumentPreview_Click);
            // 
            // grpDocumentStatus
            // 
            this.grpDocumentStatus.Controls.Add(this.picStatusPreview);
            this.grpDocumentStatus.Controls.Add(this.picStatusStyleGallery);
            this.grpDocumentStatus.Controls.Add(this.picStatusVBAProject);
            this.grpDocumentStatus.Controls.Add(this.picStatusPageLayout);
            this.grpDocumentStatus.Controls.Add(this.picStatusMaps);
            this.grpDocumentStatus.Controls.Add(this.chkStatusPreview);
            this.grpDocumentStatus.Controls.Add(this.chkStatusStyleGallery);
            this.grpDocumentStatus.Controls.Add(this.chkStatusVBAProject);
            this.grpDocumentStatus.Controls.Add(this.chkStatusPageLayout);
            this.grpDocumentStatus.Controls.Add(this.chkStatusMaps);
            resources.ApplyResources(this.grpDocumentStatus, "grpDocumentStatus");
            this.grpDocumentStatus.Name = "grpDocumentStatus";
            this.grpDocumentStatus.TabStop = false;
            // 
            // picStatusPreview
            // 
            resources.ApplyResources(this.picStatusPreview, "picStatusPreview");
            this.picStatusPreview.Name = "picStatusPreview";
            this.picStatusPreview.TabStop = false;
            // 
            // picStatusStyleGallery
            // 
            resources.ApplyResources(this.picStatusStyleGallery, "picStatusStyleGallery");
            this.picStatusStyleGallery.Name = "picStatusStyleGallery";
            this.picStatusStyleGallery.TabStop = false;
            // 
            // picStatusVBAProject
            // 
            resources.ApplyResources(this.picStatusVBAProject, "picStatusVBAProject");
            this.picStatusVBAProject.Name = "picStatusVBAProject";
            this.picStatusVBAProject.TabStop = false;
            // 
            // picStatusPageLayout
            // 
            resources.ApplyResources(this.picStatusPageLayout, "picStatusPageLayout");
            this.picStatusPageLayout.Name = "picStatusPageLayout";
            this.picStatusPageLayout.TabStop = false;
            // 
            // picStatusMaps
            // 
            resources.ApplyResources(this.picStatusMaps, "picStatusMaps");
            this.picStatusMaps.Name = "picStatusMaps";
            this.picStatusMaps.TabStop = false;
            // 
            // chkStatusPreview
            // 
            resources.ApplyResources(this.chkStatusPreview, "chkStatusPreview");
            this.chkStatusPreview.Name = "chkStatusPreview";
            this.chkStatusPreview.UseVisualStyleBackColor = true;
            // 
            // chkStatusStyleGallery
            // 
            resources.ApplyResources(this.chkStatusStyleGallery, "chkStatusStyleGallery");
            this.chkStatusStyleGallery.Name = "chkStatusStyleGallery";
            this.chkStatusStyleGallery.UseVisualStyleBackColor = true;
            // 
            // chkStatusVBAProject
            // 
            resources.ApplyResources(this.chkStatusVBAProject, "chkStatusVBAProject");
            this.chkStatusVBAProject.Name = "chkStatusVBAProject";
            this.chkStatusVBAProject.UseVisualStyleBackColor = true;
            // 
            // chkStatusPageLayout
            // 
            resources.ApplyResources(this.chkStatusPageLayout, "chkStatusPageLayout");
            this.chkStatusPageLayout.Name = "chkStatusPageLayout";
            this.chkStatusPageLayout.UseVisualStyleBackColor = true;
            // 
            // chkStatusMaps
            // 
            resources.ApplyResources(this.chkStatusMaps, "chkStatusMaps");
            this.chkStatusMaps.Name = "chkStatusMaps";
            this.chkStatusMaps.UseVisualStyleBackColor = true;
            // 
            // tabTreatment
            // 
            this.tabTreatment.Controls.Add(this.txtProgress);
            this.tabTreatment.Controls.Add(this.grpTargetMXDFile);
            this.tabTreatment.Controls.Add(this.grpRepairOptions);
            resources.ApplyResources(this.tabTreatment, "tabTreatment");
            this.tabTreatment.Name = "tabTreatment";
            this.tabTreatment.UseVisualStyleBackColor = true;
            // 
            // txtProgress
            // 
            resources.ApplyResources(this.txtProgress, "txtProgress");
            this.txtProgress.Name = "txtProgress";
            // 
            // grpTargetMXDFile
            // 
            this.grpTargetMXDFile.Controls.Add(this.btnBrowseForTargetMXD);
            this.grpTargetMXDFile.Controls.Add(this.txtTargetMXD);
            resources.ApplyResources(this.grpTargetMXDFile, "grpTargetMXDFile");
            this.grpTargetMXDFile.Name = "grpTargetMXDFile";
            this.grpTargetMXDFile.TabStop = false;
            // 
            // btnBrowseForTargetMXD
            // 
            resources.ApplyResources(this.btnBrowseForTargetMXD, "btnBrowseForTargetMXD");
            this.btnBrowseForTargetMXD.Name = "btnBrowseForTargetMXD";
            this.btnBrowseForTargetMXD.UseVisualStyleBackColor = true;
            this.btnBrowseForTargetMXD.Click += new System.EventHandler(this.btnBrowseForTargetMXD_Click);
            // 
            // txtTargetMXD
            // 
            resources.ApplyResources(this.txtTargetMXD, "txtTargetMXD");
            this.txtTargetMXD.Name = "txtTargetMXD";
            // 
            // grpRepairOptions
            // 
            this.grpRepairOptions.Controls.Add(this.btnCreateFixedDocument);
            this.grpRepairOptions.Controls.Add(this.grpRepairMisc);
            this.grpRepairOptions.Controls.Add(this.grpRepairPageLayoutAndMaps);
            this.grpRepairOptions.Controls.Add(this.chkTreatAll);
            resources.ApplyResources(this.grpRepairOptions, "grpRepairOptions");
            this.grpRepairOptions.Name = "grpRepairOptions";
            this.grpRepairOptions.TabStop = false;
            // 
            // btnCreateFixedDocument
            // 
            resources.ApplyResources(this.btnCreateFixedDocument, "btnCreateFixedDocument");
            this.btnCreateFixedDocument.Name = "btnCreateFixedDocument";
            this.btnCreateFixedDocument.UseVisualStyleBackColor = true;
            this.btnCreateFixedDocument.Click += new System.EventHandler(this.btnCreateFixedDocument_Click);
            // 
            // grpRepairMisc
            // 
            this.grpRepairMisc.Controls.Add(this.chkRepairPreviewImage);
            this.grpRepairMisc.Controls.Add(this.chkRepairStyleGallery);
            this.grpRepairMisc.Controls.Add(this.chkRepairVBAProject);
            resources.ApplyResources(this.grpRepairMisc, "grpRepairMisc");
            this.grpRepairMisc.Name = "grpRepairMisc";
            this.grpRepairMisc.TabStop = false;
            // 
            // chkRepairPreviewImage
            // 
            resources.ApplyResources(this.chkRepairPreviewImage, "chkRepairPreviewImage");
            this.chkRepairPreviewImage.Name = "chkRepairPreviewImage";
            this.chkRepairPreviewImage.UseVisualStyleBackColor = true;
            // 
            // chkRepairStyleGallery
            // 
            resources.ApplyResources(this.chkRepairStyleGallery, "chkRepairStyleGallery");
            this.chkRepairStyleGallery.Name = "chkRepairStyleGallery";
            this.chkRepairStyleGallery.UseVisualStyleBackColor = true;
            // 
            // chkRepairVBAProject
            // 
            resources.ApplyResources(this.chkRepairVBAProject, "chkRepairVBAProject");
            this.chkRepairVBAProject.Name = "chkRepairVBAProject";
            this.chkRepairVBAProject.UseVisualStyleBackColor = true;
            // 
            // grpRepairPageLayoutAndMaps
            // 
            this.grpRepairPageLayoutAndMaps.Controls.Add(this.optionMapsOnly);
            this.grpRepairPageLayoutAndMaps.Controls.Add(this.optionPageLayoutOnly);
            this.grpRepairPageLayoutAndMaps.Controls.Add(this.optionPageLayoutandNewMap);
            this.grpRepairPageLayoutAndMaps.Controls.Add(this.optionPageLayoutandValidMaps);
            this.grpRepairPageLayoutAndMaps.Controls.Add(this.chkPageLayout);
            resources.ApplyResources(this.grpRepairPageLayoutAndMaps, "grpRepairPageLayoutAndMaps");
            this.grpRepairPageLayoutAndMaps.Name = "grpRepairPageLayoutAndMaps";
            this.grpRepairPageLayoutAndMaps.TabStop = false;
            // 
            // optionMapsOnly
            // 
            resources.ApplyResources(this.optionMapsOnly, "optionMapsOnly");
            this.optionMapsOnly.Name = "optionMapsOnly";
            this.optionMapsOnly.TabStop = true;
            this.optionMapsOnly.UseVisualStyleBackColor = true;
            // 
            // optionPageLayoutOnly
            // 
            resources.ApplyResources(this.optionPageLayoutOnly, "optionPageLayoutOnly");
            this.optionPageLayoutOnly.Name = "optionPageLayoutOnly";
            this.optionPageLayoutOnly.TabStop = true;
            this.optionPageLayoutOnly.UseVisualStyleBackColor = true;
            // 
            // optionPageLayoutandNewMap
            // 
            resources.ApplyResources(this.optionPageLayoutandNewMap, "optionPageLayoutandNewMap");
            this.optionPageLayoutandNewMap.Name = "optionPageLayoutandNewMap";
            this.optionPageLayoutandNewMap.TabStop = true;
            this.optionPageLayoutandNewMap.UseVisualStyleBackColor = true;
            // 
            // optionPageLayoutandValidMaps
            // 
            resources.ApplyResources(this.optionPageLayoutandValidMaps, "optionPageLayoutandValidMaps");
            this.optionPageLayoutandValidMaps.Name = "optionPageLayoutandValidMaps";
            this.optionPageLayoutandValidMaps.TabStop = true;
            this.optionPageLayoutandValidMaps.UseVisualStyleBackColor = true;
            // 
            // chkPageLayout
            // 
            resources.ApplyResources(this.chkPageLayout, "chkPageLayout");
            this.chkPageLayout.Name = "chkPageLayout";
            this.chkPageLayout.UseVisualStyleBackColor = true;
            this.chkPageLayout.CheckStateChanged += new System.EventHandler(this.chkPageLayout_CheckStateChanged);
            // 
            // chkTreatAll
            // 
            resources.ApplyResources(this.chkTreatAll, "chkTreatAll");
            this.chkTreatAll.Name = "chkTreatAll";
            this.chkTreatAll.UseVisualStyleBackColor = true;
            this.chkTreatAll.CheckStateChanged += new System.EventHandler(this.chkTreatAll_CheckStateChanged);
            // 
            // imlChecks
            // 
            this.imlChecks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlChecks.ImageStream")));
            this.imlChecks.TransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.imlChecks.Images.SetKeyName(0, "EmptyGrey");
            this.imlChecks.Images.SetKeyName(1, "Empty");
            this.imlChecks.Images.SetKeyName(2, "Question");
            this.imlChecks.Images.SetKeyName(3, "Green");
            this.imlChecks.Images.SetKeyName(4, "Red");
            this.imlChecks.Images.SetKeyName(5, "Exclamation");
            this.imlChecks.Images.SetKeyName(6, "Black");
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabsMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.tabsMain.ResumeLayout(false);
            this.tabDiagnosis.ResumeLayout(false);
            this.grpViewer.ResumeLayout(false);
            this.tabsViewer.ResumeLayout(false);
            this.tabPreview.ResumeLayout(false);
            this.tabPreview.PerformLayout();
            this.NavigationToolstrip.ResumeLayout(false);
            this.NavigationToolstrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.grpBrokenMXD.ResumeLayout(false);
            this.grpBrokenMXD.PerformLayout();
            this.grpDiagnosticReport.ResumeLayout(false);
            this.grpPreviews.ResumeLayout(false);
            this.grpPreviews.PerformLayout();
            this.grpDocumentStatus.ResumeLayout(false);
            this.grpDocumentStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusStyleGallery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusVBAProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusPageLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusMaps)).EndInit();
            this.tabTreatment.ResumeLayout(false);
            this.tabTreatment.PerformLayout();
            this.grpTargetMXDFile.ResumeLayout(false);
            this.grpTargetMXDFile.PerformLayout();
            this.grpRepairOptions.ResumeLayout(false);
            this.grpRepairOptions.PerformLayout();
            this.grpRepairMisc.ResumeLayout(false);
            this.grpRepairMisc.PerformLayout();
            this.grpRepairPageLayoutAndMaps.ResumeLayout(false);
            this.grpRepairPageLayoutAndMaps.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabsMain;
        private System.Windows.Forms.TabPage tabDiagnosis;
        private System.Windows.Forms.TabPage tabTreatment;
        private System.Windows.Forms.TextBox txtReport;
        private System.Windows.Forms.GroupBox grpDocumentStatus;
        private System.Windows.Forms.GroupBox grpRepairOptions;
        private System.Windows.Forms.Button btnCreateFixedDocument;
        private System.Windows.Forms.GroupBox grpRepairMisc;
        private System.Windows.Forms.CheckBox chkRepairPreviewImage;
        private System.Windows.Forms.CheckBox chkRepairStyleGallery;
        private System.Windows.Forms.CheckBox chkRepairVBAProject;
        private System.Windows.Forms.GroupBox grpRepairPageLayoutAndMaps;
        private System.Windows.Forms.RadioButton optionMapsOnly;
        private System.Windows.Forms.RadioButton optionPageLayoutOnly;
        private System.Windows.Forms.RadioButton optionPageLayoutandNewMap;
        private System.Windows.Forms.RadioButton optionPageLayoutandValidMaps;
        private System.Windows.Forms.CheckBox chkPageLayout;
        private System.Windows.Forms.CheckBox chkTreatAll;
        private System.Windows.Forms.CheckBox chkStatusPreview;
        private System.Windows.Forms.CheckBox chkStatusStyleGallery;
        private System.Windows.Forms.CheckBox chkStatusVBAProject;
        private System.Windows.Forms.CheckBox chkStatusPageLayout;
        private System.Windows.Forms.CheckBox chkStatusMaps;
        private System.Windows.Forms.GroupBox grpPreviews;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.ComboBox comboNumberofItems;
        private System.Windows.Forms.Button btnPreviewPageLayout;
        private System.Windows.Forms.Button btnPreviewMap;
        private System.Windows.Forms.Button btnDocumentPreview;
        private System.Windows.Forms.GroupBox grpDiagnosticReport;
        private System.Windows.Forms.Button btnReportPrint;
        private System.Windows.Forms.Button btnReportSave;
        private System.Windows.Forms.Button btnReportPrinterSetup;
        private System.Windows.Forms.Button btnReportGenerate;
        private System.Windows.Forms.GroupBox grpBrokenMXD;
        private System.Windows.Forms.Button btnBrowseForSourceMXD;
        private System.Windows.Forms.TextBox txtSourceMXD;
        private System.Windows.Forms.GroupBox grpTargetMXDFile;
        private System.Windows.Forms.Button btnBrowseForTargetMXD;
        private System.Windows.Forms.TextBox txtTargetMXD;
        public System.Windows.Forms.ImageList imlChecks;
        private System.Windows.Forms.PictureBox picStatusPageLayout;
        private System.Windows.Forms.PictureBox picStatusMaps;
        private System.Windows.Forms.PictureBox picStatusPreview;
        private System.Windows.Forms.PictureBox picStatusStyleGallery;
        private System.Windows.Forms.PictureBox picStatusVBAProject;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.ToolStrip NavigationToolstrip;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnPan;
        private System.Windows.Forms.ToolStripButton btnFullExtent;
        private System.Windows.Forms.GroupBox grpViewer;
        private System.Windows.Forms.TextBox txtProgress;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.TabControl tabsViewer;
        private System.Windows.Forms.TabPage tabPreview;
        private System.Windows.Forms.TabPage tabReport;
    }
}
