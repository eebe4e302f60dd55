/*
 * Adapts a heading status control for a HeadingStatusControlPresenter created in the constructor.
 * The constructor relays several control events as interface events: the Paint events of the three
 * dashboard panels, the close click, the speed-type combo's selection change and the control's own
 * disposal. Through the interface, the other side writes eight text boxes and the speed-type
 * index. It reads each panel's client rectangle as the drawing area and calls the Invalidate
 * methods to request repaints, which come back as the relayed Paint events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class HeadingStatusControlView : HeadingStatusControl, IHeadingStatusControlView
	{
		public event EventHandler ControlLoaded;
		public event EventHandler ControlDisposed;
		public event EventHandler buttonCloseClick;
        public event EventHandler comboBoxSpeedTypeSelectedIndexChanged;
		public event PaintEventHandler panelVectorDashboardPaint;
		public event PaintEventHandler panelVectorDashboardROTPaint;
		public event PaintEventHandler panelVectorDashboardSpeedPaint;

		public HeadingStatusControlView()
		{
			IHeadingStatusControlView view = (IHeadingStatusControlView)this;
			// The presenter is built before any handler is attached; the relayed events fire only
			// later, so this order loses nothing.
			new HeadingStatusControlPresenter(view);
			this.panelVectorDashboard.Paint += new PaintEventHandler(panelVectorDashboard_Paint);
			this.panelVectorDashboardROT.Paint += new PaintEventHandler(panelVectorDashboardROT_Paint);
			this.panelVectorDashboardSpeed.Paint += new PaintEventHandler(panelVectorDashboardSpeed_Paint);
			this.Disposed += new EventHandler(HeadingStatusControlView_Disposed);
			this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.comboBoxSpeedType.SelectedIndexChanged += new EventHandler(comboBoxSpeedType_SelectedIndexChanged);

            // Raised inside the constructor, so only handlers attached earlier, such as by the
            // presenter above, hear it; with none, nothing happens.
            if (ControlLoaded != null)
				ControlLoaded(this, new EventArgs());
		}
        void comboBoxSpeedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSpeedTypeSelectedIndexChanged != null)
                comboBoxSpeedTypeSelectedIndexChanged(sender, e);
        }
		/// <summary>
		/// Relays disposal under the interface name, passing the original sender.
		/// </summary>
		void HeadingStatusControlView_Disposed(object sender, EventArgs e)
		{
			if (this.ControlDisposed != null)
				ControlDisposed(sender, e);
		}
		/// <summary>
		/// Passes the panel's PaintEventArgs on unchanged, so subscribers draw with e.Graphics
		/// straight into that panel.
		/// </summary>
		void panelVectorDashboard_Paint(object sender, PaintEventArgs e)
		{
			if (panelVectorDashboardPaint != null)
				panelVectorDashboardPaint(sender, e);
		}
		void panelVectorDashboardROT_Paint(object sender, PaintEventArgs e)
		{
			if (panelVectorDashboardROTPaint != null)
				panelVectorDashboardROTPaint(sender, e);
		}
		void panelVectorDashboardSpeed_Paint(object sender, PaintEventArgs e)
		{
			if (panelVectorDashboardSpeedPaint != null)
				panelVectorDashboardSpeedPaint(sender, e);
		}
		void buttonClose_Click(object sender, EventArgs e)
		{
			if (this.buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}
		#region interface
		/// <summary>
		/// A client rectangle always starts at (0,0), so its Width and Height are the drawable area
		/// in panel coordinates.
		/// </summary>
		public Rectangle panelVectorDashboard_ClientRectangle
		{
			get { return this.panelVectorDashboard.ClientRectangle; }
		}
		public Rectangle panelVectorDashboardROT_ClientRectangle
		{
			get { return this.panelVectorDashboardROT.ClientRectangle; }
		}
		public Rectangle panelVectorDashboardSpeed_ClientRectangle
		{
			get { return this.panelVectorDashboardSpeed.ClientRectangle; }
		}
		/// <summary>
		/// Marks the whole panel for repaint; the Paint that follows reaches subscribers as
		/// panelVectorDashboardPaint.
		/// </summary>
		public void panelVectorDashboard_Invalidate()
		{
			this.panelVectorDashboard.Invalidate();
		}
		public void panelVectorDashboardROT_Invalidate()
		{
			this.panelVectorDashboardROT.Invalidate();
		}
		public void panelVectorDashboardSpeed_Invalidate()
		{
			this.panelVectorDashboardSpeed.Invalidate();
		}
		/// <summary>
		/// Each text setter assigns only when the value differs, so a repeated reading leaves the
		/// box untouched.
		/// </summary>
		public string textBoxHeading_Text
		{
			get { return textBoxHeading.Text; }
			set { if (textBoxHeading.Text != value)textBoxHeading.Text = value; }
		}
		public string textBoxCOG_Text
		{
			get { return textBoxCOG.Text; }
			set { if (textBoxCOG.Text != value)textBoxCOG.Text = value; }
		}
		public string textBoxROT_Text
		{
			get { return textBoxROT.Text; }
			set { if (textBoxROT.Text != value)textBoxROT.Text = value; }
		}
		public string textBoxPitch_Text
		{
			get { return textBoxPitch.Text; }
			set { if (textBoxPitch.Text != value)textBoxPitch.Text = value; }
		}
		public string textBoxRoll_Text
		{
			get { return textBoxRoll.Text; }
			set { if (textBoxRoll.Text != value)textBoxRoll.Text = value; }
		}
		public string textBoxHeave_Text
		{
			get { return textBoxHeave.Text; }
			set { if (textBoxHeave.Text != value)textBoxHeave.Text = value; }
		}
		public string textBoxSpeed_Text
		{
			get { return textBoxSpeed.Text; }
			set { if (textBoxSpeed.Text != value)textBoxSpeed.Text = value; }
		}
		public string textBoxYAW_Text
		{
			get { return textBoxYAW.Text; }
			set { if (textBoxYAW.Text != value)textBoxYAW.Text = value; }
		}
		/// <summary>
		/// The guard keeps SelectedIndexChanged, and so the relayed event, from firing when the
		/// index is unchanged; setting 2 while 1 is selected raises it once. A value of -1 clears
		/// the selection, and an index past the items throws ArgumentOutOfRangeException.
		/// </summary>
		public int comboBoxSpeedType_SelectedIndex
		{
			get { return this.comboBoxSpeedType.SelectedIndex; }
			set { if (this.comboBoxSpeedType.SelectedIndex != value)this.comboBoxSpeedType.SelectedIndex = value; }
		}
        /// <summary>
        /// Reports panel2's colour, not the control's own BackColor.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.panel2.BackColor; }
        }
		#endregion
	}
}
