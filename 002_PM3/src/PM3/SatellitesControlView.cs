using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using CommonCode;
using CustomControls;

namespace PM3
{
	/// <summary>
	/// This control view displays satellite tracking, signal strength
	/// and receiver status information.
	/// </summary>
	/// <remarks>
	/// This control view has many fields in order to be data
	/// bound by its presenter. It creates its one associated
	/// presenter when it is constructed and forwards user
	/// interaction to it through events.
	/// </remarks>
	public class SatellitesControlView : SatellitesControl, ISatellitesControlView
	{
		#region fields
		private readonly CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
		private readonly CustomControls.VerticalProgressBarHeaderText[] _myGPSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
		private readonly CustomControls.VerticalProgressBarHeaderText[] _myGLONASSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
		private readonly CustomControls.VerticalProgressBarHeaderText[] _myGalileoProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
		private readonly CustomControls.VerticalProgressBarHeaderText[] _myBeidouProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
		private readonly CommonCode.SerialConnection _myConnection;
		#endregion fields

		#region events
		/// <summary>
		/// Occurs when the panel is painting.
		/// </summary>
		public event PaintEventHandler panelSatellitePolarPlotPaint;
		/// <summary>
		/// Occurs when data changes in the interface.
		/// </summary>
		public event EventHandler SatelliteDataChanged;
		/// <summary>
		/// Occurs when the control view is diposed.
		/// </summary>
		public event EventHandler ControlDisposed;
		/// <summary>
		/// Occurs when the control view is loaded.
		/// </summary>
		public event EventHandler ControlLoad;
		/// <summary>
		/// Occurs when buttonClose is clicked.
		/// </summary>
		public event EventHandler buttonCloseClick;
		/// <summary>
		/// Occurs when radio is in master mode.
		/// </summary>
		public event EventHandler radioButtonMasterCheckedChanged;
		/// <summary>
		/// Occurs when radio is in internal mode.
		/// </summary>
		public event EventHandler radioButtonInternalCheckedChanged;
		/// <summary>
		/// Occurs when toggle SNR or CNO on bar graphs.
		/// </summary>
		public event EventHandler buttonSNRCNOclick;
		/// <summary>
		/// Occurs when bar chart tab changed.
		/// </summary>
		public event EventHandler tabControlSNRBarsSelectedIndexChanged;
		#endregion events

		#region properties
		/// <summary>
		/// The instance of the SerialConnection assigned to create
		/// this SatellitesControlView.
		/// </summary>
		/// <value>
		/// The SerialConnection instance associated with this control view.
		/// </value>
		public CommonCode.SerialConnection SerialConnection
		{
			get
			{
				return _myConnection;
			}
		}
		#endregion properties

		#region ctor/initalization
		/// <summary>
		/// A parameterized constructor for this class.
		/// </summary>
		/// <param name="inConnection">
		/// The serial communications connection.
		/// </param>
		public SatellitesControlView(CommonCode.SerialConnection inConnection)
		{
			_myConnection = inConnection;

			var controlView = (ISatellitesControlView)this;
			new PM3.SatellitesInfoControlPresenter(controlView);

			this.panelSatellitePolarPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSatellitePolarPlot_Paint);
			this.radioButtonMaster.CheckedChanged += new System.EventHandler(this.radioButtonMaster_CheckedChanged);
			this.radioButtonInternal.CheckedChanged += new System.EventHandler(this.radioButtonInternal_CheckedChanged);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonSNRCNO.Click += new System.EventHandler(this.buttonSNRCNO_Click);
			this.tabControlSNRBars.SelectedIndexChanged += new System.EventHandler(this.tabControlSNRBars_SelectedIndexChanged);
			this.Disposed += new System.EventHandler(this.SatellitesInfoControlView_Disposed);
			this.SatellitesInfoControlView_Load(null, null);

			pictureBoxGLONASS.Image = Properties.Resources.BrownCircle;
			pictureBoxSBAS.Image = Properties.Resources.YellowCircle;
			pictureBoxAboveMask.Image = Properties.Resources.OrangeCircle;
			pictureBoxBelowMask.Image = Properties.Resources.WhiteCircle;
			pictureBoxBeiDou.Image = Properties.Resources.RedCircle;
			pictureBoxGalileo.Image = Properties.Resources.BlueCircle;

			// Legend visibility depends on the authorized constellations.
			this.pictureBoxGLONASS.Visible = this.db.AuthorizedGLONASS || this.db.VA320 || this.db.VR1010;
			this.labelGLONASS.Visible = this.db.AuthorizedGLONASS || this.db.VA320 || this.db.VR1010;
			this.pictureBoxBeiDou.Visible = this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3 || this.db.VA320 || this.db.VR1010;
			this.labelBeiDou.Visible = this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3 || this.db.VA320 || this.db.VR1010;
			this.pictureBoxGalileo.Visible = this.db.AuthorizedGalileo;
			this.labelGalileo.Visible = this.db.AuthorizedGalileo;

			tabControlSNRBars.SelectedIndex = 0;
		}

