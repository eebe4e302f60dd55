/*
 * Wraps the inherited precision control as an IPrecisionControlView so a presenter can drive it
 * without touching its controls. The constructor builds a PrecisionControlPresenter on itself,
 * hooks the close button, the error-ellipse panel's Paint, Disposed and the two combo boxes'
 * SelectedIndexChanged to private handlers, and then raises ControlLoaded. Each handler re-raises
 * the matching public event with the original sender and arguments and does nothing when no one is
 * subscribed. In the other direction, properties expose the combo indices, text boxes, scale
 * labels, background colour and the panel's client rectangle, and one method asks the panel to
 * repaint, which comes back through the forwarded Paint event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PM3
{
    public class PrecisionControlView : PrecisionControl, IPrecisionControlView
    {
        /// <summary>
        /// Forwarded from the panel's Paint, so a subscriber draws the ellipse with the panel's own
        /// Graphics and clip region.
        /// </summary>
        public event PaintEventHandler panelPrecisionErrorEllipsePaint;
        public event EventHandler comboBoxPrecisionUnitsSelectedIndexChanged;
        public event EventHandler comboBoxPrecisionProbabilitySelectedIndexChanged;
        /// <summary>
        /// Raised once, at the end of the constructor, so only handlers attached inside the
        /// constructor see it, including any the presenter attaches while it is being built.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;

        public PrecisionControlView()
        {
            // The cast is to the interface this class implements, so the presenter sees only that
            // surface.
            IPrecisionControlView view = (IPrecisionControlView)this;
            // The presenter is kept only in this local; the view holds no field for it, so any
            // link between them runs through the presenter's own subscriptions.
            PrecisionControlPresenter presenter = new PrecisionControlPresenter(view);

            //forward these events to the presenter
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // These hooks are added after the presenter exists, so its subscriptions are already
            // in place when the first forwarded event fires.
            this.panelPrecisionErrorEllipse.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPrecisionErrorEllipse_Paint);
            Disposed += new EventHandler(PrecisionControlView_Disposed);
            this.comboBoxPrecisionUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrecisionUnits_SelectedIndexChanged);
            this.comboBoxPrecisionProbability.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrecisionProbability_SelectedIndexChanged);

            //an event that lets the presenter know everything is ready for it
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }


        /// <summary>
        /// Re-raises Disposed as ControlDisposed, keeping the original sender, so subscribers learn
        /// when the control is disposed.
        /// </summary>
        void PrecisionControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        private void comboBoxPrecisionProbability_SelectedIndexChanged(object sender, System.EventArgs e)
        {
 	        if (comboBoxPrecisionProbabilitySelectedIndexChanged != null)
                comboBoxPrecisionProbabilitySelectedIndexChanged(sender, e);
        }

        private void comboBoxPrecisionUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
	        if (comboBoxPrecisionUnitsSelectedIndexChanged != null)
                comboBoxPrecisionUnitsSelectedIndexChanged(sender, e);
        }

        private void panelPrecisionErrorEllipse_Paint(object sender, PaintEventArgs e)
        {
            if (panelPrecisionErrorEllipsePaint != null)
                panelPrecisionErrorEllipsePaint(sender, e);
        }

        //presenter can get/set combobox
        public int comboBoxPrecisionUnits_SelectedIndex
        {
            get { return comboBoxPrecisionUnits.SelectedIndex; }
            // Assigns only when the index differs; an actual change raises SelectedIndexChanged,
            // which this class forwards, so a change made by the presenter is reported back to it
            // like a user's choice.
            set { if (comboBoxPrecisionUnits.SelectedIndex != value) comboBoxPrecisionUnits.SelectedIndex = value; }
        }

        public int comboBoxPrecisionProbability_SelectedIndex
        {
            get { return comboBoxPrecisionProbability.SelectedIndex; }
            set { if (comboBoxPrecisionProbability.SelectedIndex != value) comboBoxPrecisionProbability.SelectedIndex = value; }
        }

        //presenter can get/set textbox
        public string textBoxPrecisionHDOP_Text
        {
            get { return textBoxPrecisionHDOP.Text; }
            // Same guard as the combo indices: the text is written only when it differs, so
            // repeated refreshes with an unchanged value leave the control alone.
            set { if (textBoxPrecisionHDOP.Text != value) textBoxPrecisionHDOP.Text = value; }
        }

        public string textBoxPrecisionVDOP_Text
        {
            get { return textBoxPrecisionVDOP.Text; }
            set { if (textBoxPrecisionVDOP.Text != value) textBoxPrecisionVDOP.Text = value; }
        }

        public string textBoxPrecisionPDOP_Text
        {
            get { return textBoxPrecisionPDOP.Text; }
            set { if (textBoxPrecisionPDOP.Text != value) textBoxPrecisionPDOP.Text = value; }
        }

        public string textBoxErrorEllipseA_Text
        {
            get { return textBoxErrorEllipseA.Text; }
            set { if (textBoxErrorEllipseA.Text != value) textBoxErrorEllipseA.Text = value; }
        }

        public string textBoxErrorEllipseB_Text
        {
            get { return textBoxErrorEllipseB.Text; }
            set { if (textBoxErrorEllipseB.Text != value) textBoxErrorEllipseB.Text = value; }    
        }

        public string textBoxErrorEllipseAzimuth_Text
        {
            get { return textBoxErrorEllipseAzimuth.Text; }
            set { if (textBoxErrorEllipseAzimuth.Text != value) textBoxErrorEllipseAzimuth.Text = value; }    
        }

        public string labelPrecisionScaleBottomLeft_Text
        {
            get { return labelPrecisionScaleBottomLeft.Text; }
            set { if (labelPrecisionScaleBottomLeft.Text != value) labelPrecisionScaleBottomLeft.Text = value; }
        }

        public string labelPrecisionScaleBottomRight_Text
        {
            get { return labelPrecisionScaleBottomRight.Text; }
            set { if (labelPrecisionScaleBottomRight.Text != value) labelPrecisionScaleBottomRight.Text = value; }
        }

        public string labelPrecisionScaleTopRight_Text
        {
            get { return labelPrecisionScaleTopRight.Text; }
            set { if (labelPrecisionScaleTopRight.Text != value) labelPrecisionScaleTopRight.Text = value; }    
        }

        public string labelPrecisionScaleTopLeft_Text
        {
            get { return labelPrecisionScaleTopLeft.Text; }
            set { if (labelPrecisionScaleTopLeft.Text != value) labelPrecisionScaleTopLeft.Text = value; }
        }

        public string textBoxNorthingPrecision_Text
        {
            get { return textBoxNorthingPrecision.Text; }
            set { if (textBoxNorthingPrecision.Text != value) textBoxNorthingPrecision.Text = value; }
        }

        public string textBoxEastingPrecision_Text
        {
            get { return textBoxEastingPrecision.Text; }
            set { if (textBoxEastingPrecision.Text != value) textBoxEastingPrecision.Text = value; }    
        }

        public string textBoxAltitudePrecision_Text
        {
            get { return textBoxAltitudePrecision.Text; }
            set { if (textBoxAltitudePrecision.Text != value) textBoxAltitudePrecision.Text = value; }
        }

        /// <summary>
        /// Read-only; lets the presenter paint with the control's own BackColor.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.BackColor; }
        }

        /// <summary>
        /// Size of the ellipse panel's drawing area, for scaling what is drawn on it.
        /// </summary>
        public Rectangle panelPrecisionErrorEllipse_ClientRectangle
        {
            get { return this.panelPrecisionErrorEllipse.ClientRectangle; }
        }

        /// <summary>
        /// Queues a repaint; the panel's Paint then reaches subscribers of
        /// panelPrecisionErrorEllipsePaint.
        /// </summary>
        public void panelPrecisionErrorEllipse_Invalidate()
        {
            this.panelPrecisionErrorEllipse.Invalidate();
        }
    }
}
