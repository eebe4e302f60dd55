namespace PM3 {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SBASControl : System.Windows.Forms.UserControl {
        private IContainer components;
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected CustomControls.CustomPanel panelBERErrorPlot;
        protected TextBox textBoxPRN2_Az;
        protected TextBox textBoxPRN2_Ele;
        protected TextBox textBoxPRN2_Lon;
        protected TextBox textBoxPRN1_Az;
        protected TextBox textBoxPRN1_Ele;
        protected TextBox textBoxPRN1_Lon;
        protected TextBox textBoxPRN3;
        protected TextBox textBoxPRN2;
        protected TextBox textBoxPRN1;
        protected RadioButton radioButtonSBASPRNManual;
        protected RadioButton radioButtonSBASAutoMode;
        protected TextBox textBoxPRN3_Lon;
        protected TextBox textBoxPRN3_Ele;
        protected TextBox textBoxPRN3_Az;
        protected CustomControls.VerticalProgressBar verticalProgressBar1;
        protected CustomControls.VerticalProgressBar verticalProgressBar2;
        protected CustomControls.VerticalProgressBar verticalProgressBar3;
        protected System.Windows.Forms.Label labelPlotScaleX0;
        protected System.Windows.Forms.Label labelPlotScaleX1;
        protected System.Windows.Forms.Label labelPlotScaleX2;
        protected System.Windows.Forms.Label labelPlotScaleX3;
        protected System.Windows.Forms.Label labelPlotScaleX4;
        protected System.Windows.Forms.Label labelPlotScaleX5;
        protected System.Windows.Forms.Label labelPlotLowerScale;
        protected System.Windows.Forms.Label labelMiddleLowScale;
        protected System.Windows.Forms.Label labelCenterScale;
        protected System.Windows.Forms.Label labelPlotMiddleUpScale;
        protected System.Windows.Forms.Label labelPlotUpperScale;
        protected System.Windows.Forms.Label labelPRN1_BER;
        protected System.Windows.Forms.Label labelPRN2_BER;
        protected System.Windows.Forms.Label labelPRN3_BER;
        protected ComboBox comboBoxSBASPRN3;
        protected ComboBox comboBoxSBASPRN2;
        protected ComboBox comboBoxSBASPRN1;
        protected Label labelBER;
        protected Label labelChannel3PRN;
        protected Label labelChannel2PRN;
        protected Label labelElevationPRN1;
        protected Label labelLongitudePRN1;
        protected Label labelAzimuthPRN1;
        protected Label labelChannel1PRN;
        protected Label labelPRN1;
        protected Button buttonXRight;
        protected Button buttonXLeft;
        protected ContextMenu contextMenu1;
        protected MenuItem scrollLeftMenuItem;
        protected MenuItem scrollRightMenuItem;
        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxPRN2_Az = new System.Windows.Forms.TextBox();
            this.textBoxPRN2_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN2_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Az = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN3 = new System.Windows.Forms.TextBox();
            this.textBoxPRN2 = new System.Windows.Forms.TextBox();
            this.textBoxPRN1 = new System.Windows.Forms.TextBox();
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
            this.comboBoxSBASPRN3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSBASPRN2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSBASPRN1 = new System.Windows.Forms.ComboBox();
            this.radioButtonSBASPRNManual = new System.Windows.Forms.RadioButton();
            this.radioButtonSBASAutoMode = new System.Windows.Forms.RadioButton();
            this.labelPRN1_BER = new System.Windows.Forms.Label();
            this.labelBER = new System.Windows.Forms.Label();
            this.labelChannel3PRN = new System.Windows.Forms.Label();
            this.labelChannel2PRN = new System.Windows.Forms.Label();
            this.labelElevationPRN1 = new System.Windows.Forms.Label();
            this.labelLongitudePRN1 = new System.Windows.Forms.Label();
            this.labelAzimuthPRN1 = new System.Windows.Forms.Label();
            this.labelChannel1PRN = new System.Windows.Forms.Label();
            this.labelPRN2_BER = new System.Windows.Forms.Label();
            this.labelPRN3_BER = new System.Windows.Forms.Label();
            this.labelPRN1 = new System.Windows.Forms.Label();
            this.textBoxPRN3_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN3_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN3_Az = new System.Windows.Forms.TextBox();
            this.panelBERErrorPlot = new CustomControls.CustomPanel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.scrollLeftMenuItem = new System.Windows.Forms.MenuItem();
            this.scrollRightMenuItem = new System.Windows.Forms.MenuItem();
            this.buttonXRight = new System.Windows.Forms.Button();
            this.buttonXLeft = new System.Windows.Forms.Button();
            this.verticalProgressBar3 = new CustomControls.VerticalProgressBar();
            this.verticalProgressBar2 = new CustomControls.VerticalProgressBar();
            this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
            this.panel1.SuspendLayout();
            this.panelBERErrorPlot.SuspendLayout();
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
            this.labelTitle.Text = "SBAS";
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
            // textBoxPRN2_Az
            // 
            this.textBoxPRN2_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Az.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN2_Az.Location = new System.Drawing.Point(113, 211);
            this.textBoxPRN2_Az.Multiline = true;
            this.textBoxPRN2_Az.Name = "textBoxPRN2_Az";
            this.textBoxPRN2_Az.ReadOnly = true;
            this.textBoxPRN2_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Az.TabIndex = 108;
            this.textBoxPRN2_Az.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN2_Ele
            // 
            this.textBoxPRN2_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Ele.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN2_Ele.Location = new System.Drawing.Point(113, 193);
            this.textBoxPRN2_Ele.Multiline = true;
            this.textBoxPRN2_Ele.Name = "textBoxPRN2_Ele";
            this.textBoxPRN2_Ele.ReadOnly = true;
            this.textBoxPRN2_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Ele.TabIndex = 107;
            this.textBoxPRN2_Ele.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN2_Lon
            // 
            this.textBoxPRN2_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Lon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN2_Lon.Location = new System.Drawing.Point(113, 175);
            this.textBoxPRN2_Lon.Multiline = true;
            this.textBoxPRN2_Lon.Name = "textBoxPRN2_Lon";
            this.textBoxPRN2_Lon.ReadOnly = true;
            this.textBoxPRN2_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Lon.TabIndex = 106;
            this.textBoxPRN2_Lon.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Az
            // 
            this.textBoxPRN1_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Az.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN1_Az.Location = new System.Drawing.Point(51, 211);
            this.textBoxPRN1_Az.Multiline = true;
            this.textBoxPRN1_Az.Name = "textBoxPRN1_Az";
            this.textBoxPRN1_Az.ReadOnly = true;
            this.textBoxPRN1_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Az.TabIndex = 105;
            this.textBoxPRN1_Az.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Ele
            // 
            this.textBoxPRN1_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Ele.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN1_Ele.Location = new System.Drawing.Point(51, 193);
            this.textBoxPRN1_Ele.Multiline = true;
            this.textBoxPRN1_Ele.Name = "textBoxPRN1_Ele";
            this.textBoxPRN1_Ele.ReadOnly = true;
            this.textBoxPRN1_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Ele.TabIndex = 104;
            this.textBoxPRN1_Ele.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Lon
            // 
            this.textBoxPRN1_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Lon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN1_Lon.Location = new System.Drawing.Point(51, 175);
            this.textBoxPRN1_Lon.Multiline = true;
            this.textBoxPRN1_Lon.Name = "textBoxPRN1_Lon";
            this.textBoxPRN1_Lon.ReadOnly = true;
            this.textBoxPRN1_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Lon.TabIndex = 103;
            this.textBoxPRN1_Lon.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN3
            // 
            this.textBoxPRN3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN3.Location = new System.Drawing.Point(178, 157);
            this.textBoxPRN3.Name = "textBoxPRN3";
            this.textBoxPRN3.ReadOnly = true;
            this.textBoxPRN3.Size = new System.Drawing.Size(42, 19);
            this.textBoxPRN3.TabIndex = 116;
            // 
            // textBoxPRN2
            // 
            this.textBoxPRN2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN2.Location = new System.Drawing.Point(113, 157);
            this.textBoxPRN2.Name = "textBoxPRN2";
            this.textBoxPRN2.ReadOnly = true;
            this.textBoxPRN2.Size = new System.Drawing.Size(42, 19);
            this.textBoxPRN2.TabIndex = 115;
            // 
            // textBoxPRN1
            // 
            this.textBoxPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN1.Location = new System.Drawing.Point(51, 157);
            this.textBoxPRN1.Name = "textBoxPRN1";
            this.textBoxPRN1.ReadOnly = true;
            this.textBoxPRN1.Size = new System.Drawing.Size(42, 19);
            this.textBoxPRN1.TabIndex = 114;
            // 
            // labelPlotLowerScale
            // 
            this.labelPlotLowerScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotLowerScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotLowerScale.Location = new System.Drawing.Point(212, 91);
            this.labelPlotLowerScale.Name = "labelPlotLowerScale";
            this.labelPlotLowerScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotLowerScale.Text = "0";
            // 
            // labelPlotScaleX0
            // 
            this.labelPlotScaleX0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX0.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX0.Location = new System.Drawing.Point(202, 101);
            this.labelPlotScaleX0.Name = "labelPlotScaleX0";
            this.labelPlotScaleX0.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX0.Text = "0";
            // 
            // labelPlotScaleX1
            // 
            this.labelPlotScaleX1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX1.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX1.Location = new System.Drawing.Point(164, 101);
            this.labelPlotScaleX1.Name = "labelPlotScaleX1";
            this.labelPlotScaleX1.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX1.Text = "100";
            // 
            // labelPlotScaleX2
            // 
            this.labelPlotScaleX2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX2.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX2.Location = new System.Drawing.Point(126, 101);
            this.labelPlotScaleX2.Name = "labelPlotScaleX2";
            this.labelPlotScaleX2.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX2.Text = "200";
            // 
            // labelPlotScaleX3
            // 
            this.labelPlotScaleX3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX3.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX3.Location = new System.Drawing.Point(86, 101);
            this.labelPlotScaleX3.Name = "labelPlotScaleX3";
            this.labelPlotScaleX3.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX3.Text = "300";
            // 
            // labelPlotScaleX4
            // 
            this.labelPlotScaleX4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX4.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX4.Location = new System.Drawing.Point(47, 101);
            this.labelPlotScaleX4.Name = "labelPlotScaleX4";
            this.labelPlotScaleX4.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX4.Text = "400";
            // 
            // labelPlotScaleX5
            // 
            this.labelPlotScaleX5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX5.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotScaleX5.Location = new System.Drawing.Point(9, 101);
            this.labelPlotScaleX5.Name = "labelPlotScaleX5";
            this.labelPlotScaleX5.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX5.Text = "500";
            // 
            // labelMiddleLowScale
            // 
            this.labelMiddleLowScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMiddleLowScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelMiddleLowScale.Location = new System.Drawing.Point(212, 74);
            this.labelMiddleLowScale.Name = "labelMiddleLowScale";
            this.labelMiddleLowScale.Size = new System.Drawing.Size(47, 13);
            this.labelMiddleLowScale.Text = "125";
            // 
            // labelCenterScale
            // 
            this.labelCenterScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCenterScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelCenterScale.Location = new System.Drawing.Point(212, 56);
            this.labelCenterScale.Name = "labelCenterScale";
            this.labelCenterScale.Size = new System.Drawing.Size(47, 13);
            this.labelCenterScale.Text = "250";
            // 
            // labelPlotMiddleUpScale
            // 
            this.labelPlotMiddleUpScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotMiddleUpScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotMiddleUpScale.Location = new System.Drawing.Point(212, 38);
            this.labelPlotMiddleUpScale.Name = "labelPlotMiddleUpScale";
            this.labelPlotMiddleUpScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotMiddleUpScale.Text = "375";
            // 
            // labelPlotUpperScale
            // 
            this.labelPlotUpperScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotUpperScale.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.labelPlotUpperScale.Location = new System.Drawing.Point(212, 20);
            this.labelPlotUpperScale.Name = "labelPlotUpperScale";
            this.labelPlotUpperScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotUpperScale.Text = "500";
            // 
            // comboBoxSBASPRN3
            // 
            this.comboBoxSBASPRN3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxSBASPRN3.Items.Add("120");
            this.comboBoxSBASPRN3.Items.Add("121");
            this.comboBoxSBASPRN3.Items.Add("122");
            this.comboBoxSBASPRN3.Items.Add("123");
            this.comboBoxSBASPRN3.Items.Add("124");
            this.comboBoxSBASPRN3.Items.Add("125");
            this.comboBoxSBASPRN3.Items.Add("126");
            this.comboBoxSBASPRN3.Items.Add("127");
            this.comboBoxSBASPRN3.Items.Add("128");
            this.comboBoxSBASPRN3.Items.Add("129");
            this.comboBoxSBASPRN3.Items.Add("130");
            this.comboBoxSBASPRN3.Items.Add("131");
            this.comboBoxSBASPRN3.Items.Add("132");
            this.comboBoxSBASPRN3.Items.Add("133");
            this.comboBoxSBASPRN3.Items.Add("134");
            this.comboBoxSBASPRN3.Items.Add("135");
            this.comboBoxSBASPRN3.Items.Add("136");
            this.comboBoxSBASPRN3.Items.Add("137");
            this.comboBoxSBASPRN3.Items.Add("138");
            this.comboBoxSBASPRN3.Location = new System.Drawing.Point(178, 156);
            this.comboBoxSBASPRN3.Name = "comboBoxSBASPRN3";
            this.comboBoxSBASPRN3.Size = new System.Drawing.Size(60, 20);
            this.comboBoxSBASPRN3.TabIndex = 102;
            // 
            // comboBoxSBASPRN2
            // 
            this.comboBoxSBASPRN2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxSBASPRN2.Items.Add("120");
            this.comboBoxSBASPRN2.Items.Add("121");
            this.comboBoxSBASPRN2.Items.Add("122");
            this.comboBoxSBASPRN2.Items.Add("123");
            this.comboBoxSBASPRN2.Items.Add("124");
            this.comboBoxSBASPRN2.Items.Add("125");
            this.comboBoxSBASPRN2.Items.Add("126");
            this.comboBoxSBASPRN2.Items.Add("127");
            this.comboBoxSBASPRN2.Items.Add("128");
            this.comboBoxSBASPRN2.Items.Add("129");
            this.comboBoxSBASPRN2.Items.Add("130");
            this.comboBoxSBASPRN2.Items.Add("131");
            this.comboBoxSBASPRN2.Items.Add("132");
            this.comboBoxSBASPRN2.Items.Add("133");
            this.comboBoxSBASPRN2.Items.Add("134");
            this.comboBoxSBASPRN2.Items.Add("135");
            this.comboBoxSBASPRN2.Items.Add("136");
            this.comboBoxSBASPRN2.Items.Add("137");
            this.comboBoxSBASPRN2.Items.Add("138");
            this.comboBoxSBASPRN2.Location = new System.Drawing.Point(113, 156);
            this.comboBoxSBASPRN2.Name = "comboBoxSBASPRN2";
            this.comboBoxSBASPRN2.Size = new System.Drawing.Size(59, 20);
            this.comboBoxSBASPRN2.TabIndex = 101;
            // 
            // comboBoxSBASPRN1
            // 
            this.comboBoxSBASPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxSBASPRN1.Items.Add("120");
            this.comboBoxSBASPRN1.Items.Add("121");
            this.comboBoxSBASPRN1.Items.Add("122");
            this.comboBoxSBASPRN1.Items.Add("123");
            this.comboBoxSBASPRN1.Items.Add("124");
            this.comboBoxSBASPRN1.Items.Add("125");
            this.comboBoxSBASPRN1.Items.Add("126");
            this.comboBoxSBASPRN1.Items.Add("127");
            this.comboBoxSBASPRN1.Items.Add("128");
            this.comboBoxSBASPRN1.Items.Add("129");
            this.comboBoxSBASPRN1.Items.Add("130");
            this.comboBoxSBASPRN1.Items.Add("131");
            this.comboBoxSBASPRN1.Items.Add("132");
            this.comboBoxSBASPRN1.Items.Add("133");
            this.comboBoxSBASPRN1.Items.Add("134");
            this.comboBoxSBASPRN1.Items.Add("135");
            this.comboBoxSBASPRN1.Items.Add("136");
            this.comboBoxSBASPRN1.Items.Add("137");
            this.comboBoxSBASPRN1.Items.Add("138");
            this.comboBoxSBASPRN1.Location = new System.Drawing.Point(51, 156);
            this.comboBoxSBASPRN1.Name = "comboBoxSBASPRN1";
            this.comboBoxSBASPRN1.Size = new System.Drawing.Size(59, 20);
            this.comboBoxSBASPRN1.TabIndex = 100;
            // 
            // radioButtonSBASPRNManual
            // 
            this.radioButtonSBASPRNManual.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioButtonSBASPRNManual.Checked = true;
            this.radioButtonSBASPRNManual.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonSBASPRNManual.Location = new System.Drawing.Point(122, 116);
            this.radioButtonSBASPRNManual.Name = "radioButtonSBASPRNManual";
            this.radioButtonSBASPRNManual.Size = new System.Drawing.Size(100, 20);
            this.radioButtonSBASPRNManual.TabIndex = 113;
            this.radioButtonSBASPRNManual.Text = "Manual Mode";
            // 
            // radioButtonSBASAutoMode
            // 
            this.radioButtonSBASAutoMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioButtonSBASAutoMode.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonSBASAutoMode.Location = new System.Drawing.Point(16, 117);
            this.radioButtonSBASAutoMode.Name = "radioButtonSBASAutoMode";
            this.radioButtonSBASAutoMode.Size = new System.Drawing.Size(100, 20);
            this.radioButtonSBASAutoMode.TabIndex = 112;
            this.radioButtonSBASAutoMode.TabStop = false;
            this.radioButtonSBASAutoMode.Text = "Auto Mode";
            // 
            // labelPRN1_BER
            // 
            this.labelPRN1_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN1_BER.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPRN1_BER.Location = new System.Drawing.Point(77, 235);
            this.labelPRN1_BER.Name = "labelPRN1_BER";
            this.labelPRN1_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN1_BER.Text = "500";
            this.labelPRN1_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBER
            // 
            this.labelBER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBER.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelBER.Location = new System.Drawing.Point(16, 235);
            this.labelBER.Name = "labelBER";
            this.labelBER.Size = new System.Drawing.Size(32, 19);
            this.labelBER.Text = "BER";
            // 
            // labelChannel3PRN
            // 
            this.labelChannel3PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel3PRN.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelChannel3PRN.ForeColor = System.Drawing.Color.Maroon;
            this.labelChannel3PRN.Location = new System.Drawing.Point(178, 139);
            this.labelChannel3PRN.Name = "labelChannel3PRN";
            this.labelChannel3PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel3PRN.Text = "Ch 3";
            // 
            // labelChannel2PRN
            // 
            this.labelChannel2PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel2PRN.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelChannel2PRN.ForeColor = System.Drawing.Color.Green;
            this.labelChannel2PRN.Location = new System.Drawing.Point(113, 139);
            this.labelChannel2PRN.Name = "labelChannel2PRN";
            this.labelChannel2PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel2PRN.Text = "Ch 2";
            // 
            // labelElevationPRN1
            // 
            this.labelElevationPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelElevationPRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelElevationPRN1.Location = new System.Drawing.Point(16, 196);
            this.labelElevationPRN1.Name = "labelElevationPRN1";
            this.labelElevationPRN1.Size = new System.Drawing.Size(64, 20);
            this.labelElevationPRN1.Text = "Ele";
            // 
            // labelLongitudePRN1
            // 
            this.labelLongitudePRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLongitudePRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelLongitudePRN1.Location = new System.Drawing.Point(16, 176);
            this.labelLongitudePRN1.Name = "labelLongitudePRN1";
            this.labelLongitudePRN1.Size = new System.Drawing.Size(64, 20);
            this.labelLongitudePRN1.Text = "Lon";
            // 
            // labelAzimuthPRN1
            // 
            this.labelAzimuthPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAzimuthPRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelAzimuthPRN1.Location = new System.Drawing.Point(16, 217);
            this.labelAzimuthPRN1.Name = "labelAzimuthPRN1";
            this.labelAzimuthPRN1.Size = new System.Drawing.Size(50, 20);
            this.labelAzimuthPRN1.Text = "Az";
            // 
            // labelChannel1PRN
            // 
            this.labelChannel1PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel1PRN.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelChannel1PRN.ForeColor = System.Drawing.Color.Blue;
            this.labelChannel1PRN.Location = new System.Drawing.Point(51, 139);
            this.labelChannel1PRN.Name = "labelChannel1PRN";
            this.labelChannel1PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel1PRN.Text = "Ch 1";
            // 
            // labelPRN2_BER
            // 
            this.labelPRN2_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN2_BER.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPRN2_BER.Location = new System.Drawing.Point(139, 235);
            this.labelPRN2_BER.Name = "labelPRN2_BER";
            this.labelPRN2_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN2_BER.Text = "500";
            this.labelPRN2_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPRN3_BER
            // 
            this.labelPRN3_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN3_BER.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPRN3_BER.Location = new System.Drawing.Point(204, 235);
            this.labelPRN3_BER.Name = "labelPRN3_BER";
            this.labelPRN3_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN3_BER.Text = "500";
            this.labelPRN3_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPRN3_BER.Visible = false;
            // 
            // labelPRN1
            // 
            this.labelPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelPRN1.Location = new System.Drawing.Point(16, 158);
            this.labelPRN1.Name = "labelPRN1";
            this.labelPRN1.Size = new System.Drawing.Size(64, 20);
            this.labelPRN1.Text = "PRN";
            // 
            // textBoxPRN3_Lon
            // 
            this.textBoxPRN3_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Lon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN3_Lon.Location = new System.Drawing.Point(178, 175);
            this.textBoxPRN3_Lon.Multiline = true;
            this.textBoxPRN3_Lon.Name = "textBoxPRN3_Lon";
            this.textBoxPRN3_Lon.ReadOnly = true;
            this.textBoxPRN3_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Lon.TabIndex = 109;
            this.textBoxPRN3_Lon.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN3_Ele
            // 
            this.textBoxPRN3_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Ele.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN3_Ele.Location = new System.Drawing.Point(178, 193);
            this.textBoxPRN3_Ele.Multiline = true;
            this.textBoxPRN3_Ele.Name = "textBoxPRN3_Ele";
            this.textBoxPRN3_Ele.ReadOnly = true;
            this.textBoxPRN3_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Ele.TabIndex = 110;
            this.textBoxPRN3_Ele.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPRN3_Az
            // 
            this.textBoxPRN3_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Az.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPRN3_Az.Location = new System.Drawing.Point(178, 211);
            this.textBoxPRN3_Az.Multiline = true;
            this.textBoxPRN3_Az.Name = "textBoxPRN3_Az";
            this.textBoxPRN3_Az.ReadOnly = true;
            this.textBoxPRN3_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Az.TabIndex = 111;
            this.textBoxPRN3_Az.TextAlign = HorizontalAlignment.Right;
            // 
            // panelBERErrorPlot
            // 
            this.panelBERErrorPlot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelBERErrorPlot.ContextMenu = this.contextMenu1;
            this.panelBERErrorPlot.Controls.Add(this.buttonXRight);
            this.panelBERErrorPlot.Controls.Add(this.buttonXLeft);
            this.panelBERErrorPlot.Location = new System.Drawing.Point(17, 21);
            this.panelBERErrorPlot.Name = "panelBERErrorPlot";
            this.panelBERErrorPlot.Size = new System.Drawing.Size(194, 80);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.scrollLeftMenuItem);
            this.contextMenu1.MenuItems.Add(this.scrollRightMenuItem);
            // 
            // scrollLeftMenuItem
            // 
            this.scrollLeftMenuItem.Text = "Scroll Left";
            // 
            // scrollRightMenuItem
            // 
            this.scrollRightMenuItem.Text = "Scroll Right";
            // 
            // buttonXRight
            // 
            this.buttonXRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonXRight.Location = new System.Drawing.Point(20, 66);
            this.buttonXRight.Name = "buttonXRight";
            this.buttonXRight.Size = new System.Drawing.Size(18, 14);
            this.buttonXRight.TabIndex = 215;
            this.buttonXRight.Text = ">";
            // 
            // buttonXLeft
            // 
            this.buttonXLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonXLeft.Location = new System.Drawing.Point(0, 66);
            this.buttonXLeft.Name = "buttonXLeft";
            this.buttonXLeft.Size = new System.Drawing.Size(18, 14);
            this.buttonXLeft.TabIndex = 214;
            this.buttonXLeft.Text = "<";
            // 
            // verticalProgressBar3
            // 
            this.verticalProgressBar3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar3.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar3.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar3.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar3.Bars = 2;
            this.verticalProgressBar3.Location = new System.Drawing.Point(216, 176);
            this.verticalProgressBar3.Maximum1 = 100;
            this.verticalProgressBar3.Maximum2 = 100;
            this.verticalProgressBar3.Maximum3 = 100;
            this.verticalProgressBar3.Minimum = 0;
            this.verticalProgressBar3.Name = "verticalProgressBar3";
            this.verticalProgressBar3.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar3.TabIndex = 141;
            this.verticalProgressBar3.Value1 = 0;
            this.verticalProgressBar3.Value2 = 0;
            this.verticalProgressBar3.Value3 = 0;
            // 
            // verticalProgressBar2
            // 
            this.verticalProgressBar2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar2.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar2.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar2.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar2.Bars = 2;
            this.verticalProgressBar2.Location = new System.Drawing.Point(151, 176);
            this.verticalProgressBar2.Maximum1 = 100;
            this.verticalProgressBar2.Maximum2 = 100;
            this.verticalProgressBar2.Maximum3 = 100;
            this.verticalProgressBar2.Minimum = 0;
            this.verticalProgressBar2.Name = "verticalProgressBar2";
            this.verticalProgressBar2.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar2.TabIndex = 140;
            this.verticalProgressBar2.Value1 = 0;
            this.verticalProgressBar2.Value2 = 0;
            this.verticalProgressBar2.Value3 = 0;
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar1.Bars = 2;
            this.verticalProgressBar1.Location = new System.Drawing.Point(89, 176);
            this.verticalProgressBar1.Maximum1 = 100;
            this.verticalProgressBar1.Maximum2 = 100;
            this.verticalProgressBar1.Maximum3 = 100;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar1.TabIndex = 139;
            this.verticalProgressBar1.Value1 = 0;
            this.verticalProgressBar1.Value2 = 0;
            this.verticalProgressBar1.Value3 = 0;
            // 
            // SBASControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panelBERErrorPlot);
            this.Controls.Add(this.verticalProgressBar3);
            this.Controls.Add(this.verticalProgressBar2);
            this.Controls.Add(this.verticalProgressBar1);
            this.Controls.Add(this.textBoxPRN2_Az);
            this.Controls.Add(this.textBoxPRN2_Ele);
            this.Controls.Add(this.textBoxPRN2_Lon);
            this.Controls.Add(this.textBoxPRN1_Az);
            this.Controls.Add(this.textBoxPRN1_Ele);
            this.Controls.Add(this.textBoxPRN1_Lon);
            this.Controls.Add(this.textBoxPRN3);
            this.Controls.Add(this.textBoxPRN2);
            this.Controls.Add(this.textBoxPRN1);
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
            this.Controls.Add(this.labelPlotUpperScale);
            this.Controls.Add(this.comboBoxSBASPRN3);
            this.Controls.Add(this.comboBoxSBASPRN2);
            this.Controls.Add(this.comboBoxSBASPRN1);
            this.Controls.Add(this.radioButtonSBASPRNManual);
            this.Controls.Add(this.radioButtonSBASAutoMode);
            this.Controls.Add(this.labelPRN1_BER);
            this.Controls.Add(this.labelBER);
            this.Controls.Add(this.labelChannel3PRN);
            this.Controls.Add(this.labelChannel2PRN);
            this.Controls.Add(this.labelElevationPRN1);
            this.Controls.Add(this.labelLongitudePRN1);
            this.Controls.Add(this.labelAzimuthPRN1);
            this.Controls.Add(this.labelChannel1PRN);
            this.Controls.Add(this.labelPRN2_BER);
            this.Controls.Add(this.labelPRN3_BER);
            this.Controls.Add(this.labelPRN1);
            this.Controls.Add(this.textBoxPRN3_Lon);
            this.Controls.Add(this.textBoxPRN3_Ele);
            this.Controls.Add(this.textBoxPRN3_Az);
            this.Controls.Add(this.panel1);
            this.Name = "SBASControl";
            this.Size = new System.Drawing.Size(214, 224);
            this.panel1.ResumeLayout(false);
            this.panelBERErrorPlot.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public SBASControl()
        {
            InitializeComponent();
        }
    }
}