		/// <summary>
		/// Sets up the bar graphs when the control view is loaded.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void SatellitesInfoControlView_Load(object sender, EventArgs e)
		{
			vProgressBarGPS01.ShowLabels = true;
			vProgressBarGPS02.ShowLabels = true;
			vProgressBarGPS03.ShowLabels = true;
			vProgressBarGPS04.ShowLabels = true;
			vProgressBarGPS05.ShowLabels = true;
			vProgressBarGPS06.ShowLabels = true;
			vProgressBarGPS07.ShowLabels = true;
			vProgressBarGPS08.ShowLabels = true;
			vProgressBarGPS09.ShowLabels = true;
			vProgressBarGPS10.ShowLabels = true;
			vProgressBarGPS11.ShowLabels = true;
			vProgressBarGPS12.ShowLabels = true;
			vProgressBarGPS13.ShowLabels = true;
			vProgressBarGPS14.ShowLabels = true;
			vProgressBarGPS15.ShowLabels = true;
			vProgressBarGPS16.ShowLabels = true;
			_myGPSProgressBars[0] = vProgressBarGPS01;
			_myGPSProgressBars[1] = vProgressBarGPS02;
			_myGPSProgressBars[2] = vProgressBarGPS03;
			_myGPSProgressBars[3] = vProgressBarGPS04;
			_myGPSProgressBars[4] = vProgressBarGPS05;
			_myGPSProgressBars[5] = vProgressBarGPS06;
			_myGPSProgressBars[6] = vProgressBarGPS07;
			_myGPSProgressBars[7] = vProgressBarGPS08;
			_myGPSProgressBars[8] = vProgressBarGPS09;
			_myGPSProgressBars[9] = vProgressBarGPS10;
			_myGPSProgressBars[10] = vProgressBarGPS11;
			_myGPSProgressBars[11] = vProgressBarGPS12;
			_myGPSProgressBars[12] = vProgressBarGPS13;
			_myGPSProgressBars[13] = vProgressBarGPS14;
			_myGPSProgressBars[14] = vProgressBarGPS15;
			_myGPSProgressBars[15] = vProgressBarGPS16;

			vProgressBarGLONASS01.ShowLabels = true;
			vProgressBarGLONASS02.ShowLabels = true;
			vProgressBarGLONASS03.ShowLabels = true;
			vProgressBarGLONASS04.ShowLabels = true;
			vProgressBarGLONASS05.ShowLabels = true;
			vProgressBarGLONASS06.ShowLabels = true;
			vProgressBarGLONASS07.ShowLabels = true;
			vProgressBarGLONASS08.ShowLabels = true;
			vProgressBarGLONASS09.ShowLabels = true;
			vProgressBarGLONASS10.ShowLabels = true;
			vProgressBarGLONASS11.ShowLabels = true;
			vProgressBarGLONASS12.ShowLabels = true;
			vProgressBarGLONASS13.ShowLabels = true;
			vProgressBarGLONASS14.ShowLabels = true;
			vProgressBarGLONASS15.ShowLabels = true;
			vProgressBarGLONASS16.ShowLabels = true;
			vProgressBarGalileo01.ShowLabels = true;
			vProgressBarGalileo02.ShowLabels = true;
			vProgressBarGalileo03.ShowLabels = true;
			vProgressBarGalileo04.ShowLabels = true;
			vProgressBarGalileo05.ShowLabels = true;
			vProgressBarGalileo06.ShowLabels = true;
			vProgressBarGalileo07.ShowLabels = true;
			vProgressBarGalileo08.ShowLabels = true;
			vProgressBarGalileo09.ShowLabels = true;
			vProgressBarGalileo10.ShowLabels = true;
			vProgressBarGalileo11.ShowLabels = true;
			vProgressBarGalileo12.ShowLabels = true;
			vProgressBarGalileo13.ShowLabels = true;
			vProgressBarGalileo14.ShowLabels = true;
			vProgressBarGalileo15.ShowLabels = true;
			vProgressBarGalileo16.ShowLabels = true;
			vProgressBarBEIDOU01.ShowLabels = true;
			vProgressBarBEIDOU02.ShowLabels = true;
			vProgressBarBEIDOU03.ShowLabels = true;
			vProgressBarBEIDOU04.ShowLabels = true;
			vProgressBarBEIDOU05.ShowLabels = true;
			vProgressBarBEIDOU06.ShowLabels = true;
			vProgressBarBEIDOU07.ShowLabels = true;
			vProgressBarBEIDOU08.ShowLabels = true;
			vProgressBarBEIDOU09.ShowLabels = true;
			vProgressBarBEIDOU10.ShowLabels = true;
			vProgressBarBEIDOU11.ShowLabels = true;
			vProgressBarBEIDOU12.ShowLabels = true;
			vProgressBarBEIDOU13.ShowLabels = true;
			vProgressBarBEIDOU14.ShowLabels = true;
			vProgressBarBEIDOU15.ShowLabels = true;
			vProgressBarBEIDOU16.ShowLabels = true;
			_myGLONASSProgressBars[0] = vProgressBarGLONASS01;
			_myGLONASSProgressBars[1] = vProgressBarGLONASS02;
			_myGLONASSProgressBars[2] = vProgressBarGLONASS03;
			_myGLONASSProgressBars[3] = vProgressBarGLONASS04;
			_myGLONASSProgressBars[4] = vProgressBarGLONASS05;
			_myGLONASSProgressBars[5] = vProgressBarGLONASS06;
			_myGLONASSProgressBars[6] = vProgressBarGLONASS07;
			_myGLONASSProgressBars[7] = vProgressBarGLONASS08;
			_myGLONASSProgressBars[8] = vProgressBarGLONASS09;
			_myGLONASSProgressBars[9] = vProgressBarGLONASS10;
			_myGLONASSProgressBars[10] = vProgressBarGLONASS11;
			_myGLONASSProgressBars[11] = vProgressBarGLONASS12;
			_myGLONASSProgressBars[12] = vProgressBarGLONASS13;
			_myGLONASSProgressBars[13] = vProgressBarGLONASS14;
			_myGLONASSProgressBars[14] = vProgressBarGLONASS15;
			_myGLONASSProgressBars[15] = vProgressBarGLONASS16;
			_myGalileoProgressBars[0] = vProgressBarGalileo01;
			_myGalileoProgressBars[1] = vProgressBarGalileo02;
			_myGalileoProgressBars[2] = vProgressBarGalileo03;
			_myGalileoProgressBars[3] = vProgressBarGalileo04;
			_myGalileoProgressBars[4] = vProgressBarGalileo05;
			_myGalileoProgressBars[5] = vProgressBarGalileo06;
			_myGalileoProgressBars[6] = vProgressBarGalileo07;
			_myGalileoProgressBars[7] = vProgressBarGalileo08;
			_myGalileoProgressBars[8] = vProgressBarGalileo09;
			_myGalileoProgressBars[9] = vProgressBarGalileo10;
			_myGalileoProgressBars[10] = vProgressBarGalileo11;
			_myGalileoProgressBars[11] = vProgressBarGalileo12;
			_myGalileoProgressBars[12] = vProgressBarGalileo13;
			_myGalileoProgressBars[13] = vProgressBarGalileo14;
			_myGalileoProgressBars[14] = vProgressBarGalileo15;
			_myGalileoProgressBars[15] = vProgressBarGalileo16;
			_myBeidouProgressBars[0] = vProgressBarBEIDOU01;
			_myBeidouProgressBars[1] = vProgressBarBEIDOU02;
			_myBeidouProgressBars[2] = vProgressBarBEIDOU03;
			_myBeidouProgressBars[3] = vProgressBarBEIDOU04;
			_myBeidouProgressBars[4] = vProgressBarBEIDOU05;
			_myBeidouProgressBars[5] = vProgressBarBEIDOU06;
			_myBeidouProgressBars[6] = vProgressBarBEIDOU07;
			_myBeidouProgressBars[7] = vProgressBarBEIDOU08;
			_myBeidouProgressBars[8] = vProgressBarBEIDOU09;
			_myBeidouProgressBars[9] = vProgressBarBEIDOU10;
			_myBeidouProgressBars[10] = vProgressBarBEIDOU11;
			_myBeidouProgressBars[11] = vProgressBarBEIDOU12;
			_myBeidouProgressBars[12] = vProgressBarBEIDOU13;
			_myBeidouProgressBars[13] = vProgressBarBEIDOU14;
			_myBeidouProgressBars[14] = vProgressBarBEIDOU15;
			_myBeidouProgressBars[15] = vProgressBarBEIDOU16;
			if (ControlLoad != null)
				ControlLoad(this, new EventArgs());

			buttonSNRCNO.Text = this.db.bShowCNo ? "C/No" : "SNR";
			SetupSNRCNO_BarChartLimits();
		}
		#endregion ctor/initalization

