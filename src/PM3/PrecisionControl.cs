/*
 * Builds a fixed-layout WinForms panel of GNSS precision readouts: HDOP, VDOP and PDOP boxes,
 * latitude, longitude and altitude precision with unit and probability pickers, error-ellipse a, b
 * and azimuth boxes, and a 130-pixel square custom panel framed by scale labels that start at "0".
 * The code here wires no event handlers and writes no values, and the control fields are
 * protected, so derived classes can fill them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class PrecisionControl : UserControl
    {
        #region //UTILITIES
        private System.ComponentModel.IContainer components;

        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;

        /// <summary>
        /// Disposes the component container only on an explicit Dispose call, not from a finalizer,
        /// then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set and resumed without forcing a pass.
        /// AutoScroll matters because the 240-wide header and the probability combo, which ends at
        /// x 241, extend past the 227-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxAltitudePrecision = new System.Windows.Forms.TextBox();
            this.textBoxErrorEllipseAzimuth = new System.Windows.Forms.TextBox();
            this.labelPrecisionScaleBottomRight = new System.Windows.Forms.Label();
            this.labelPrecisionScaleBottomLeft = new System.Windows.Forms.Label();
            this.labelPrecisionScaleTopLeft = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelPrecisionZero1 = new System.Windows.Forms.Label();
            this.labelPrecisionAzimuthDegrees = new System.Windows.Forms.Label();
            this.textBoxErrorEllipseB = new System.Windows.Forms.TextBox();
            this.textBoxErrorEllipseA = new System.Windows.Forms.TextBox();
            this.labelErrorEllipseAzimuth = new System.Windows.Forms.Label();
            this.labelErrorEllipseB = new System.Windows.Forms.Label();
            this.labelErrorEllipseA = new System.Windows.Forms.Label();
            this.comboBoxPrecisionProbability = new System.Windows.Forms.ComboBox();
            this.labelAltitudePrecision = new System.Windows.Forms.Label();
            this.textBoxEastingPrecision = new System.Windows.Forms.TextBox();
            this.labelEastingPrecision = new System.Windows.Forms.Label();
            this.comboBoxPrecisionUnits = new System.Windows.Forms.ComboBox();
            this.textBoxNorthingPrecision = new System.Windows.Forms.TextBox();
            this.labelNorthingPrecision = new System.Windows.Forms.Label();
            this.textBoxPrecisionPDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionPDOP = new System.Windows.Forms.Label();
            this.textBoxPrecisionVDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionVDOP = new System.Windows.Forms.Label();
            this.textBoxPrecisionHDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionHDOP = new System.Windows.Forms.Label();
            this.labelPrecisionScaleTopRight = new System.Windows.Forms.Label();
            this.panelPrecisionErrorEllipse = new CustomControls.CustomPanel();
            this.panel1.SuspendLayout();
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
            this.labelTitle.Text = "GNSS - Precision";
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
            // textBoxAltitudePrecision
            // 
            this.textBoxAltitudePrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAltitudePrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxAltitudePrecision.Location = new System.Drawing.Point(119, 79);
            this.textBoxAltitudePrecision.Multiline = true;
            this.textBoxAltitudePrecision.Name = "textBoxAltitudePrecision";
            this.textBoxAltitudePrecision.Size = new System.Drawing.Size(42, 19);
            this.textBoxAltitudePrecision.TabIndex = 75;
            this.textBoxAltitudePrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxErrorEllipseAzimuth
            // 
            this.textBoxErrorEllipseAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseAzimuth.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxErrorEllipseAzimuth.Location = new System.Drawing.Point(179, 224);
            this.textBoxErrorEllipseAzimuth.Multiline = true;
            this.textBoxErrorEllipseAzimuth.Name = "textBoxErrorEllipseAzimuth";
            this.textBoxErrorEllipseAzimuth.Size = new System.Drawing.Size(42, 19);
            this.textBoxErrorEllipseAzimuth.TabIndex = 77;
            this.textBoxErrorEllipseAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionScaleBottomRight
            // 
            this.labelPrecisionScaleBottomRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleBottomRight.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionScaleBottomRight.Location = new System.Drawing.Point(127, 239);
            this.labelPrecisionScaleBottomRight.Name = "labelPrecisionScaleBottomRight";
            this.labelPrecisionScaleBottomRight.Size = new System.Drawing.Size(56, 13);
            this.labelPrecisionScaleBottomRight.Text = "0";
            this.labelPrecisionScaleBottomRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPrecisionScaleBottomLeft
            // 
            this.labelPrecisionScaleBottomLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleBottomLeft.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionScaleBottomLeft.Location = new System.Drawing.Point(-3, 239);
            this.labelPrecisionScaleBottomLeft.Name = "labelPrecisionScaleBottomLeft";
            this.labelPrecisionScaleBottomLeft.Size = new System.Drawing.Size(60, 13);
            this.labelPrecisionScaleBottomLeft.Text = "0";
            this.labelPrecisionScaleBottomLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPrecisionScaleTopLeft
            // 
            this.labelPrecisionScaleTopLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleTopLeft.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionScaleTopLeft.Location = new System.Drawing.Point(-4, 98);
            this.labelPrecisionScaleTopLeft.Name = "labelPrecisionScaleTopLeft";
            this.labelPrecisionScaleTopLeft.Size = new System.Drawing.Size(60, 13);
            this.labelPrecisionScaleTopLeft.Text = "0";
            this.labelPrecisionScaleTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(85, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(13, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(156, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.Text = "0";
            // 
            // labelPrecisionZero1
            // 
            this.labelPrecisionZero1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionZero1.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionZero1.Location = new System.Drawing.Point(85, 97);
            this.labelPrecisionZero1.Name = "labelPrecisionZero1";
            this.labelPrecisionZero1.Size = new System.Drawing.Size(14, 13);
            this.labelPrecisionZero1.Text = "0";
            // 
            // labelPrecisionAzimuthDegrees
            // 
            this.labelPrecisionAzimuthDegrees.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionAzimuthDegrees.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionAzimuthDegrees.Location = new System.Drawing.Point(220, 224);
            this.labelPrecisionAzimuthDegrees.Name = "labelPrecisionAzimuthDegrees";
            this.labelPrecisionAzimuthDegrees.Size = new System.Drawing.Size(10, 18);
            this.labelPrecisionAzimuthDegrees.Text = "°";
            // 
            // textBoxErrorEllipseB
            // 
            this.textBoxErrorEllipseB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseB.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxErrorEllipseB.Location = new System.Drawing.Point(179, 176);
            this.textBoxErrorEllipseB.Multiline = true;
            this.textBoxErrorEllipseB.Name = "textBoxErrorEllipseB";
            this.textBoxErrorEllipseB.Size = new System.Drawing.Size(42, 19);
            this.textBoxErrorEllipseB.TabIndex = 78;
            this.textBoxErrorEllipseB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxErrorEllipseA
            // 
            this.textBoxErrorEllipseA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseA.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxErrorEllipseA.Location = new System.Drawing.Point(179, 123);
            this.textBoxErrorEllipseA.Multiline = true;
            this.textBoxErrorEllipseA.Name = "textBoxErrorEllipseA";
            this.textBoxErrorEllipseA.Size = new System.Drawing.Size(42, 19);
            this.textBoxErrorEllipseA.TabIndex = 79;
            this.textBoxErrorEllipseA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelErrorEllipseAzimuth
            // 
            this.labelErrorEllipseAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseAzimuth.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelErrorEllipseAzimuth.Location = new System.Drawing.Point(176, 209);
            this.labelErrorEllipseAzimuth.Name = "labelErrorEllipseAzimuth";
            this.labelErrorEllipseAzimuth.Size = new System.Drawing.Size(50, 18);
            this.labelErrorEllipseAzimuth.Text = "Azimuth";
            // 
            // labelErrorEllipseB
            // 
            this.labelErrorEllipseB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseB.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelErrorEllipseB.Location = new System.Drawing.Point(179, 160);
            this.labelErrorEllipseB.Name = "labelErrorEllipseB";
            this.labelErrorEllipseB.Size = new System.Drawing.Size(48, 18);
            this.labelErrorEllipseB.Text = "b (1σ)";
            // 
            // labelErrorEllipseA
            // 
            this.labelErrorEllipseA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseA.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelErrorEllipseA.Location = new System.Drawing.Point(179, 107);
            this.labelErrorEllipseA.Name = "labelErrorEllipseA";
            this.labelErrorEllipseA.Size = new System.Drawing.Size(48, 18);
            this.labelErrorEllipseA.Text = "a (1σ)";
            // 
            // comboBoxPrecisionProbability
            // 
            this.comboBoxPrecisionProbability.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxPrecisionProbability.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPrecisionProbability.Items.Add("CEP (50%)");
            this.comboBoxPrecisionProbability.Items.Add("1σ (66%)");
            this.comboBoxPrecisionProbability.Items.Add("2σ (95%)");
            this.comboBoxPrecisionProbability.Items.Add("3σ (99%)");
            this.comboBoxPrecisionProbability.Location = new System.Drawing.Point(161, 79);
            this.comboBoxPrecisionProbability.Name = "comboBoxPrecisionProbability";
            this.comboBoxPrecisionProbability.Size = new System.Drawing.Size(80, 20);
            this.comboBoxPrecisionProbability.TabIndex = 76;
            // 
            // labelAltitudePrecision
            // 
            this.labelAltitudePrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAltitudePrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelAltitudePrecision.Location = new System.Drawing.Point(6, 80);
            this.labelAltitudePrecision.Name = "labelAltitudePrecision";
            this.labelAltitudePrecision.Size = new System.Drawing.Size(110, 18);
            this.labelAltitudePrecision.Text = "Altitude Precision";
            // 
            // textBoxEastingPrecision
            // 
            this.textBoxEastingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxEastingPrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxEastingPrecision.Location = new System.Drawing.Point(119, 61);
            this.textBoxEastingPrecision.Multiline = true;
            this.textBoxEastingPrecision.Name = "textBoxEastingPrecision";
            this.textBoxEastingPrecision.Size = new System.Drawing.Size(42, 19);
            this.textBoxEastingPrecision.TabIndex = 74;
            this.textBoxEastingPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEastingPrecision
            // 
            this.labelEastingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelEastingPrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelEastingPrecision.Location = new System.Drawing.Point(6, 62);
            this.labelEastingPrecision.Name = "labelEastingPrecision";
            this.labelEastingPrecision.Size = new System.Drawing.Size(124, 18);
            this.labelEastingPrecision.Text = "Longitude Precision";
            // 
            // comboBoxPrecisionUnits
            // 
            this.comboBoxPrecisionUnits.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxPrecisionUnits.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPrecisionUnits.Items.Add("m");
            this.comboBoxPrecisionUnits.Items.Add("ft");
            this.comboBoxPrecisionUnits.Location = new System.Drawing.Point(169, 51);
            this.comboBoxPrecisionUnits.Name = "comboBoxPrecisionUnits";
            this.comboBoxPrecisionUnits.Size = new System.Drawing.Size(62, 20);
            this.comboBoxPrecisionUnits.TabIndex = 73;
            // 
            // textBoxNorthingPrecision
            // 
            this.textBoxNorthingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxNorthingPrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxNorthingPrecision.Location = new System.Drawing.Point(119, 43);
            this.textBoxNorthingPrecision.Multiline = true;
            this.textBoxNorthingPrecision.Name = "textBoxNorthingPrecision";
            this.textBoxNorthingPrecision.Size = new System.Drawing.Size(42, 19);
            this.textBoxNorthingPrecision.TabIndex = 72;
            this.textBoxNorthingPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNorthingPrecision
            // 
            this.labelNorthingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelNorthingPrecision.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelNorthingPrecision.Location = new System.Drawing.Point(6, 44);
            this.labelNorthingPrecision.Name = "labelNorthingPrecision";
            this.labelNorthingPrecision.Size = new System.Drawing.Size(110, 18);
            this.labelNorthingPrecision.Text = "Latitude Precision";
            // 
            // textBoxPrecisionPDOP
            // 
            this.textBoxPrecisionPDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionPDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPrecisionPDOP.Location = new System.Drawing.Point(196, 22);
            this.textBoxPrecisionPDOP.Multiline = true;
            this.textBoxPrecisionPDOP.Name = "textBoxPrecisionPDOP";
            this.textBoxPrecisionPDOP.Size = new System.Drawing.Size(42, 19);
            this.textBoxPrecisionPDOP.TabIndex = 71;
            this.textBoxPrecisionPDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionPDOP
            // 
            this.labelPrecisionPDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionPDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionPDOP.Location = new System.Drawing.Point(160, 24);
            this.labelPrecisionPDOP.Name = "labelPrecisionPDOP";
            this.labelPrecisionPDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionPDOP.Text = "PDOP";
            // 
            // textBoxPrecisionVDOP
            // 
            this.textBoxPrecisionVDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionVDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPrecisionVDOP.Location = new System.Drawing.Point(118, 22);
            this.textBoxPrecisionVDOP.Multiline = true;
            this.textBoxPrecisionVDOP.Name = "textBoxPrecisionVDOP";
            this.textBoxPrecisionVDOP.Size = new System.Drawing.Size(42, 19);
            this.textBoxPrecisionVDOP.TabIndex = 70;
            this.textBoxPrecisionVDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionVDOP
            // 
            this.labelPrecisionVDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionVDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionVDOP.Location = new System.Drawing.Point(81, 24);
            this.labelPrecisionVDOP.Name = "labelPrecisionVDOP";
            this.labelPrecisionVDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionVDOP.Text = "VDOP";
            // 
            // textBoxPrecisionHDOP
            // 
            this.textBoxPrecisionHDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionHDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPrecisionHDOP.Location = new System.Drawing.Point(39, 22);
            this.textBoxPrecisionHDOP.Multiline = true;
            this.textBoxPrecisionHDOP.Name = "textBoxPrecisionHDOP";
            this.textBoxPrecisionHDOP.Size = new System.Drawing.Size(42, 19);
            this.textBoxPrecisionHDOP.TabIndex = 69;
            this.textBoxPrecisionHDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionHDOP
            // 
            this.labelPrecisionHDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionHDOP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionHDOP.Location = new System.Drawing.Point(3, 24);
            this.labelPrecisionHDOP.Name = "labelPrecisionHDOP";
            this.labelPrecisionHDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionHDOP.Text = "HDOP";
            // 
            // labelPrecisionScaleTopRight
            // 
            this.labelPrecisionScaleTopRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleTopRight.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPrecisionScaleTopRight.Location = new System.Drawing.Point(123, 98);
            this.labelPrecisionScaleTopRight.Name = "labelPrecisionScaleTopRight";
            this.labelPrecisionScaleTopRight.Size = new System.Drawing.Size(68, 13);
            this.labelPrecisionScaleTopRight.Text = "0";
            this.labelPrecisionScaleTopRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelPrecisionErrorEllipse
            // 
            this.panelPrecisionErrorEllipse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelPrecisionErrorEllipse.Location = new System.Drawing.Point(25, 109);
            this.panelPrecisionErrorEllipse.Name = "panelPrecisionErrorEllipse";
            this.panelPrecisionErrorEllipse.Size = new System.Drawing.Size(130, 130);
            // 
            // PrecisionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panelPrecisionErrorEllipse);
            this.Controls.Add(this.textBoxAltitudePrecision);
            this.Controls.Add(this.textBoxErrorEllipseAzimuth);
            this.Controls.Add(this.labelPrecisionScaleBottomRight);
            this.Controls.Add(this.labelPrecisionScaleBottomLeft);
            this.Controls.Add(this.labelPrecisionScaleTopLeft);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPrecisionZero1);
            this.Controls.Add(this.labelPrecisionAzimuthDegrees);
            this.Controls.Add(this.textBoxErrorEllipseB);
            this.Controls.Add(this.textBoxErrorEllipseA);
            this.Controls.Add(this.labelErrorEllipseAzimuth);
            this.Controls.Add(this.labelErrorEllipseB);
            this.Controls.Add(this.labelErrorEllipseA);
            this.Controls.Add(this.comboBoxPrecisionProbability);
            this.Controls.Add(this.labelAltitudePrecision);
            this.Controls.Add(this.textBoxEastingPrecision);
            this.Controls.Add(this.labelEastingPrecision);
            this.Controls.Add(this.comboBoxPrecisionUnits);
            this.Controls.Add(this.textBoxNorthingPrecision);
            this.Controls.Add(this.labelNorthingPrecision);
            this.Controls.Add(this.textBoxPrecisionPDOP);
            this.Controls.Add(this.labelPrecisionPDOP);
            this.Controls.Add(this.textBoxPrecisionVDOP);
            this.Controls.Add(this.labelPrecisionVDOP);
            this.Controls.Add(this.textBoxPrecisionHDOP);
            this.Controls.Add(this.labelPrecisionHDOP);
            this.Controls.Add(this.labelPrecisionScaleTopRight);
            this.Controls.Add(this.panel1);
            this.Name = "PrecisionControl";
            this.Size = new System.Drawing.Size(227, 237);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region //MY CODE

        protected CustomControls.CustomPanel panelPrecisionErrorEllipse;
        protected System.Windows.Forms.TextBox textBoxAltitudePrecision;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseAzimuth;
        protected System.Windows.Forms.Label labelPrecisionScaleBottomRight;
        protected System.Windows.Forms.Label labelPrecisionScaleBottomLeft;
        protected System.Windows.Forms.Label labelPrecisionScaleTopLeft;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label labelPrecisionZero1;
        protected System.Windows.Forms.Label labelPrecisionAzimuthDegrees;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseB;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseA;
        protected System.Windows.Forms.Label labelErrorEllipseAzimuth;
        protected System.Windows.Forms.Label labelErrorEllipseB;
        protected System.Windows.Forms.Label labelErrorEllipseA;
        protected System.Windows.Forms.ComboBox comboBoxPrecisionProbability;
        protected System.Windows.Forms.Label labelAltitudePrecision;
        protected System.Windows.Forms.TextBox textBoxEastingPrecision;
        protected System.Windows.Forms.Label labelEastingPrecision;
        protected System.Windows.Forms.ComboBox comboBoxPrecisionUnits;
        protected System.Windows.Forms.TextBox textBoxNorthingPrecision;
        protected System.Windows.Forms.Label labelNorthingPrecision;
        protected System.Windows.Forms.TextBox textBoxPrecisionPDOP;
        protected System.Windows.Forms.Label labelPrecisionPDOP;
        protected System.Windows.Forms.TextBox textBoxPrecisionVDOP;
        protected System.Windows.Forms.Label labelPrecisionVDOP;
        protected System.Windows.Forms.TextBox textBoxPrecisionHDOP;
        protected System.Windows.Forms.Label labelPrecisionHDOP;
        protected System.Windows.Forms.Label labelPrecisionScaleTopRight;

        /// <summary>
        /// Every control field stays null until InitializeComponent runs, so it must come first.
        /// </summary>
        public PrecisionControl()
        {
            InitializeComponent();
        }
        #endregion
    }
}
