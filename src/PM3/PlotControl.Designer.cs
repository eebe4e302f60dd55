namespace PM3
{
    using System;
    using System.Windows.Forms;

    public partial class PlotControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Protected Instance Variables
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected CustomControls.CustomPanel panelPositionErrorPlot;
        protected System.Windows.Forms.Label labelPlotAltitudeErrorUnits;
        protected System.Windows.Forms.Label labelPlotLongitudeErrorUnits;
        protected System.Windows.Forms.Label labelPlotLatitudeErrorUnits;
        protected System.Windows.Forms.Button buttonUseThisPoint;
        protected System.Windows.Forms.Label labelPlotLowerScale;
        protected System.Windows.Forms.Label labelPlotScaleX0;
        protected System.Windows.Forms.Label labelPlotScaleX1;
        protected System.Windows.Forms.Label labelPlotScaleX2;
        protected System.Windows.Forms.Label labelPlotScaleX3;
        protected System.Windows.Forms.Label labelPlotScaleX4;
        protected System.Windows.Forms.Label labelPlotScaleX5;
        protected System.Windows.Forms.Label labelMiddleLowScale;
        protected System.Windows.Forms.Label labelCenterScale;
        protected System.Windows.Forms.Label labelPlotMiddleUpScale;
        protected System.Windows.Forms.Label labelPlotUpperScale;
        protected System.Windows.Forms.TextBox textBoxPlotAltitudeError;
        protected System.Windows.Forms.TextBox textBoxPlotEastingError;
        protected System.Windows.Forms.TextBox textBoxPlotNorthingError;
        protected System.Windows.Forms.Label labelAltitudeError;
        protected System.Windows.Forms.Label labelEastingError;
        protected System.Windows.Forms.Label labelNorthingError;
        protected System.Windows.Forms.Button buttonSnapshot;
        protected System.Windows.Forms.Label labelReferencePosition;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceAltitudeUnits;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceAltitude;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceDMSLatitude;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceLatitude;
        protected System.Windows.Forms.TextBox textBoxPlotReferenceLongitude;
        protected System.Windows.Forms.Label labelPlotAltitude;
        protected System.Windows.Forms.Label labelPlotLongitude;
        protected System.Windows.Forms.Label labelPlotLatitude;
        protected System.Windows.Forms.Button buttonZoomOut;
        protected System.Windows.Forms.Button buttonZoomIn;
        protected System.Windows.Forms.ComboBox comboBoxPlotReferenceDMSLongitude;
        protected System.Windows.Forms.Button buttonXRight;
        protected System.Windows.Forms.Button buttonXLeft;
        protected System.Windows.Forms.MenuItem zoomInMenuItem;
        protected System.Windows.Forms.MenuItem zoomOutMenuItem;
        protected System.Windows.Forms.MenuItem scrollRightMenuItem;
        protected System.Windows.Forms.MenuItem scrollLeftMenuItem;
        protected System.Windows.Forms.ContextMenu contextMenu1;
        #endregion Protected Instance Variables

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelPlotAltitudeErrorUnits = new System.Windows.Forms.Label();
            this.labelPlotLongitudeErrorUnits = new System.Windows.Forms.Label();
            this.labelPlotLatitudeErrorUnits = new System.Windows.Forms.Label();
            this.buttonUseThisPoint = new System.Windows.Forms.Button();
            this.labelPlotLowerScale = new System.Windows.Forms.Label();
            this.labelPlotScaleX0 = new System.Windows.Forms.Label();
            this.labelPlotScaleX1 = new System.Windows.Forms.Label();
            this.labelPlotScaleX2 = new System.Windows.Forms.Label();
            this.labelPlotScaleX3 = new System.Windows.Forms.Label();
            this.labelPlotScaleX4 = new System.Windows.Forms.Label();
            this.labelPlotScaleX5 = new System.Windows.Forms.Label();
            this.labelMiddleLowScale = new System.Windows.Forms.Label();
            this.labelCenterScale = new System.Windows.Forms.Label();
            this.labelPlotMiddleUpScale = new System.Windows.Forms.Label();
            this.labelPlotUpperScale = new System.Windows.Forms.Label();
            this.textBoxPlotAltitudeError = new System.Windows.Forms.TextBox();
            this.textBoxPlotEastingError = new System.Windows.Forms.TextBox();
            this.textBoxPlotNorthingError = new System.Windows.Forms.TextBox();
            this.labelAltitudeError = new System.Windows.Forms.Label();
            this.labelEastingError = new System.Windows.Forms.Label();
            this.labelNorthingError = new System.Windows.Forms.Label();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.labelReferencePosition = new System.Windows.Forms.Label();
            this.comboBoxPlotReferenceAltitudeUnits = new System.Windows.Forms.ComboBox();
            this.textBoxPlotReferenceAltitude = new System.Windows.Forms.TextBox();
            this.comboBoxPlotReferenceDMSLatitude = new System.Windows.Forms.ComboBox();
            this.textBoxPlotReferenceLatitude = new System.Windows.Forms.TextBox();
            this.textBoxPlotReferenceLongitude = new System.Windows.Forms.TextBox();
            this.labelPlotAltitude = new System.Windows.Forms.Label();
            this.labelPlotLongitude = new System.Windows.Forms.Label();
            this.labelPlotLatitude = new System.Windows.Forms.Label();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.comboBoxPlotReferenceDMSLongitude = new System.Windows.Forms.ComboBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.zoomInMenuItem = new System.Windows.Forms.MenuItem();
            this.zoomOutMenuItem = new System.Windows.Forms.MenuItem();
            this.scrollLeftMenuItem = new System.Windows.Forms.MenuItem();
            this.scrollRightMenuItem = new System.Windows.Forms.MenuItem();
            this.panelPositionErrorPlot = new CustomControls.CustomPanel();
            this.buttonXRight = new System.Windows.Forms.Button();
            this.buttonXLeft = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelPositionErrorPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 20);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.Text = "GNSS - Plot";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(220, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            // 
            // labelPlotAltitudeErrorUnits
            // 
            this.labelPlotAltitudeErrorUnits.Anchor = AnchorStyles.Top;
            this.labelPlotAltitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotAltitudeErrorUnits.ForeColor = System.Drawing.Color.Black;
            this.labelPlotAltitudeErrorUnits.Location = new System.Drawing.Point(83, 230);
            this.labelPlotAltitudeErrorUnits.Name = "labelPlotAltitudeErrorUnits";
            this.labelPlotAltitudeErrorUnits.Size = new System.Drawing.Size(35, 20);
            this.labelPlotAltitudeErrorUnits.Text = "(m)";
            // 
            // labelPlotLongitudeErrorUnits
            // 
            this.labelPlotLongitudeErrorUnits.Anchor = AnchorStyles.Top;
            this.labelPlotLongitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotLongitudeErrorUnits.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelPlotLongitudeErrorUnits.Location = new System.Drawing.Point(96, 212);
            this.labelPlotLongitudeErrorUnits.Name = "labelPlotLongitudeErrorUnits";
            this.labelPlotLongitudeErrorUnits.Size = new System.Drawing.Size(30, 20);
            this.labelPlotLongitudeErrorUnits.Text = "(m)";
            // 
            // labelPlotLatitudeErrorUnits
            // 
            this.labelPlotLatitudeErrorUnits.Anchor = AnchorStyles.Top;
            this.labelPlotLatitudeErrorUnits.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotLatitudeErrorUnits.ForeColor = System.Drawing.Color.Blue;
            this.labelPlotLatitudeErrorUnits.Location = new System.Drawing.Point(86, 194);
            this.labelPlotLatitudeErrorUnits.Name = "labelPlotLatitudeErrorUnits";
            this.labelPlotLatitudeErrorUnits.Size = new System.Drawing.Size(32, 19);
            this.labelPlotLatitudeErrorUnits.Text = "(m)";
            // 
            // buttonUseThisPoint
            // 
            this.buttonUseThisPoint.Anchor = AnchorStyles.Top;
            this.buttonUseThisPoint.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.buttonUseThisPoint.Location = new System.Drawing.Point(67, 22);
            this.buttonUseThisPoint.Name = "buttonUseThisPoint";
            this.buttonUseThisPoint.Size = new System.Drawing.Size(99, 17);
            this.buttonUseThisPoint.TabIndex = 140;
            this.buttonUseThisPoint.Text = "Use This Point";
            // 
            // labelPlotLowerScale
            // 
            this.labelPlotLowerScale.Anchor = AnchorStyles.Top;
            this.labelPlotLowerScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotLowerScale.Location = new System.Drawing.Point(203, 169);
            this.labelPlotLowerScale.Name = "labelPlotLowerScale";
            this.labelPlotLowerScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotLowerScale.Text = "-1.00";
            // 
            // labelPlotScaleX0
            // 
            this.labelPlotScaleX0.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX0.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX0.Location = new System.Drawing.Point(193, 178);
            this.labelPlotScaleX0.Name = "labelPlotScaleX0";
            this.labelPlotScaleX0.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX0.Text = "0";
            // 
            // labelPlotScaleX1
            // 
            this.labelPlotScaleX1.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX1.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX1.Location = new System.Drawing.Point(155, 178);
            this.labelPlotScaleX1.Name = "labelPlotScaleX1";
            this.labelPlotScaleX1.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX1.Text = "100";
            // 
            // labelPlotScaleX2
            // 
            this.labelPlotScaleX2.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX2.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX2.Location = new System.Drawing.Point(117, 178);
            this.labelPlotScaleX2.Name = "labelPlotScaleX2";
            this.labelPlotScaleX2.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX2.Text = "200";
            // 
            // labelPlotScaleX3
            // 
            this.labelPlotScaleX3.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX3.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX3.Location = new System.Drawing.Point(77, 178);
            this.labelPlotScaleX3.Name = "labelPlotScaleX3";
            this.labelPlotScaleX3.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX3.Text = "300";
            // 
            // labelPlotScaleX4
            // 
            this.labelPlotScaleX4.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX4.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX4.Location = new System.Drawing.Point(38, 178);
            this.labelPlotScaleX4.Name = "labelPlotScaleX4";
            this.labelPlotScaleX4.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX4.Text = "400";
            // 
            // labelPlotScaleX5
            // 
            this.labelPlotScaleX5.Anchor = AnchorStyles.Top;
            this.labelPlotScaleX5.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX5.Location = new System.Drawing.Point(0, 178);
            this.labelPlotScaleX5.Name = "labelPlotScaleX5";
            this.labelPlotScaleX5.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX5.Text = "500";
            // 
            // labelMiddleLowScale
            // 
            this.labelMiddleLowScale.Anchor = AnchorStyles.Top;
            this.labelMiddleLowScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelMiddleLowScale.Location = new System.Drawing.Point(203, 152);
            this.labelMiddleLowScale.Name = "labelMiddleLowScale";
            this.labelMiddleLowScale.Size = new System.Drawing.Size(47, 13);
            this.labelMiddleLowScale.Text = "-0.50";
            // 
            // labelCenterScale
            // 
            this.labelCenterScale.Anchor = AnchorStyles.Top;
            this.labelCenterScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelCenterScale.Location = new System.Drawing.Point(208, 135);
            this.labelCenterScale.Name = "labelCenterScale";
            this.labelCenterScale.Size = new System.Drawing.Size(47, 13);
            this.labelCenterScale.Text = "0.00";
            // 
            // labelPlotMiddleUpScale
            // 
            this.labelPlotMiddleUpScale.Anchor = AnchorStyles.Top;
            this.labelPlotMiddleUpScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotMiddleUpScale.Location = new System.Drawing.Point(208, 118);
            this.labelPlotMiddleUpScale.Name = "labelPlotMiddleUpScale";
            this.labelPlotMiddleUpScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotMiddleUpScale.Text = "0.50";
            // 
            // labelPlotUpperScale
            // 
            this.labelPlotUpperScale.Anchor = AnchorStyles.Top;
            this.labelPlotUpperScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotUpperScale.Location = new System.Drawing.Point(208, 101);
            this.labelPlotUpperScale.Name = "labelPlotUpperScale";
            this.labelPlotUpperScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotUpperScale.Text = "1.00";
            // 
            // textBoxPlotAltitudeError
            // 
            this.textBoxPlotAltitudeError.Anchor = AnchorStyles.Top;
            this.textBoxPlotAltitudeError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotAltitudeError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotAltitudeError.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotAltitudeError.Location = new System.Drawing.Point(133, 229);
            this.textBoxPlotAltitudeError.Multiline = true;
            this.textBoxPlotAltitudeError.Name = "textBoxPlotAltitudeError";
            this.textBoxPlotAltitudeError.Size = new System.Drawing.Size(50, 19);
            this.textBoxPlotAltitudeError.TabIndex = 137;
            this.textBoxPlotAltitudeError.TextAlign = HorizontalAlignment.Center;
            // 
            // textBoxPlotEastingError
            // 
            this.textBoxPlotEastingError.Anchor = AnchorStyles.Top;
            this.textBoxPlotEastingError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotEastingError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotEastingError.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotEastingError.Location = new System.Drawing.Point(133, 211);
            this.textBoxPlotEastingError.Multiline = true;
            this.textBoxPlotEastingError.Name = "textBoxPlotEastingError";
            this.textBoxPlotEastingError.Size = new System.Drawing.Size(50, 19);
            this.textBoxPlotEastingError.TabIndex = 138;
            this.textBoxPlotEastingError.TextAlign = HorizontalAlignment.Center;
            // 
            // textBoxPlotNorthingError
            // 
            this.textBoxPlotNorthingError.Anchor = AnchorStyles.Top;
            this.textBoxPlotNorthingError.BackColor = System.Drawing.Color.White;
            this.textBoxPlotNorthingError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotNorthingError.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotNorthingError.Location = new System.Drawing.Point(133, 193);
            this.textBoxPlotNorthingError.Multiline = true;
            this.textBoxPlotNorthingError.Name = "textBoxPlotNorthingError";
            this.textBoxPlotNorthingError.Size = new System.Drawing.Size(50, 19);
            this.textBoxPlotNorthingError.TabIndex = 139;
            this.textBoxPlotNorthingError.TextAlign = HorizontalAlignment.Center;
            // 
            // labelAltitudeError
            // 
            this.labelAltitudeError.Anchor = AnchorStyles.Top;
            this.labelAltitudeError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelAltitudeError.ForeColor = System.Drawing.Color.Black;
            this.labelAltitudeError.Location = new System.Drawing.Point(4, 230);
            this.labelAltitudeError.Name = "labelAltitudeError";
            this.labelAltitudeError.Size = new System.Drawing.Size(118, 20);
            this.labelAltitudeError.Text = "Altitude Error";
            // 
            // labelEastingError
            // 
            this.labelEastingError.Anchor = AnchorStyles.Top;
            this.labelEastingError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelEastingError.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelEastingError.Location = new System.Drawing.Point(4, 212);
            this.labelEastingError.Name = "labelEastingError";
            this.labelEastingError.Size = new System.Drawing.Size(118, 20);
            this.labelEastingError.Text = "Longitude Error";
            // 
            // labelNorthingError
            // 
            this.labelNorthingError.Anchor = AnchorStyles.Top;
            this.labelNorthingError.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelNorthingError.ForeColor = System.Drawing.Color.Blue;
            this.labelNorthingError.Location = new System.Drawing.Point(4, 194);
            this.labelNorthingError.Name = "labelNorthingError";
            this.labelNorthingError.Size = new System.Drawing.Size(118, 20);
            this.labelNorthingError.Text = "Latitude Error";
            // 
            // buttonSnapshot
            // 
            this.buttonSnapshot.Anchor = AnchorStyles.Top;
            this.buttonSnapshot.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.buttonSnapshot.Location = new System.Drawing.Point(167, 22);
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.Size = new System.Drawing.Size(71, 17);
            this.buttonSnapshot.TabIndex = 136;
            this.buttonSnapshot.Text = "Snap Shot";
            // 
            // labelReferencePosition
            // 
            this.labelReferencePosition.Anchor = AnchorStyles.Top;
            this.labelReferencePosition.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelReferencePosition.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.labelReferencePosition.Location = new System.Drawing.Point(4, 22);
            this.labelReferencePosition.Name = "labelReferencePosition";
            this.labelReferencePosition.Size = new System.Drawing.Size(115, 15);
            this.labelReferencePosition.Text = "Reference";
            // 
            // comboBoxPlotReferenceAltitudeUnits
            // 
            this.comboBoxPlotReferenceAltitudeUnits.Anchor = AnchorStyles.Top;
            this.comboBoxPlotReferenceAltitudeUnits.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceAltitudeUnits.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPlotReferenceAltitudeUnits.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.comboBoxPlotReferenceAltitudeUnits.Items.Add("m");
            this.comboBoxPlotReferenceAltitudeUnits.Items.Add("ft");
            this.comboBoxPlotReferenceAltitudeUnits.Location = new System.Drawing.Point(181, 80);
            this.comboBoxPlotReferenceAltitudeUnits.Name = "comboBoxPlotReferenceAltitudeUnits";
            this.comboBoxPlotReferenceAltitudeUnits.Size = new System.Drawing.Size(57, 20);
            this.comboBoxPlotReferenceAltitudeUnits.TabIndex = 135;
            // 
            // textBoxPlotReferenceAltitude
            // 
            this.textBoxPlotReferenceAltitude.Anchor = AnchorStyles.Top;
            this.textBoxPlotReferenceAltitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceAltitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotReferenceAltitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotReferenceAltitude.Location = new System.Drawing.Point(67, 80);
            this.textBoxPlotReferenceAltitude.Multiline = true;
            this.textBoxPlotReferenceAltitude.Name = "textBoxPlotReferenceAltitude";
            this.textBoxPlotReferenceAltitude.Size = new System.Drawing.Size(110, 19);
            this.textBoxPlotReferenceAltitude.TabIndex = 134;
            this.textBoxPlotReferenceAltitude.TextAlign = HorizontalAlignment.Center;
            // 
            // comboBoxPlotReferenceDMSLatitude
            // 
            this.comboBoxPlotReferenceDMSLatitude.Anchor = AnchorStyles.Top;
            this.comboBoxPlotReferenceDMSLatitude.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceDMSLatitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPlotReferenceDMSLatitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.comboBoxPlotReferenceDMSLatitude.Items.Add("DMS");
            this.comboBoxPlotReferenceDMSLatitude.Items.Add("DMM");
            this.comboBoxPlotReferenceDMSLatitude.Items.Add("DDD");
            this.comboBoxPlotReferenceDMSLatitude.Location = new System.Drawing.Point(181, 40);
            this.comboBoxPlotReferenceDMSLatitude.Name = "comboBoxPlotReferenceDMSLatitude";
            this.comboBoxPlotReferenceDMSLatitude.Size = new System.Drawing.Size(57, 20);
            this.comboBoxPlotReferenceDMSLatitude.TabIndex = 133;
            // 
            // textBoxPlotReferenceLatitude
            // 
            this.textBoxPlotReferenceLatitude.Anchor = AnchorStyles.Top;
            this.textBoxPlotReferenceLatitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceLatitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotReferenceLatitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotReferenceLatitude.Location = new System.Drawing.Point(67, 40);
            this.textBoxPlotReferenceLatitude.Multiline = true;
            this.textBoxPlotReferenceLatitude.Name = "textBoxPlotReferenceLatitude";
            this.textBoxPlotReferenceLatitude.Size = new System.Drawing.Size(110, 19);
            this.textBoxPlotReferenceLatitude.TabIndex = 132;
            this.textBoxPlotReferenceLatitude.TextAlign = HorizontalAlignment.Center;
            // 
            // textBoxPlotReferenceLongitude
            // 
            this.textBoxPlotReferenceLongitude.Anchor = AnchorStyles.Top;
            this.textBoxPlotReferenceLongitude.BackColor = System.Drawing.Color.White;
            this.textBoxPlotReferenceLongitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPlotReferenceLongitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.textBoxPlotReferenceLongitude.Location = new System.Drawing.Point(67, 60);
            this.textBoxPlotReferenceLongitude.Multiline = true;
            this.textBoxPlotReferenceLongitude.Name = "textBoxPlotReferenceLongitude";
            this.textBoxPlotReferenceLongitude.Size = new System.Drawing.Size(110, 19);
            this.textBoxPlotReferenceLongitude.TabIndex = 131;
            this.textBoxPlotReferenceLongitude.TextAlign = HorizontalAlignment.Center;
            // 
            // labelPlotAltitude
            // 
            this.labelPlotAltitude.Anchor = AnchorStyles.Top;
            this.labelPlotAltitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotAltitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.labelPlotAltitude.Location = new System.Drawing.Point(4, 83);
            this.labelPlotAltitude.Name = "labelPlotAltitude";
            this.labelPlotAltitude.Size = new System.Drawing.Size(66, 20);
            this.labelPlotAltitude.Text = "Altitude";
            // 
            // labelPlotLongitude
            // 
            this.labelPlotLongitude.Anchor = AnchorStyles.Top;
            this.labelPlotLongitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotLongitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.labelPlotLongitude.Location = new System.Drawing.Point(4, 63);
            this.labelPlotLongitude.Name = "labelPlotLongitude";
            this.labelPlotLongitude.Size = new System.Drawing.Size(66, 20);
            this.labelPlotLongitude.Text = "Longitude";
            // 
            // labelPlotLatitude
            // 
            this.labelPlotLatitude.Anchor = AnchorStyles.Top;
            this.labelPlotLatitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPlotLatitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.labelPlotLatitude.Location = new System.Drawing.Point(4, 43);
            this.labelPlotLatitude.Name = "labelPlotLatitude";
            this.labelPlotLatitude.Size = new System.Drawing.Size(66, 20);
            this.labelPlotLatitude.Text = "Latitude";
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Anchor = AnchorStyles.Top;
            this.buttonZoomOut.Location = new System.Drawing.Point(23, 101);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(18, 14);
            this.buttonZoomOut.TabIndex = 164;
            this.buttonZoomOut.Text = "-";
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Anchor = AnchorStyles.Top;
            this.buttonZoomIn.Location = new System.Drawing.Point(3, 101);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(18, 14);
            this.buttonZoomIn.TabIndex = 163;
            this.buttonZoomIn.Text = "+";
            // 
            // comboBoxPlotReferenceDMSLongitude
            // 
            this.comboBoxPlotReferenceDMSLongitude.Anchor = AnchorStyles.Top;
            this.comboBoxPlotReferenceDMSLongitude.BackColor = System.Drawing.Color.White;
            this.comboBoxPlotReferenceDMSLongitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPlotReferenceDMSLongitude.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.comboBoxPlotReferenceDMSLongitude.Items.Add("DMS");
            this.comboBoxPlotReferenceDMSLongitude.Items.Add("DMM");
            this.comboBoxPlotReferenceDMSLongitude.Items.Add("DDD");
            this.comboBoxPlotReferenceDMSLongitude.Location = new System.Drawing.Point(181, 60);
            this.comboBoxPlotReferenceDMSLongitude.Name = "comboBoxPlotReferenceDMSLongitude";
            this.comboBoxPlotReferenceDMSLongitude.Size = new System.Drawing.Size(57, 20);
            this.comboBoxPlotReferenceDMSLongitude.TabIndex = 188;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.zoomInMenuItem);
            this.contextMenu1.MenuItems.Add(this.zoomOutMenuItem);
            this.contextMenu1.MenuItems.Add(this.scrollLeftMenuItem);
            this.contextMenu1.MenuItems.Add(this.scrollRightMenuItem);
            // 
            // zoomInMenuItem
            // 
            this.zoomInMenuItem.Text = "Zoom In";
            // 
            // zoomOutMenuItem
            // 
            this.zoomOutMenuItem.Text = "Zoom Out";
            // 
            // scrollLeftMenuItem
            // 
            this.scrollLeftMenuItem.Text = "Scroll Left";
            // 
            // scrollRightMenuItem
            // 
            this.scrollRightMenuItem.Text = "Scroll Right";
            // 
            // panelPositionErrorPlot
            // 
            this.panelPositionErrorPlot.Anchor = AnchorStyles.Top;
            this.panelPositionErrorPlot.ContextMenu = this.contextMenu1;
            this.panelPositionErrorPlot.Controls.Add(this.buttonXRight);
            this.panelPositionErrorPlot.Controls.Add(this.buttonXLeft);
            this.panelPositionErrorPlot.Location = new System.Drawing.Point(3, 103);
            this.panelPositionErrorPlot.Name = "panelPositionErrorPlot";
            this.panelPositionErrorPlot.Size = new System.Drawing.Size(194, 76);
            // 
            // buttonXRight
            // 
            this.buttonXRight.Anchor = AnchorStyles.Top;
            this.buttonXRight.Location = new System.Drawing.Point(20, 60);
            this.buttonXRight.Name = "buttonXRight";
            this.buttonXRight.Size = new System.Drawing.Size(18, 14);
            this.buttonXRight.TabIndex = 213;
            this.buttonXRight.Text = ">";
            // 
            // buttonXLeft
            // 
            this.buttonXLeft.Anchor = AnchorStyles.Top;
            this.buttonXLeft.Location = new System.Drawing.Point(0, 60);
            this.buttonXLeft.Name = "buttonXLeft";
            this.buttonXLeft.Size = new System.Drawing.Size(18, 14);
            this.buttonXLeft.TabIndex = 212;
            this.buttonXLeft.Text = "<";
            // 
            // PlotControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBoxPlotReferenceDMSLongitude);
            this.Controls.Add(this.buttonZoomOut);
            this.Controls.Add(this.buttonZoomIn);
            this.Controls.Add(this.labelPlotAltitudeErrorUnits);
            this.Controls.Add(this.labelPlotLongitudeErrorUnits);
            this.Controls.Add(this.labelPlotLatitudeErrorUnits);
            this.Controls.Add(this.buttonUseThisPoint);
            this.Controls.Add(this.labelPlotLowerScale);
            this.Controls.Add(this.labelPlotScaleX0);
            this.Controls.Add(this.labelPlotScaleX1);
            this.Controls.Add(this.labelPlotScaleX2);
            this.Controls.Add(this.labelPlotScaleX3);
            this.Controls.Add(this.labelPlotScaleX4);
            this.Controls.Add(this.labelPlotScaleX5);
            this.Controls.Add(this.labelMiddleLowScale);
            this.Controls.Add(this.labelCenterScale);
            this.Controls.Add(this.labelPlotMiddleUpScale);
            this.Controls.Add(this.textBoxPlotAltitudeError);
            this.Controls.Add(this.textBoxPlotEastingError);
            this.Controls.Add(this.textBoxPlotNorthingError);
            this.Controls.Add(this.labelAltitudeError);
            this.Controls.Add(this.labelEastingError);
            this.Controls.Add(this.labelNorthingError);
            this.Controls.Add(this.buttonSnapshot);
            this.Controls.Add(this.labelReferencePosition);
            this.Controls.Add(this.comboBoxPlotReferenceAltitudeUnits);
            this.Controls.Add(this.textBoxPlotReferenceAltitude);
            this.Controls.Add(this.comboBoxPlotReferenceDMSLatitude);
            this.Controls.Add(this.textBoxPlotReferenceLatitude);
            this.Controls.Add(this.textBoxPlotReferenceLongitude);
            this.Controls.Add(this.labelPlotAltitude);
            this.Controls.Add(this.labelPlotLongitude);
            this.Controls.Add(this.labelPlotLatitude);
            this.Controls.Add(this.panel1); 
            this.Controls.Add(this.panelPositionErrorPlot);
            this.Controls.Add(this.labelPlotUpperScale);
            this.Name = "PlotControl";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.panelPositionErrorPlot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