		#region methods

		/// <summary>
		/// Updates the satellites control form members.
		/// </summary>
		public void UpdateContorlsWhenOpen()
		{
			tabControlSNRBars_SelectedIndexChanged(tabControlSNRBars, null);
		}

		/// <summary>
		/// Updates the labels and visibility of the bar graphs for SNR
		/// or C/No.
		/// </summary>
		public void UpdateSignalLabelPanel()
		{
			if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGPS))
			{
				this.labelL1SNR.Text = "L1";
				this.labelL2SNR.Text = "L2";

				if (this.db.bSystem_L1)
				{
					labelL1SNR.Visible = true;
					panelL1SNR.Visible = true;
				}
				else
				{
					labelL1SNR.Visible = false;
					panelL1SNR.Visible = false;
				}
				if (this.db.bSystem_L2)
				{
					panelL2SNR.Visible = true;
					labelL2SNR.Visible = true;
				}
				else
				{
					panelL2SNR.Visible = false;
					labelL2SNR.Visible = false;
				}

				panelL5SNR.Visible = false;
				labelL5SNR.Visible = false;
				if (this.db.bSystem_L5)
				{
					this.panelL5SNR.Visible = true;
					this.labelL5SNR.Visible = true;
					this.labelL5SNR.Text = "L5";
				}
			}
			else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGLONASS))
			{
				this.labelL1SNR.Text = "G1";
				this.labelL2SNR.Text = "G2";

				if (this.db.bSystem_G1)
				{
					this.labelL1SNR.Visible = true;
					this.panelL1SNR.Visible = true;
				}
				else
				{
					this.labelL1SNR.Visible = false;
					this.panelL1SNR.Visible = false;
				}
				if (this.db.bSystem_G2)
				{
					this.panelL2SNR.Visible = true;
					this.labelL2SNR.Visible = true;
				}
				else
				{
					this.panelL2SNR.Visible = false;
					this.labelL2SNR.Visible = false;
				}

				this.panelL5SNR.Visible = false;
				this.labelL5SNR.Visible = false;
			}
			else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGalileo))
			{
				this.labelL1SNR.Text = "E1BC";
				this.labelL2SNR.Text = "E5B";

				this.panelL5SNR.Visible = false;
				this.labelL5SNR.Visible = false;
				if (this.db.bSystem_E1bc)
				{
					this.labelL1SNR.Visible = true;
					this.panelL1SNR.Visible = true;
				}
				else
				{
					this.labelL1SNR.Visible = false;
					this.panelL1SNR.Visible = false;
				}

				if (this.db.bSystem_E5b)
				{
					this.panelL2SNR.Visible = true;
					this.labelL2SNR.Visible = true;
				}
				else
				{
					this.panelL2SNR.Visible = false;
					this.labelL2SNR.Visible = false;
				}
				this.panelL5SNR.Visible = false;
				this.labelL5SNR.Visible = false;
				if (this.db.bSystem_E5a)
				{
					this.panelL5SNR.Visible = true;
					this.labelL5SNR.Visible = true;
					this.labelL5SNR.Text = "E5A";
				}
			}
			else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRBeiDou))
			{
				this.labelL1SNR.Text = "B1";
				this.labelL2SNR.Text = "B2";
				if (this.db.bSystem_B1)
				{
					this.labelL1SNR.Visible = true;
					this.panelL1SNR.Visible = true;
				}
				else
				{
					this.labelL1SNR.Visible = false;
					this.panelL1SNR.Visible = false;
				}
				if (this.db.bSystem_B2)
				{
					this.panelL2SNR.Visible = true;
					this.labelL2SNR.Visible = true;
				}
				else
				{
					this.panelL2SNR.Visible = false;
					this.labelL2SNR.Visible = false;
				}

				this.panelL5SNR.Visible = false;
				this.labelL5SNR.Visible = false;
				if (this.db.bSystem_B3)
				{
					this.panelL5SNR.Visible = true;
					this.labelL5SNR.Visible = true;
					this.labelL5SNR.Text = "B3";
				}
			}
			else
			{
				this.labelL1SNR.Visible = false;
				this.panelL1SNR.Visible = false;
				this.panelL2SNR.Visible = false;
				this.labelL2SNR.Visible = false;
				this.panelL5SNR.Visible = false;
				this.labelL5SNR.Visible = false;
			}
		}

		/// <summary>
		/// Handles when the selected bar chart tab changes.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void tabControlSNRBars_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControlSNRBarsSelectedIndexChanged != null)
				tabControlSNRBarsSelectedIndexChanged(sender, e);

			UpdateSignalLabelPanel();
		}

		/// <summary>
		/// Handles when the close button is pressed.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		/// <summary>
		/// Handles when the SNR/C/No button is pressed.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void buttonSNRCNO_Click(object sender, EventArgs e)
		{
			if (buttonSNRCNOclick != null)
				buttonSNRCNOclick(sender, e);

			db.bShowCNo = !db.bShowCNo;
			buttonSNRCNO.Text = db.bShowCNo ? "C/No" : "SNR";
			SetupSNRCNO_BarChartLimits();

		}

		/// <summary>
		/// Configures the SNR/C/No bar chart limits.
		/// </summary>
		/// <remarks>
		/// This method handles limits that are not
		/// set in the designer.
		/// </remarks>
		private void SetupSNRCNO_BarChartLimits()
		{
			Int32 minLowerThreshold = 0;

			if (this.db.bShowCNo)
				minLowerThreshold = 30;	// Lower threshold for C/No bars.

			foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGPSProgressBars)
			{
				bar.Value1 = 0;
				bar.Value2 = 0;
				bar.Value3 = 0;
				bar.Maximum1 = 25 + minLowerThreshold;
				bar.Maximum2 = 30 + minLowerThreshold;
				bar.Maximum3 = 35 + minLowerThreshold;
				bar.MinimumBarHeightForLabels = minLowerThreshold;
			}

			foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGLONASSProgressBars)
			{
				bar.Value1 = 0;
				bar.Value2 = 0;
				bar.Value3 = 0;
				bar.Maximum1 = 25 + minLowerThreshold;
				bar.Maximum2 = 30 + minLowerThreshold;
				bar.Maximum3 = 35 + minLowerThreshold;
				bar.MinimumBarHeightForLabels = minLowerThreshold;
			}
			foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGalileoProgressBars)
			{
				bar.Value1 = 0;
				bar.Value2 = 0;
				bar.Value3 = 0;
				bar.Maximum1 = 25 + minLowerThreshold;
				bar.Maximum2 = 30 + minLowerThreshold;
				bar.Maximum3 = 35 + minLowerThreshold;
				bar.MinimumBarHeightForLabels = minLowerThreshold;
			}
			foreach (CustomControls.VerticalProgressBarHeaderText bar in _myBeidouProgressBars)
			{
				bar.Value1 = 0;
				bar.Value2 = 0;
				bar.Value3 = 0;
				bar.Maximum1 = 25 + minLowerThreshold;
				bar.Maximum2 = 30 + minLowerThreshold;
				bar.Maximum3 = 35 + minLowerThreshold;
				bar.MinimumBarHeightForLabels = minLowerThreshold;
			}
		}

		/// <summary>
		/// Handles the event when the form is unloaded.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void SatellitesInfoControlView_Disposed(object sender, EventArgs e)
		{
			if (ControlDisposed != null)
				ControlDisposed(sender, e);
		}

		/// <summary>
		/// Handles when the radio button master radio is checked or not.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void radioButtonMaster_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonMasterCheckedChanged != null)
				radioButtonMasterCheckedChanged(sender, e);
		}

		/// <summary>
		/// Handles when the radio button internal radio is checked or not.
		/// </summary>
		/// <param name="sender">
		/// The control sending the trigger.
		/// </param>
		/// <param name="e">
		/// The event arguments produced by the message.
		/// </param>
		private void radioButtonInternal_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonInternalCheckedChanged != null)
				radioButtonInternalCheckedChanged(sender, e);

			// keep the external radio button opposite to the internal one
			if (radioButtonExternal.Checked != !radioButtonInternal.Checked)
				radioButtonExternal.Checked = !radioButtonInternal.Checked;
		}

		private void panelSatellitePolarPlot_Paint(object sender, PaintEventArgs e)
		{
			if (panelSatellitePolarPlotPaint != null)
				panelSatellitePolarPlotPaint(sender, e);
		}

		/// <summary>
		/// Updates the graphics on the view.
		/// </summary>
		public void panelSatellitePolarPlot_Invalidate()
		{
			panelSatellitePolarPlot.Invalidate();
		}
		#endregion methods

		#region ISatellitesControlView

		/// <summary>
		/// Client rectangle information from the panel.
		/// </summary>
		/// <value>
		/// The client rectangle information based on width and height
		/// of the panel drawn on.
		/// </value>
		public Rectangle panelSatellitePolarPlot_ClientRectangle
		{
			get {return panelSatellitePolarPlot.ClientRectangle;}

		}

		/// <summary>
		/// Gets, specifies and handles events of the GNSS used information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxGNSSUsed_Text 
		{
			get { return textBoxGNSSUsed.Text; }
			set
			{
				if (textBoxGNSSUsed.Text != value)
				{
					textBoxGNSSUsed.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets, specifies and handles events of the GNSS tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxGNSSTracked_Text 
		{
			get { return textBoxGNSSTracked.Text; }
			set
			{
				if (textBoxGNSSTracked.Text != value)
				{
					textBoxGNSSTracked.Text = value; 
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets, specifies and handles events of the GNSS tracked information
		/// display for the slave on the interface. (VA320 only)
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textboxSlaveTracked_Text 
		{
			get { return textBoxSlaveTracked.Text; }
			set
			{
				if (textBoxSlaveTracked.Text != value)
				{
					textBoxSlaveTracked.Text = value; 
					SatelliteDataChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Gets, specifies and handles events of the L1 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedL1_Text
		{
			get { return textBoxUsedL1.Text; }
			set
			{
				if (textBoxUsedL1.Text != value)
				{
					textBoxUsedL1.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedL1_Visible
		{
			get { return textBoxUsedL1.Visible; }
			set { textBoxUsedL1.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedL1_Visible
		{
			get { return labelUsedL1.Visible; }
			set { labelUsedL1.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the L2 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedL2_Text
		{
			get { return textBoxUsedL2.Text; }
			set
			{
				if (textBoxUsedL2.Text != value)
				{
					textBoxUsedL2.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedL2_Visible
		{
			get { return textBoxUsedL2.Visible; }
			set { textBoxUsedL2.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedL2_Visible
		{
			get { return labelUsedL2.Visible; }
			set { labelUsedL2.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the L5 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedL5_Text
		{
			get { return textBoxUsedL5.Text; }
			set
			{
				if (textBoxUsedL5.Text != value)
				{
					textBoxUsedL5.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedL5_Visible
		{
			get { return textBoxUsedL5.Visible; }
			set { textBoxUsedL5.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedL5_Visible
		{
			get { return labelUsedL5.Visible; }
			set { labelUsedL5.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the G1 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedG1_Text
		{
			get { return textBoxUsedG1.Text; }
			set
			{
				if (textBoxUsedG1.Text != value)
				{
					textBoxUsedG1.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedG1_Visible
		{
			get { return textBoxUsedG1.Visible; }
			set { textBoxUsedG1.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedG1_Visible
		{
			get { return labelUsedG1.Visible; }
			set { labelUsedG1.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the G2 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedG2_Text
		{
			get { return textBoxUsedG2.Text; }
			set
			{
				if (textBoxUsedG2.Text != value)
				{
					textBoxUsedG2.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedG2_Visible
		{
			get { return textBoxUsedG2.Visible; }
			set { textBoxUsedG2.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedG2_Visible
		{
			get { return labelUsedG2.Visible; }
			set { labelUsedG2.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the B1 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedB1_Text
		{
			get { return textBoxUsedB1.Text; }
			set
			{
				if (textBoxUsedB1.Text != value)
				{
					textBoxUsedB1.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedB1_Visible
		{
			get { return textBoxUsedB1.Visible; }
			set { textBoxUsedB1.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedB1_Visible
		{
			get { return labelUsedB1.Visible; }
			set { labelUsedB1.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the B2 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedB2_Text
		{
			get { return textBoxUsedB2.Text; }
			set
			{
				if (textBoxUsedB2.Text != value)
				{
					textBoxUsedB2.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedB2_Visible
		{
			get { return textBoxUsedB2.Visible; }
			set { textBoxUsedB2.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedB2_Visible
		{
			get { return labelUsedB2.Visible; }
			set { labelUsedB2.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the B3 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedB3_Text
		{
			get { return textBoxUsedB3.Text; }
			set
			{
				if (textBoxUsedB3.Text != value)
				{
					textBoxUsedB3.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedB3_Visible
		{
			get { return textBoxUsedB3.Visible; }
			set { textBoxUsedB3.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedB3_Visible
		{
			get { return labelUsedB3.Visible; }
			set { labelUsedB3.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the E5a tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedE5a_Text
		{
			get { return textBoxUsedE5a.Text; }
			set
			{
				if (textBoxUsedE5a.Text != value)
				{
					textBoxUsedE5a.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedE5a_Visible
		{
			get { return textBoxUsedE5a.Visible; }
			set { textBoxUsedE5a.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedE5a_Visible
		{
			get { return labelUsedE5a.Visible; }
			set { labelUsedE5a.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the E5b tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedE5b_Text
		{
			get { return textBoxUsedE5b.Text; }
			set
			{
				if (textBoxUsedE5b.Text != value)
				{
					textBoxUsedE5b.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedE5b_Visible
		{
			get { return textBoxUsedE5b.Visible; }
			set { textBoxUsedE5b.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedE5b_Visible
		{
			get { return labelUsedE5b.Visible; }
			set { labelUsedE5b.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the E5(a+b) tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedE5ab_Text
		{
			get { return textBoxUsedE5ab.Text; }
			set
			{
				if (textBoxUsedE5ab.Text != value)
				{
					textBoxUsedE5ab.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedE5ab_Visible
		{
			get { return textBoxUsedE5ab.Visible; }
			set { textBoxUsedE5ab.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedE5ab_Visible
		{
			get { return labelUsedE5ab.Visible; }
			set { labelUsedE5ab.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the E6 tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedE6_Text
		{
			get { return textBoxUsedE6.Text; }
			set
			{
				if (textBoxUsedE6.Text != value)
				{
					textBoxUsedE6.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedE6_Visible
		{
			get { return textBoxUsedE6.Visible; }
			set { textBoxUsedE6.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedE6_Visible
		{
			get { return labelUsedE6.Visible; }
			set { labelUsedE6.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the E1bc tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxUsedE1bc_Text
		{
			get { return textBoxUsedE1bc.Text; }
			set
			{
				if (textBoxUsedE1bc.Text != value)
				{
					textBoxUsedE1bc.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxUsedE1bc_Visible
		{
			get { return textBoxUsedE1bc.Visible; }
			set { textBoxUsedE1bc.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelUsedE1bc_Visible
		{
			get { return labelUsedE1bc.Visible; }
			set { labelUsedE1bc.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxGNSSUsed_Visible
		{
			get { return textBoxGNSSUsed.Visible; }
			set { textBoxGNSSUsed.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelTotalUsed_Visible
		{
			get { return labelTotalUsed.Visible; }
			set { labelTotalUsed.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxGNSSTracked_Visible
		{
			get { return textBoxGNSSTracked.Visible; }
			set { textBoxGNSSTracked.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelTracked_Visible
		{
			get { return labelTracked.Visible; }
			set { labelTracked.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textboxSlaveTracked_Visible
		{
			get { return textBoxSlaveTracked.Visible; }
			set { textBoxSlaveTracked.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelSlaveTracked_Visible
		{
			get { return labelSlaveTracked.Visible; }
			set { labelSlaveTracked.Visible = value; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the SBAS used information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxSBASUsed_Text 
		{
			get { return textBoxSBASUsed.Text; }
			set
			{
				if (textBoxSBASUsed.Text != value) 
				{
					textBoxSBASUsed.Text = value; 
					SatelliteDataChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Gets, specifies and handles events of the SBAS tracked information
		/// display for the interface.
		/// </summary>
		/// <value>
		/// The text binding for the interface.
		/// </value>
		public string textBoxSBASTracked_Text 
		{
			get { return textBoxSBASTracked.Text; }
			set
			{
				if (textBoxSBASTracked.Text != value) 
				{
					textBoxSBASTracked.Text = value;
					SatelliteDataChanged(null, null);
				}
			}
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxSBASTracked_Visible
		{
			get { return textBoxSBASTracked.Visible; }
			set { textBoxSBASTracked.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool textBoxSBASUsed_Visible
		{
			get { return textBoxSBASUsed.Visible; }
			set { textBoxSBASUsed.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelSBASTracked_Visible
		{
			get { return labelSBASTracked.Visible; }
			set { labelSBASTracked.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelSBASUsed_Visible
		{
			get { return labelSBASUsed.Visible; }
			set { labelSBASUsed.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool labelSBASSatsStatic_Visible
		{
			get { return labelSBASSatsStatic.Visible; }
			set {labelSBASSatsStatic.Visible = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the control in the interface.
		/// </summary>
		public bool radioButtonMaster_Visible
		{
			get { return radioButtonMaster.Visible; }
			set { radioButtonMaster.Visible = value; }
		}

		/// <summary>
		/// Gets and specifies a visibility flag of the interface control.
		/// </summary>
		/// <value>
		/// The VA320 controls visibility flag.
		/// </value>
		public bool radioButtonInternalExternal_Visible
		{
			get { return groupBoxVA320.Visible; }
			set { groupBoxVA320.Visible = value; }
		}

		/// <summary>
		/// Gets and specifies a visibility flag of the interface control.
		/// </summary>
		public bool radioButtonSlave_Visible
		{
			get { return radioButtonSlave.Visible; }
			set { radioButtonSlave.Visible = value; }
		}

		/// <summary>
		/// The base control background colour.
		/// </summary>
		/// <value>
		/// The current background colour.
		/// </value>
		public Color BackgroundColor
		{
			get { return this.BackColor; }
		}
		/// <summary>
		/// Gets, specifies and handles events of the bar chart containers for the
		/// SNR/C/No information display for the interface.
		/// </summary>
		/// <value>
		/// The bar chart containers integer reference.
		/// </value>
		public int tabControlSNRBars_SelectedIndex
		{
			get { return tabControlSNRBars.SelectedIndex; }
			set 
			{
				if (tabControlSNRBars.SelectedIndex != value) 
				{
					tabControlSNRBars.SelectedIndex = value;
				}
			}
		}
		/// <summary>
		/// Gets the collection of TabPages in the interface.
		/// </summary>
		/// <value>
		/// The tab containers collection.
		/// </value>
		public TabControl.TabPageCollection tabControlSNRBars_TabPages
		{
			get { return tabControlSNRBars.TabPages; }
		}
		/// <summary>
		/// Gets and specifies the state of the control view binding on the view.
		/// </summary>
		/// <value>
		/// The boolean value of the view control.
		/// </value>
		public bool radioButtonMaster_Checked
		{
			get { return radioButtonMaster.Checked; }
			set { radioButtonMaster.Checked = value; }
		}
		/// <summary>
		/// Gets and specifies the state of the control view binding on the view.
		/// </summary>
		/// <value>
		/// The boolean value of the view control.
		/// </value>
		public bool radioButtonInternal_Checked
		{
			get { return radioButtonInternal.Checked; }
			set { radioButtonInternal.Checked = value; }
		}
		/// <summary>
		/// Gets and specifies the visibility of the VA320 status control
		/// on the view.
		/// </summary>
		/// <value>
		/// The boolean visibility state of the interface.
		/// </value>
		public bool VA320statusBox_Visible
		{
			get { return groupBoxVA320Status.Visible; }
			set 
			{ 
				groupBoxVA320Status.Visible = value;
				groupBoxVA320Diagnostics.Visible = value;
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the diff status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		public string VA320statusBox_DiffStatus
		{
			get { return labelVA320DiffStatus.Text; }
			set
			{
				if (labelVA320DiffStatus.Text != value)
					labelVA320DiffStatus.Text = value;
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the radio status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		public string VA320statusBox_RadioStatus
		{
			get { return labelVA320RadioStatus.Text; }
			set
			{
				if (labelVA320RadioStatus.Text != value)
					labelVA320RadioStatus.Text = value;
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the GPS OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_GPSOK
		{
			get { return labelGPSOK.Text; }
			set
			{
				if (labelGPSOK.Text != value)
				{
					labelGPSOK.Text = value;
					if (labelGPSOK.Text == "OK")
						labelGPSOK.ForeColor = Color.Green;
					else
						labelGPSOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the DIFF OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_DIFFOK
		{
			get { return labelDIFFOK.Text; }
			set
			{
				if (labelDIFFOK.Text != value)
				{
					labelDIFFOK.Text = value;
					if (labelDIFFOK.Text == "OK")
						labelDIFFOK.ForeColor = Color.Green;
					else
						labelDIFFOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the DGPS OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_DGPSOK
		{
			get { return labelDGPSOK.Text; }
			set
			{
				if (labelDGPSOK.Text != value)
				{
					labelDGPSOK.Text = value;
					if (labelDGPSOK.Text == "OK")
						labelDGPSOK.ForeColor = Color.Green;
					else
						labelDGPSOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the SGPS OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_SGPSOK
		{
			get { return labelSGPSOK.Text; }
			set
			{
				if (labelSGPSOK.Text != value)
				{
					labelSGPSOK.Text = value;
					if (labelSGPSOK.Text == "OK")
						labelSGPSOK.ForeColor = Color.Green;
					else
						labelSGPSOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the HDG OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_HGDOK
		{
			get { return labelHDGOK.Text; }
			set
			{
				if (labelHDGOK.Text != value)
				{
					labelHDGOK.Text = value;
					if (labelHDGOK.Text == "OK")
						labelHDGOK.ForeColor = Color.Green;
					else
						labelHDGOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the receiver comms OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_RxCOMMSOK
		{
			get { return labelRXCOMMSOK.Text; }
			set
			{
				if (labelRXCOMMSOK.Text != value)
				{
					labelRXCOMMSOK.Text = value;
					if (labelRXCOMMSOK.Text == "OK")
						labelRXCOMMSOK.ForeColor = Color.Green;
					else
						labelRXCOMMSOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the radio comms OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_RadioCOMMSOK
		{
			get { return labelRadioCOMMSOK.Text; }
			set
			{
				if (labelRadioCOMMSOK.Text != value)
				{
					labelRadioCOMMSOK.Text = value;
					if (labelRadioCOMMSOK.Text == "OK")
						labelRadioCOMMSOK.ForeColor = Color.Green;
					else
						labelRadioCOMMSOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the scintillation status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that an absent scintillation provides green font and anything else is red.
		/// </remarks>
		public string VA320diagnosticsBox_ScintillationOK
		{
			get { return labelScintillationOK.Text; }
			set
			{
				if (labelScintillationOK.Text != value)
				{
					labelScintillationOK.Text = value;
					if (labelScintillationOK.Text == "NO")
						labelScintillationOK.ForeColor = Color.Green;
					else
						labelScintillationOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the VIN OK status of the
		/// VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_VINOK
		{
			get { return labelVINOK.Text; }
			set
			{
				if (labelVINOK.Text != value)
				{
					labelVINOK.Text = value;
					if (labelVINOK.Text == "OK")
						labelVINOK.ForeColor = Color.Green;
					else
						labelVINOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the antenna current
		/// OK status of the VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font and failures are red.
		/// </remarks>
		public string VA320diagnosticsBox_AntCurrentOK
		{
			get { return labelAntCurrentOK.Text; }
			set
			{
				if (labelAntCurrentOK.Text != value)
				{
					labelAntCurrentOK.Text = value;
					if (labelAntCurrentOK.Text == "OK")
						labelAntCurrentOK.ForeColor = Color.Green;
					else
						labelAntCurrentOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets and specifies the label binding for the temperature
		/// OK status of the VA320 control in the interface.
		/// </summary>
		/// <value>
		/// The label text value.
		/// </value>
		/// <remarks>
		/// Additionally, a foreground colour is applied as the binding is updated so
		/// that a passed state will provide green font, failures are red and warnings
		/// are yellow.
		/// </remarks>
		public string VA320diagnosticsBox_TemperatureOK
		{
			get { return labelTemperatureOK.Text; }
			set
			{
				if (labelTemperatureOK.Text != value)
				{
					labelTemperatureOK.Text = value;
					if (labelTemperatureOK.Text == "OK")
						labelTemperatureOK.ForeColor = Color.Green;
					else if (labelTemperatureOK.Text == "WARN")
						labelTemperatureOK.ForeColor = Color.Yellow;
					else
						labelTemperatureOK.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Gets the GPS progress bars.
		/// </summary>
		/// <value>
		/// The GPS progress bar controls object.
		/// </value>
		public CustomControls.VerticalProgressBarHeaderText[] vGPSProgressBars
		{
			get {return _myGPSProgressBars;}

		}
		/// <summary>
		/// Gets the GLONASS progress bars.
		/// </summary>
		/// <value>
		/// The GLONASS progress bar controls object.
		/// </value>
		public CustomControls.VerticalProgressBarHeaderText[] vGLONASSProgressBars
		{
			get { return _myGLONASSProgressBars;}
		}
		/// <summary>
		/// Gets the Beidou progress bars.
		/// </summary>
		/// <value>
		/// The BEIDOU progress bar controls object.
		/// </value>
		public CustomControls.VerticalProgressBarHeaderText[] vBEIDOUProgressBars
		{
			get { return _myBeidouProgressBars; }
		}
		/// <summary>
		/// Gets the Galileo progress bars.
		/// </summary>
		/// <value>
		/// The Galileo progress bar controls object.
		/// </value>
		public CustomControls.VerticalProgressBarHeaderText[] vGALILEOProgressBars
		{
			get { return _myGalileoProgressBars; }
		}
		/// <summary>
		/// Gets the index location of the BEIDOU tab.
		/// </summary>
		/// <value>
		/// The integer location of the tab page in the collection.
		/// </value>
		public int tabPageSNRBeiDou_Index
		{
			get { return tabControlSNRBars.TabPages.IndexOf(this.tabPageSNRBeiDou); }
		}
		/// <summary>
		/// Gets the index location of the GALILEO tab.
		/// </summary>
		/// <value>
		/// The integer location of the tab page in the collection.
		/// </value>
		public int tabPageSNRGalileo_Index
		{
			get { return tabControlSNRBars.TabPages.IndexOf(this.tabPageSNRGalileo); }
		}
		/// <summary>
		/// Gets the index location of the GLONASS tab.
		/// </summary>
		/// <value>
		/// The integer location of the tab page in the collection.
		/// </value>
		public int tabPageSNRGLONASS_Index
		{
			get { return tabControlSNRBars.TabPages.IndexOf(this.tabPageSNRGLONASS); }
		}
		/// <summary>
		/// Closes this control view programmatically.
		/// </summary>
		public DialogResult CloseControl()
		{
			this.Dispose();
			return DialogResult.None;
		}
		#endregion ISatellitesControlView
	}
}
