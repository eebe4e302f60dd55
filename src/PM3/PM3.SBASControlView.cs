using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// SBAS UI
    /// </summary>
    public class SBASControlView : SBASControl, ISBASControlView
    {
        private SerialConnection _myConnection;

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="inConnection">Serial connection for this control</param>
        public SBASControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            ISBASControlView view = this;
            new SBASControlPresenter(view);

            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.Disposed += new System.EventHandler(this.SBASControlView_Disposed);
            this.panelBERErrorPlot.Paint += new PaintEventHandler(panelBERErrorPlot_Paint);
            this.panelBERErrorPlot.MouseDown += new MouseEventHandler(panelBERErrorPlot_MouseDown);
            this.panelBERErrorPlot.MouseUp += new MouseEventHandler(panelBERErrorPlot_MouseUp);
            this.buttonXLeft.Click += new System.EventHandler(this.buttonXLeft_Click);
            this.scrollLeftMenuItem.Click += new System.EventHandler(this.buttonXLeft_Click);
            this.buttonXRight.Click += new System.EventHandler(this.buttonXRight_Click);
            this.scrollRightMenuItem.Click += new System.EventHandler(this.buttonXRight_Click);
            this.comboBoxSBASPRN1.SelectedIndexChanged += new System.EventHandler(this.comboBoxSBASPRN1_SelectedIndexChanged);
            this.comboBoxSBASPRN2.SelectedIndexChanged += new System.EventHandler(this.comboBoxSBASPRN2_SelectedIndexChanged);
            this.comboBoxSBASPRN3.SelectedIndexChanged += new System.EventHandler(this.comboBoxSBASPRN3_SelectedIndexChanged);
            this.radioButtonSBASAutoMode.CheckedChanged += new System.EventHandler(this.radioButtonSBASAutoMode_CheckedChanged);
            this.radioButtonSBASPRNManual.CheckedChanged += new System.EventHandler(this.radioButtonSBASPRNManual_CheckedChanged);

            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Event for when this control is disposed
        /// </summary>
        void SBASControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        /// <summary>
        /// Method to catch when the close button is clicked
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        /// <summary>
        /// Method to catch when the prn 1 combobox is changed
        /// </summary>
        void comboBoxSBASPRN1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSBASPRN1SelectedIndexChanged != null)
                comboBoxSBASPRN1SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Method to catch when the prn 2 combobox is changed
        /// </summary>
        void comboBoxSBASPRN2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSBASPRN2SelectedIndexChanged != null)
                comboBoxSBASPRN2SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Method to catch when the prn 3 combobox is changed
        /// </summary>
        void comboBoxSBASPRN3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSBASPRN3SelectedIndexChanged != null)
                comboBoxSBASPRN3SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Method to catch when the manual/auto radiobutton group is changed
        /// </summary>
        void radioButtonSBASAutoMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSBASAutoModeCheckedChanged != null)
                radioButtonSBASAutoModeCheckedChanged(sender, e);
        }

        /// <summary>
        /// Method to catch when the manual/auto radiobutton group is changed
        /// </summary>
        void radioButtonSBASPRNManual_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSBASPRNManualCheckedChanged != null)
                radioButtonSBASPRNManualCheckedChanged(sender, e);
        }

        /// <summary>
        /// Method to catch when the mouse is pressed on the BER panel
        /// </summary>
        void panelBERErrorPlot_MouseDown(object sender, MouseEventArgs e)
        {
            if (panelBERErrorPlotMouseDown != null)
                panelBERErrorPlotMouseDown(sender, e);
        }

        /// <summary>
        /// Method to catch when the mouse is released on the BER panel
        /// </summary>
        void panelBERErrorPlot_MouseUp(object sender, MouseEventArgs e)
        {
            if (panelBERErrorPlotMouseUp != null)
                panelBERErrorPlotMouseUp(sender, e);
        }
    
        /// <summary>
        /// Custom paint for the BER graphing panel
        /// </summary>
        void panelBERErrorPlot_Paint(object sender, PaintEventArgs e)
        {
            //Graph the data in the panel
            if (panelBERErrorPlotPaint != null)
                panelBERErrorPlotPaint(sender, e);

        }



        /// <summary>
        /// Method to catch when the scroll left button is clicked
        /// </summary>
        void buttonXLeft_Click(object sender, EventArgs e)
        {
            if (buttonXLeftClick != null)
                buttonXLeftClick(sender, e);
        }

        /// <summary>
        /// Method to catch when the scroll right button is clicked
        /// </summary>
        void buttonXRight_Click(object sender, EventArgs e)
        {
            if (buttonXRightClick != null)
                buttonXRightClick(sender, e);
        }

        #region ISBASControlView Properties and Methods

        /// <summary>
        /// Event for when the panel for BER is painted
        /// </summary>
        public event PaintEventHandler panelBERErrorPlotPaint;

        /// <summary>
        /// Event for when the mouse is pressed on the panel for BER
        /// </summary>
        public event MouseEventHandler panelBERErrorPlotMouseDown;

        /// <summary>
        /// Event for when the mouse is released on the panel for BER
        /// </summary>
        public event MouseEventHandler panelBERErrorPlotMouseUp;

        /// <summary>
        /// Event for the control loading
        /// </summary>
        public event EventHandler ControlLoaded;

        /// <summary>
        /// Event for the control being disposed
        /// </summary>
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Event for the close button being clicked
        /// </summary>
        public event EventHandler buttonCloseClick;

        /// <summary>
        /// Event for the scroll left button being clicked
        /// </summary>
        public event EventHandler buttonXLeftClick;
 
        /// <summary>
        /// Event for the scroll right button being clicked
        /// </summary>
        public event EventHandler buttonXRightClick;

        /// <summary>
        /// Event for the combobox containing the PRN 1 ID changing
        /// </summary>
        public event EventHandler comboBoxSBASPRN1SelectedIndexChanged;

        /// <summary>
        /// Event for the combobox containing the PRN 2 ID changing
        /// </summary>
        public event EventHandler comboBoxSBASPRN2SelectedIndexChanged;

        /// <summary>
        /// Event for the combobox containing the PRN 3 ID changing
        /// </summary>
        public event EventHandler comboBoxSBASPRN3SelectedIndexChanged;

        /// <summary>
        /// Event for manual/auto PRN selection radiobutton changing
        /// </summary>
        public event EventHandler radioButtonSBASAutoModeCheckedChanged;

        /// <summary>
        /// Event for manual /auto PRN selection radiobutton changing
        /// </summary>
        public event EventHandler radioButtonSBASPRNManualCheckedChanged;

        /// <summary>
        /// Gets the clientrectangle of the BER plot panel (the viewable portion)
        /// </summary>
        public Rectangle panelBERErrorPlot_ClientRectangle
        {
            get { return panelBERErrorPlot.ClientRectangle; }
        }

        /// <summary>
        /// Gets the connection used by this UI control
        /// </summary>
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        /// <summary>
        /// Gets and sets the string in the first X scale label on the plot
        /// </summary>
        public string labelPlotScaleX1_Text
        {
            get { return labelPlotScaleX1.Text; }
            set { if (!labelPlotScaleX1.Text.Equals(value)) labelPlotScaleX1.Text = value; }
        }

        /// <summary>
        /// Gets and sets the string in the second X scale label on the plot
        /// </summary>
        public string labelPlotScaleX2_Text
        {
            get { return labelPlotScaleX2.Text; }
            set { if (!labelPlotScaleX2.Text.Equals(value)) labelPlotScaleX2.Text = value; }
        }

        /// <summary>
        /// Gets and sets the string in the third X scale label on the plot
        /// </summary>
        public string labelPlotScaleX3_Text
        {
            get { return labelPlotScaleX3.Text; }
            set { if (!labelPlotScaleX3.Text.Equals(value)) labelPlotScaleX3.Text = value; }
        }

        /// <summary>
        /// Gets and sets the string in the fourth X scale label on the plot
        /// </summary>
        public string labelPlotScaleX4_Text
        {
            get { return labelPlotScaleX4.Text; }
            set { if (!labelPlotScaleX4.Text.Equals(value)) labelPlotScaleX4.Text = value; }
        }

        /// <summary>
        /// Gets and sets the string in the fifth X scale label on the plot
        /// </summary>
        public string labelPlotScaleX5_Text
        {
            get { return labelPlotScaleX5.Text; }
            set { if (!labelPlotScaleX5.Text.Equals(value)) labelPlotScaleX5.Text = value; }
        }

        /// <summary>
        /// Controls visibility of the PRN 3 combobox
        /// </summary>
        public bool comboBoxSBASPRN3_Visible
        {
            get { return comboBoxSBASPRN3.Visible; }
            set { comboBoxSBASPRN3.Visible = value; }
        }

        /// <summary>
        /// Controls visibility of the channel number
        /// label for the channel 3 number (Channel x)
        /// </summary>
        public bool labelChannel3PRN_Visible
        {
            get { return labelChannel3PRN.Visible; }
            set { labelChannel3PRN.Visible = value; }
        }

        /// <summary>
        /// Visibility of the BER display label for channel 3
        /// </summary>
        public bool labelPRN3_BER_Visible
        {
            get { return labelPRN3_BER.Visible; }
            set { labelPRN3_BER.Visible = value; }
        }

        /// <summary>
        /// Visibility of the read only textbox that shows satellite 3 
        /// PRN ID in auto channel search mode
        /// </summary>
        public bool textBoxPRN3_Visible
        {
            get { return textBoxPRN3.Visible; }
            set { textBoxPRN3.Visible = value; }
        }

        /// <summary>
        /// Visibility of the readonly textbox that shows satellite 3 
        /// azimuth in auto channel search mode
        /// </summary>
        public bool textBoxPRN3_Az_Visible
        {
            get { return textBoxPRN3_Az.Visible; }
            set { textBoxPRN3_Az.Visible = value; }
        }

        /// <summary>
        /// Visibility of the readonly textbox that shows satellite 3 
        /// elevation in auto channel search mode
        /// </summary>
        public bool textBoxPRN3_Ele_Visible
        {
            get { return textBoxPRN3_Ele.Visible; }
            set { textBoxPRN3_Ele.Visible = value; }
        }

        /// <summary>
        /// Visibility of the readonly textbox that shows satellite 3 
        /// longitude in auto channel search mode
        /// </summary>
        public bool textBoxPRN3_Lon_Visible
        {
            get { return textBoxPRN3_Lon.Visible; }
            set { textBoxPRN3_Lon.Visible = value; }
        }

        /// <summary>
        /// Visibility of the vertical progress bar for channel 3.
        /// </summary>
        public bool verticalProgressBar3_Visible
        {
            get { return verticalProgressBar3.Visible; }
            set { verticalProgressBar3.Visible = value; }
        }

        /// <summary>
        /// Gets & sets the text for the BER label for the channel 1 
        /// BER (format = #.###%)
        /// </summary>
        public string labelPRN1_BER_Text
        {
            get { return labelPRN1_BER.Text; }
            set { if (!labelPRN1_BER.Text.Equals(value)) labelPRN1_BER.Text = value; }
        }

        /// <summary>
        /// Gets & sets the text for the BER label for the channel 2 
        /// BER (format = #.###%)
        /// </summary>
        public string labelPRN2_BER_Text
        {
            get { return labelPRN2_BER.Text; }
            set { if (!labelPRN2_BER.Text.Equals(value)) labelPRN2_BER.Text = value; }
        }

        /// <summary>
        /// Gets & sets the text for the BER label for the channel 3 
        /// BER (format = #.###%)
        /// </summary>
        public string labelPRN3_BER_Text
        {
            get { return labelPRN3_BER.Text; }
            set { if (!labelPRN3_BER.Text.Equals(value)) labelPRN3_BER.Text = value; }
        }

        /// <summary>
        /// Gets & sets the  text for the PRN comboBox for channel 1 (x***).
        /// </summary>
        public string comboBoxSBASPRN1_Text
        {
            get { return comboBoxSBASPRN1.Text; }
            set { if (!comboBoxSBASPRN1.Text.Equals(value)) comboBoxSBASPRN1.Text = value; }
        }

        /// <summary>
        /// Gets & sets the  text for the PRN comboBox for channel 2 (x***).
        /// </summary>
        public string comboBoxSBASPRN2_Text
        {
            get { return comboBoxSBASPRN2.Text; }
            set { if (!comboBoxSBASPRN2.Text.Equals(value)) comboBoxSBASPRN2.Text = value; }
        }

        /// <summary>
        /// Gets & sets the  text for the PRN comboBox for channel 3 (x***).
        /// </summary>
        public string comboBoxSBASPRN3_Text
        {
            get { return comboBoxSBASPRN3.Text; }
            set { if (!comboBoxSBASPRN3.Text.Equals(value)) comboBoxSBASPRN3.Text = value; }
        }

        /// <summary>
        /// Gets & sets the read only textbox that shows satellite 1 PRN ID in auto channel search mode
        /// </summary>
        public string textBoxPRN1_Text
        {
            get { return textBoxPRN1.Text; }
            set { if (!textBoxPRN1.Text.Equals(value)) textBoxPRN1.Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 1 azimuth in auto channel search mode
        /// </summary>
        public string textBoxPRN1_Az_Text
        {
            get { return textBoxPRN1_Az.Text; }
            set { if (!textBoxPRN1_Az.Text.Equals(value)) textBoxPRN1_Az .Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 1 elevation in auto channel search mode
        /// </summary>
        public string textBoxPRN1_Ele_Text
        {
            get { return textBoxPRN1_Ele.Text; }
            set { if (!textBoxPRN1_Ele.Text.Equals(value)) textBoxPRN1_Ele .Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 1 longitude in auto channel search mode
        /// </summary>
        public string textBoxPRN1_Lon_Text
        {
            get { return textBoxPRN1_Lon.Text; }
            set { if (!textBoxPRN1_Lon.Text.Equals(value)) textBoxPRN1_Lon .Text = value; }
        }

        /// <summary>
        /// Gets & sets the read only textbox that shows satellite 2 PRN ID in auto channel search mode
        /// </summary>
        public string textBoxPRN2_Text
        {
            get { return textBoxPRN2.Text; }
            set { if (!textBoxPRN2.Text.Equals(value)) textBoxPRN2.Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 2 azimuth in auto channel search mode
        /// </summary>
        public string textBoxPRN2_Az_Text
        {
            get { return textBoxPRN2_Az.Text; }
            set { if (!textBoxPRN2_Az.Text.Equals(value)) textBoxPRN2_Az .Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 2 elevation in auto channel search mode
        /// </summary>
        public string textBoxPRN2_Ele_Text
        {
            get { return textBoxPRN2_Ele.Text; }
            set { if (!textBoxPRN2_Ele.Text.Equals(value)) textBoxPRN2_Ele .Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 2 longitude in auto channel search mode
        /// </summary>
        public string textBoxPRN2_Lon_Text
        {
            get { return textBoxPRN2_Lon.Text; }
            set { if (!textBoxPRN2_Lon.Text.Equals(value)) textBoxPRN2_Lon .Text = value; }
        }

        /// <summary>
        /// Gets & sets the read only textbox that shows satellite 3 PRN ID in auto channel search mode
        /// </summary>
        public string textBoxPRN3_Text
        {
            get { return textBoxPRN3.Text; }
            set { if (!textBoxPRN3.Text.Equals(value)) textBoxPRN3.Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 3 azimuth in auto channel search mode
        /// </summary>
        public string textBoxPRN3_Az_Text
        {
            get { return textBoxPRN3_Az.Text; }
            set { if (!textBoxPRN3_Az.Text.Equals(value)) textBoxPRN3_Az.Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 3 elevation in auto channel search mode
        /// </summary>
        public string textBoxPRN3_Ele_Text
        {
            get { return textBoxPRN3_Ele.Text; }
            set { if (!textBoxPRN3_Ele.Text.Equals(value)) textBoxPRN3_Ele.Text = value; }
        }

        /// <summary>
        /// Gets & sets the readonly textbox that shows satellite 3 longitude in auto channel search mode
        /// </summary>
        public string textBoxPRN3_Lon_Text
        {
            get { return textBoxPRN3_Lon.Text; }
            set { if (!textBoxPRN3_Lon.Text.Equals(value)) textBoxPRN3_Lon.Text = value; }
        }

        /// <summary>
        /// Gets & sets the Auto channel selection radio button 
        /// (checked state).  Manual slection is the other button.
        /// </summary>
        public bool radioButtonSBASAutoMode_Checked
        {
            get { return radioButtonSBASAutoMode.Checked; }
            set { radioButtonSBASAutoMode.Checked = value; }
        }

        /// <summary>
        /// Gets & sets the Manual channel selection radio button 
        /// (checked state).  Auto selection is the other button.
        /// </summary>
        public bool radioButtonSBASPRNManual_Checked
        {
            get { return radioButtonSBASPRNManual.Checked; }
            set { radioButtonSBASPRNManual.Checked = value; }
        }

        /// <summary>
        /// Gets & sets the current value of the progress bar for channel 1
        /// </summary>
        public int verticalProgressBar1_Value1
        {
            get { return verticalProgressBar1.Value1; }
            set { if (verticalProgressBar1.Value1 != value)
                {
                    verticalProgressBar1.Value1 = value;
                    verticalProgressBar1.Refresh();
                } 
            }
        }

        /// <summary>
        /// Gets & sets the current value of the progress bar for channel 2
        /// </summary>
        public int verticalProgressBar2_Value1
        {
            get { return verticalProgressBar2.Value1; }
            set { if (verticalProgressBar2.Value1 != value)
                {
                    verticalProgressBar2.Value1 = value;
                    verticalProgressBar2.Refresh();
                } 
            }
        }

        /// <summary>
        /// Gets & sets the current value of the progress bar for channel 3
        /// </summary>
        public int verticalProgressBar3_Value1
        {
            get { return verticalProgressBar3.Value1; }
            set { if (verticalProgressBar3.Value1 != value)
                {
                    verticalProgressBar3.Value1 = value;
                    verticalProgressBar3.Refresh();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the enabling of the comboBox for SBAS PRN slection channel 1
        /// </summary>
        public bool comboBoxSBASPRN1_Enabled
        {
            get { return comboBoxSBASPRN1.Enabled; }
            set { comboBoxSBASPRN1.Enabled = value; }
        }

        /// <summary>
        /// Gets and sets the enabling of the comboBox for SBAS PRN slection channel 2
        /// </summary>
        public bool comboBoxSBASPRN2_Enabled
        {
            get { return comboBoxSBASPRN2.Enabled; }
            set { comboBoxSBASPRN2.Enabled = value; }
        }

        /// <summary>
        /// Gets and sets the enabling of the comboBox for SBAS PRN slection channel 3
        /// </summary>
        public bool comboBoxSBASPRN3_Enabled
        {
            get { return comboBoxSBASPRN3.Enabled; }
            set { comboBoxSBASPRN3.Enabled = value; }
        }

        /// <summary>
        /// Gets and sets the read only state of the textbox that shows satellite 1 PRN ID in auto channel search mode
        /// </summary>
        public bool textBoxPRN1_ReadOnly
        {
            get { return textBoxPRN1.ReadOnly; }
            set { textBoxPRN1.ReadOnly = value; }
        }

        /// <summary>
        /// Gets and sets the read only state of the textbox that shows satellite 2 PRN ID in auto channel search mode
        /// </summary>
        public bool textBoxPRN2_ReadOnly
        {
            get { return textBoxPRN2.ReadOnly; }
            set { textBoxPRN2.ReadOnly = value;}
        }

        /// <summary>
        /// Gets and sets the read only state of the textbox that shows satellite 3 PRN ID in auto channel search mode
        /// </summary>
        public bool textBoxPRN3_ReadOnly
        {
            get { return textBoxPRN3.ReadOnly; }
            set { textBoxPRN3.ReadOnly = value; }
        }

        /// <summary>
        /// Executes an invalidate on the plot panel, causing a repaint 
        /// of the control.
        /// </summary>
        public void panelBERErrorPlot_Invalidate()
        {
            panelBERErrorPlot.Invalidate();
        }

        #endregion
    }
}
