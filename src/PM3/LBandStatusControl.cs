/*
 * Builds a fixed 240 by 250 pixel L-Band status panel: a Cornsilk title strip with an X button,
 * text boxes for spot beam, frequency, data rate and satellite longitude, elevation and azimuth,
 * nine status rows preset to "OK", and a one-bar vertical gauge beside a BER readout. The
 * constructor only runs InitializeComponent, so every value starts at its designer default, and
 * the protected fields let a derived class fill them in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
	public class LBandStatusControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null unless set elsewhere,
		/// which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label labelBERValue;
		protected System.Windows.Forms.Label labelBER;
		protected System.Windows.Forms.Label labelSatelliteUpdate;
		protected System.Windows.Forms.TextBox textBoxSatUpdateStatus;
		protected System.Windows.Forms.TextBox textBoxTimeStatus;
		protected System.Windows.Forms.TextBox textBoxPositionStatus;
		protected System.Windows.Forms.TextBox textBoxAlmanacStatus;
		protected System.Windows.Forms.TextBox textBoxRemoteSiteStatus;
		protected System.Windows.Forms.TextBox textBoxMaritimeStatus;
		protected System.Windows.Forms.TextBox textBoxSatLinkStatus;
		protected System.Windows.Forms.TextBox textBoxRegionStatus;
		protected System.Windows.Forms.TextBox textBoxSubscriptionStatus;
		protected System.Windows.Forms.Label labelTime;
		protected System.Windows.Forms.Label labelPosition;
		protected System.Windows.Forms.Label labelAlmanac;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Label labelMaritime;
		protected System.Windows.Forms.Label labelSatelliteLink;
		protected System.Windows.Forms.Label labelRegion;
		protected System.Windows.Forms.Label labelSubscription;
		protected System.Windows.Forms.TextBox textBoxOmniStarAzimuth;
		protected System.Windows.Forms.TextBox textBoxOmnistarElevation;
		protected System.Windows.Forms.TextBox textBoxOmnistarLongitude;
		protected System.Windows.Forms.Label labelSatAzimuth;
		protected System.Windows.Forms.Label labelSatElevation;
		protected System.Windows.Forms.Label labelSatLongitude;
		protected System.Windows.Forms.TextBox textBoxSpotBeam;
		protected System.Windows.Forms.TextBox textBoxOmnistarDataRate;
		protected System.Windows.Forms.TextBox textBoxOmnistarFreqUsed;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label labelSpotBeam;
		/// <summary>
		/// Gauge scaled from Minimum 0 to Maximum1 500, matching the "0" and "500" labels beside
		/// it, with labelBERValue below.
		/// </summary>
		protected CustomControls.VerticalProgressBar verticalProgressBar1;

		/// <summary>
		/// Frees the container only on explicit disposal; the base call disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelBERValue = new System.Windows.Forms.Label();
			this.labelBER = new System.Windows.Forms.Label();
			this.labelSatelliteUpdate = new System.Windows.Forms.Label();
			this.textBoxSatUpdateStatus = new System.Windows.Forms.TextBox();
			this.textBoxTimeStatus = new System.Windows.Forms.TextBox();
			this.textBoxPositionStatus = new System.Windows.Forms.TextBox();
			this.textBoxAlmanacStatus = new System.Windows.Forms.TextBox();
			this.textBoxRemoteSiteStatus = new System.Windows.Forms.TextBox();
			this.textBoxMaritimeStatus = new System.Windows.Forms.TextBox();
			this.textBoxSatLinkStatus = new System.Windows.Forms.TextBox();
			this.textBoxRegionStatus = new System.Windows.Forms.TextBox();
			this.textBoxSubscriptionStatus = new System.Windows.Forms.TextBox();
			this.labelTime = new System.Windows.Forms.Label();
			this.labelPosition = new System.Windows.Forms.Label();
			this.labelAlmanac = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.labelMaritime = new System.Windows.Forms.Label();
			this.labelSatelliteLink = new System.Windows.Forms.Label();
			this.labelRegion = new System.Windows.Forms.Label();
			this.labelSubscription = new System.Windows.Forms.Label();
			this.textBoxOmniStarAzimuth = new System.Windows.Forms.TextBox();
			this.textBoxOmnistarElevation = new System.Windows.Forms.TextBox();
			this.textBoxOmnistarLongitude = new System.Windows.Forms.TextBox();
			this.labelSatAzimuth = new System.Windows.Forms.Label();
			this.labelSatElevation = new System.Windows.Forms.Label();
			this.labelSatLongitude = new System.Windows.Forms.Label();
			this.textBoxSpotBeam = new System.Windows.Forms.TextBox();
			this.textBoxOmnistarDataRate = new System.Windows.Forms.TextBox();
			this.textBoxOmnistarFreqUsed = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelSpotBeam = new System.Windows.Forms.Label();
			this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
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
			this.labelTitle.Text = "L-Band - Status";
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
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(36, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 20);
			this.label5.Text = "0";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(40, 158);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 20);
			this.label4.Text = "500";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelBERValue
			// 
			this.labelBERValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBERValue.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelBERValue.Location = new System.Drawing.Point(64, 221);
			this.labelBERValue.Name = "labelBERValue";
			this.labelBERValue.Size = new System.Drawing.Size(35, 20);
			this.labelBERValue.Text = "500";
			this.labelBERValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelBER
			// 
			this.labelBER.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBER.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelBER.Location = new System.Drawing.Point(45, 185);
			this.labelBER.Name = "labelBER";
			this.labelBER.Size = new System.Drawing.Size(32, 20);
			this.labelBER.Text = "BER";
			// 
			// labelSatelliteUpdate
			// 
			this.labelSatelliteUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSatelliteUpdate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSatelliteUpdate.Location = new System.Drawing.Point(116, 232);
			this.labelSatelliteUpdate.Name = "labelSatelliteUpdate";
			this.labelSatelliteUpdate.Size = new System.Drawing.Size(78, 20);
			this.labelSatelliteUpdate.Text = "Sat Update:";
			this.labelSatelliteUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxSatUpdateStatus
			// 
			this.textBoxSatUpdateStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxSatUpdateStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxSatUpdateStatus.Location = new System.Drawing.Point(195, 230);
			this.textBoxSatUpdateStatus.Multiline = true;
			this.textBoxSatUpdateStatus.Name = "textBoxSatUpdateStatus";
			this.textBoxSatUpdateStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxSatUpdateStatus.TabIndex = 83;
			this.textBoxSatUpdateStatus.Text = "OK";
			this.textBoxSatUpdateStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxTimeStatus
			// 
			this.textBoxTimeStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxTimeStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxTimeStatus.Location = new System.Drawing.Point(195, 212);
			this.textBoxTimeStatus.Multiline = true;
			this.textBoxTimeStatus.Name = "textBoxTimeStatus";
			this.textBoxTimeStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxTimeStatus.TabIndex = 82;
			this.textBoxTimeStatus.Text = "OK";
			this.textBoxTimeStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxPositionStatus
			// 
			this.textBoxPositionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxPositionStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxPositionStatus.Location = new System.Drawing.Point(195, 194);
			this.textBoxPositionStatus.Multiline = true;
			this.textBoxPositionStatus.Name = "textBoxPositionStatus";
			this.textBoxPositionStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxPositionStatus.TabIndex = 81;
			this.textBoxPositionStatus.Text = "OK";
			this.textBoxPositionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxAlmanacStatus
			// 
			this.textBoxAlmanacStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxAlmanacStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxAlmanacStatus.Location = new System.Drawing.Point(195, 176);
			this.textBoxAlmanacStatus.Multiline = true;
			this.textBoxAlmanacStatus.Name = "textBoxAlmanacStatus";
			this.textBoxAlmanacStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxAlmanacStatus.TabIndex = 80;
			this.textBoxAlmanacStatus.Text = "OK";
			this.textBoxAlmanacStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxRemoteSiteStatus
			// 
			this.textBoxRemoteSiteStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxRemoteSiteStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRemoteSiteStatus.Location = new System.Drawing.Point(195, 158);
			this.textBoxRemoteSiteStatus.Multiline = true;
			this.textBoxRemoteSiteStatus.Name = "textBoxRemoteSiteStatus";
			this.textBoxRemoteSiteStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxRemoteSiteStatus.TabIndex = 79;
			this.textBoxRemoteSiteStatus.Text = "OK";
			this.textBoxRemoteSiteStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxMaritimeStatus
			// 
			this.textBoxMaritimeStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxMaritimeStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxMaritimeStatus.Location = new System.Drawing.Point(195, 140);
			this.textBoxMaritimeStatus.Multiline = true;
			this.textBoxMaritimeStatus.Name = "textBoxMaritimeStatus";
			this.textBoxMaritimeStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxMaritimeStatus.TabIndex = 78;
			this.textBoxMaritimeStatus.Text = "OK";
			this.textBoxMaritimeStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxSatLinkStatus
			// 
			this.textBoxSatLinkStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxSatLinkStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxSatLinkStatus.Location = new System.Drawing.Point(195, 122);
			this.textBoxSatLinkStatus.Multiline = true;
			this.textBoxSatLinkStatus.Name = "textBoxSatLinkStatus";
			this.textBoxSatLinkStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxSatLinkStatus.TabIndex = 77;
			this.textBoxSatLinkStatus.Text = "OK";
			this.textBoxSatLinkStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxRegionStatus
			// 
			this.textBoxRegionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxRegionStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRegionStatus.Location = new System.Drawing.Point(195, 104);
			this.textBoxRegionStatus.Multiline = true;
			this.textBoxRegionStatus.Name = "textBoxRegionStatus";
			this.textBoxRegionStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxRegionStatus.TabIndex = 76;
			this.textBoxRegionStatus.Text = "OK";
			this.textBoxRegionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxSubscriptionStatus
			// 
			this.textBoxSubscriptionStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxSubscriptionStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxSubscriptionStatus.Location = new System.Drawing.Point(195, 86);
			this.textBoxSubscriptionStatus.Multiline = true;
			this.textBoxSubscriptionStatus.Name = "textBoxSubscriptionStatus";
			this.textBoxSubscriptionStatus.Size = new System.Drawing.Size(42, 19);
			this.textBoxSubscriptionStatus.TabIndex = 75;
			this.textBoxSubscriptionStatus.Text = "OK";
			this.textBoxSubscriptionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelTime
			// 
			this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelTime.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelTime.Location = new System.Drawing.Point(116, 214);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(78, 20);
			this.labelTime.Text = "Time:";
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelPosition
			// 
			this.labelPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelPosition.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelPosition.Location = new System.Drawing.Point(116, 196);
			this.labelPosition.Name = "labelPosition";
			this.labelPosition.Size = new System.Drawing.Size(78, 20);
			this.labelPosition.Text = "Position:";
			this.labelPosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelAlmanac
			// 
			this.labelAlmanac.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelAlmanac.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelAlmanac.Location = new System.Drawing.Point(116, 178);
			this.labelAlmanac.Name = "labelAlmanac";
			this.labelAlmanac.Size = new System.Drawing.Size(78, 20);
			this.labelAlmanac.Text = "Almanac:";
			this.labelAlmanac.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(116, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(78, 20);
			this.label8.Text = "Remote Site:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMaritime
			// 
			this.labelMaritime.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelMaritime.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelMaritime.Location = new System.Drawing.Point(116, 142);
			this.labelMaritime.Name = "labelMaritime";
			this.labelMaritime.Size = new System.Drawing.Size(78, 20);
			this.labelMaritime.Text = "Maritime:";
			this.labelMaritime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSatelliteLink
			// 
			this.labelSatelliteLink.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSatelliteLink.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSatelliteLink.Location = new System.Drawing.Point(116, 124);
			this.labelSatelliteLink.Name = "labelSatelliteLink";
			this.labelSatelliteLink.Size = new System.Drawing.Size(78, 20);
			this.labelSatelliteLink.Text = "Sat Link:";
			this.labelSatelliteLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelRegion
			// 
			this.labelRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelRegion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelRegion.Location = new System.Drawing.Point(116, 106);
			this.labelRegion.Name = "labelRegion";
			this.labelRegion.Size = new System.Drawing.Size(78, 20);
			this.labelRegion.Text = "Region:";
			this.labelRegion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSubscription
			// 
			this.labelSubscription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSubscription.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSubscription.Location = new System.Drawing.Point(116, 88);
			this.labelSubscription.Name = "labelSubscription";
			this.labelSubscription.Size = new System.Drawing.Size(78, 20);
			this.labelSubscription.Text = "Subscription:";
			this.labelSubscription.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxOmniStarAzimuth
			// 
			this.textBoxOmniStarAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxOmniStarAzimuth.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxOmniStarAzimuth.Location = new System.Drawing.Point(69, 131);
			this.textBoxOmniStarAzimuth.Multiline = true;
			this.textBoxOmniStarAzimuth.Name = "textBoxOmniStarAzimuth";
			this.textBoxOmniStarAzimuth.Size = new System.Drawing.Size(42, 19);
			this.textBoxOmniStarAzimuth.TabIndex = 74;
			this.textBoxOmniStarAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxOmnistarElevation
			// 
			this.textBoxOmnistarElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxOmnistarElevation.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxOmnistarElevation.Location = new System.Drawing.Point(69, 111);
			this.textBoxOmnistarElevation.Multiline = true;
			this.textBoxOmnistarElevation.Name = "textBoxOmnistarElevation";
			this.textBoxOmnistarElevation.Size = new System.Drawing.Size(42, 19);
			this.textBoxOmnistarElevation.TabIndex = 73;
			this.textBoxOmnistarElevation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxOmnistarLongitude
			// 
			this.textBoxOmnistarLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxOmnistarLongitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxOmnistarLongitude.Location = new System.Drawing.Point(69, 91);
			this.textBoxOmnistarLongitude.Multiline = true;
			this.textBoxOmnistarLongitude.Name = "textBoxOmnistarLongitude";
			this.textBoxOmnistarLongitude.Size = new System.Drawing.Size(42, 19);
			this.textBoxOmnistarLongitude.TabIndex = 72;
			this.textBoxOmnistarLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelSatAzimuth
			// 
			this.labelSatAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSatAzimuth.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSatAzimuth.Location = new System.Drawing.Point(6, 133);
			this.labelSatAzimuth.Name = "labelSatAzimuth";
			this.labelSatAzimuth.Size = new System.Drawing.Size(68, 20);
			this.labelSatAzimuth.Text = "Azimuth:";
			// 
			// labelSatElevation
			// 
			this.labelSatElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSatElevation.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSatElevation.Location = new System.Drawing.Point(6, 113);
			this.labelSatElevation.Name = "labelSatElevation";
			this.labelSatElevation.Size = new System.Drawing.Size(68, 20);
			this.labelSatElevation.Text = "Elevation:";
			// 
			// labelSatLongitude
			// 
			this.labelSatLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSatLongitude.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSatLongitude.Location = new System.Drawing.Point(6, 93);
			this.labelSatLongitude.Name = "labelSatLongitude";
			this.labelSatLongitude.Size = new System.Drawing.Size(68, 20);
			this.labelSatLongitude.Text = "Longitude:";
			// 
			// textBoxSpotBeam
			// 
			this.textBoxSpotBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxSpotBeam.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxSpotBeam.Location = new System.Drawing.Point(81, 21);
			this.textBoxSpotBeam.Multiline = true;
			this.textBoxSpotBeam.Name = "textBoxSpotBeam";
			this.textBoxSpotBeam.Size = new System.Drawing.Size(151, 19);
			this.textBoxSpotBeam.TabIndex = 71;
			this.textBoxSpotBeam.Text = "Unknown";
			this.textBoxSpotBeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxOmnistarDataRate
			// 
			this.textBoxOmnistarDataRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxOmnistarDataRate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxOmnistarDataRate.Location = new System.Drawing.Point(117, 63);
			this.textBoxOmnistarDataRate.Multiline = true;
			this.textBoxOmnistarDataRate.Name = "textBoxOmnistarDataRate";
			this.textBoxOmnistarDataRate.Size = new System.Drawing.Size(101, 19);
			this.textBoxOmnistarDataRate.TabIndex = 70;
			this.textBoxOmnistarDataRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxOmnistarFreqUsed
			// 
			this.textBoxOmnistarFreqUsed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxOmnistarFreqUsed.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxOmnistarFreqUsed.Location = new System.Drawing.Point(117, 42);
			this.textBoxOmnistarFreqUsed.Multiline = true;
			this.textBoxOmnistarFreqUsed.Name = "textBoxOmnistarFreqUsed";
			this.textBoxOmnistarFreqUsed.Size = new System.Drawing.Size(101, 19);
			this.textBoxOmnistarFreqUsed.TabIndex = 69;
			this.textBoxOmnistarFreqUsed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(6, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(105, 20);
			this.label2.Text = "Data Rate (bps):";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(6, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(105, 20);
			this.label3.Text = "Frequency (MHz):";
			// 
			// labelSpotBeam
			// 
			this.labelSpotBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelSpotBeam.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSpotBeam.Location = new System.Drawing.Point(6, 23);
			this.labelSpotBeam.Name = "labelSpotBeam";
			this.labelSpotBeam.Size = new System.Drawing.Size(105, 20);
			this.labelSpotBeam.Text = "Spot Beam:";
			// 
			// verticalProgressBar1
			// 
			this.verticalProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
			this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
			this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
			this.verticalProgressBar1.Bars = 1;
			this.verticalProgressBar1.Location = new System.Drawing.Point(77, 162);
			this.verticalProgressBar1.Maximum1 = 500;
			this.verticalProgressBar1.Maximum2 = 500;
			this.verticalProgressBar1.Maximum3 = 500;
			this.verticalProgressBar1.Minimum = 0;
			this.verticalProgressBar1.Name = "verticalProgressBar1";
			this.verticalProgressBar1.Size = new System.Drawing.Size(21, 55);
			this.verticalProgressBar1.TabIndex = 98;
			this.verticalProgressBar1.Value1 = 50;
			this.verticalProgressBar1.Value2 = 25;
			this.verticalProgressBar1.Value3 = 12;
			// 
			// LBandStatusControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.verticalProgressBar1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelBERValue);
			this.Controls.Add(this.labelBER);
			this.Controls.Add(this.labelSatelliteUpdate);
			this.Controls.Add(this.textBoxSatUpdateStatus);
			this.Controls.Add(this.textBoxTimeStatus);
			this.Controls.Add(this.textBoxPositionStatus);
			this.Controls.Add(this.textBoxAlmanacStatus);
			this.Controls.Add(this.textBoxRemoteSiteStatus);
			this.Controls.Add(this.textBoxMaritimeStatus);
			this.Controls.Add(this.textBoxSatLinkStatus);
			this.Controls.Add(this.textBoxRegionStatus);
			this.Controls.Add(this.textBoxSubscriptionStatus);
			this.Controls.Add(this.labelTime);
			this.Controls.Add(this.labelPosition);
			this.Controls.Add(this.labelAlmanac);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.labelMaritime);
			this.Controls.Add(this.labelSatelliteLink);
			this.Controls.Add(this.labelRegion);
			this.Controls.Add(this.labelSubscription);
			this.Controls.Add(this.textBoxOmniStarAzimuth);
			this.Controls.Add(this.textBoxOmnistarElevation);
			this.Controls.Add(this.textBoxOmnistarLongitude);
			this.Controls.Add(this.labelSatAzimuth);
			this.Controls.Add(this.labelSatElevation);
			this.Controls.Add(this.labelSatLongitude);
			this.Controls.Add(this.textBoxSpotBeam);
			this.Controls.Add(this.textBoxOmnistarDataRate);
			this.Controls.Add(this.textBoxOmnistarFreqUsed);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelSpotBeam);
			this.Controls.Add(this.panel1);
			this.Name = "LBandStatusControl";
			this.Size = new System.Drawing.Size(240, 250);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public LBandStatusControl()
		{
			// Creates every control, so it must run before any field is read.
			InitializeComponent();
		}

		private void textBoxOmnistarFreqUsed_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
