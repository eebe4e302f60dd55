/*
 * Acts as a passive view for a position-error plot. It wires each button, menu item, combo box and
 * panel event to a private handler that re-raises it as a public event, and it exposes the
 * controls' texts, selected indexes and plot area through plain properties. The constructor hands
 * the view, as IPlotControlView, to a new PlotControlPresenter, then subscribes the handlers and
 * raises ControlLoaded. Drawing is delegated as well: the panel's Paint event is forwarded through
 * panelPositionErrorPlotPaint, and panelPositionErrorPlot_Invalidate lets the other side request a
 * repaint.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using CommonCode;

namespace PM3
{
	public class PlotControlView : PlotControl, IPlotControlView
	{
		private GPSDatabase db = GPSDatabase.Instance;
        
        // ===============================================================================================================
        public PlotControlView()
        {                        
            // The presenter receives the view through its interface type; the view keeps no field
            // for it.
            IPlotControlView v = this;
                        
            // Instantiate Presenter
            var p = new PlotControlPresenter(v);
                        
            this.Disposed += new System.EventHandler (this.PlotControlView_Disposed);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.panelPositionErrorPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPositionErrorPlot_Paint);
            this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
            
            this.buttonUseThisPoint.Click += new System.EventHandler(this.buttonUseThisPoint_Click);
            
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // Menu items and buttons share handlers, so zoom and scroll raise the same public
            // event whichever control the user clicks. A subscriber that needs to tell the two
            // apart can only use the sender.
            this.zoomInMenuItem.Click += new System.EventHandler(this.buttonZoomIn_Click);
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            this.zoomOutMenuItem.Click += new System.EventHandler(this.buttonZoomOut_Click);
            
            this.buttonXLeft.Click += new System.EventHandler(this.buttonXLeft_Click);
            this.scrollLeftMenuItem.Click += new System.EventHandler(this.buttonXLeft_Click);
            this.buttonXRight.Click += new System.EventHandler(this.buttonXRight_Click);
            this.scrollRightMenuItem.Click += new System.EventHandler(this.buttonXRight_Click);
            
            // comboBoxes

            this.comboBoxPlotReferenceDMSLatitude.SelectedIndexChanged += new EventHandler(this.comboBoxPlotReferenceDMSLatitude_SelectedIndexChanged);
            this.comboBoxPlotReferenceDMSLongitude.SelectedIndexChanged += new EventHandler(this.comboBoxPlotReferenceDMSLongitude_SelectedIndexChanged);
            
            this.comboBoxPlotReferenceAltitudeUnits.SelectedIndexChanged += new EventHandler(this.comboBoxPlotReferenceAltitudeUnits_SelectedIndexChanged);
            
            // panels
            
            this.panelPositionErrorPlot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPositionErrorPlot_MouseDown);
            this.panelPositionErrorPlot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelPositionErrorPlot_MouseUp);
                        
            // Raise ControlLoaded event
            if (ControlLoaded != null)
			{
				// Raised from inside the constructor, so it reaches only handlers attached earlier
				// during construction, such as by the presenter created above. Code that
				// subscribes after the view is constructed never receives it.
				ControlLoaded(this, new EventArgs());			
			}            
        }
        // ===============================================================================================================
        
        public event PaintEventHandler panelPositionErrorPlotPaint;
        	
        public event EventHandler buttonSnapshotClick;
        
        public event EventHandler buttonUseThisPointClick;
                
        public event EventHandler buttonZoomInClick;

        public event EventHandler buttonZoomOutClick;

        public event EventHandler buttonXLeftClick;

        public event EventHandler buttonXRightClick;

        public event EventHandler comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged;
                
        public event EventHandler comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged;
                        
        public event EventHandler comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged;
                        	
        public event EventHandler ControlLoaded;
        
        public event EventHandler buttonCloseClick;
                
        public event EventHandler ControlDisposed;
        
        public event MouseEventHandler panelPositionErrorPlotMouseDown;
        
        public event MouseEventHandler panelPositionErrorPlotMouseUp;
        
        /// <summary>
        /// Gives the size of the panel's drawing area, so a subscriber to
        /// panelPositionErrorPlotPaint can scale the plot to it.
        /// </summary>
        public Rectangle panelPositionErrorPlot_ClientRectangle
 		{
			get	{return this.panelPositionErrorPlot.ClientRectangle;}
		}
        
        /// <summary>
        /// Read-only pass-through of this control's BackColor.
        /// </summary>
        public Color BackgroundColor
        {
        	get {return this.BackColor;}
        }
        
        /// <summary>
        /// These label and text box properties read and write the control's Text directly, with no
        /// formatting or validation, so callers pass strings that are already formatted.
        /// </summary>
        public string labelPlotUpperScale_Text
		{
			get{return labelPlotUpperScale.Text;}
			set{labelPlotUpperScale.Text = value;}
		}
		
		public string labelPlotScaleX1_Text
		{
			get{return labelPlotScaleX1.Text;}
			set{labelPlotScaleX1.Text = value;}
		}

		public string labelPlotScaleX2_Text
		{
			get{return labelPlotScaleX2.Text;}
			set{labelPlotScaleX2.Text = value;}
		}

		public string labelPlotScaleX3_Text
		{
			get{return labelPlotScaleX3.Text;}
			set{labelPlotScaleX3.Text = value;}
		}

		public string labelPlotScaleX4_Text
		{
			get{return labelPlotScaleX4.Text;}
			set{labelPlotScaleX4.Text = value;}
		}

		public string labelPlotScaleX5_Text
		{
			get{return labelPlotScaleX5.Text;}
			set{labelPlotScaleX5.Text = value;}
		}

		public string labelMiddleLowScale_Text
		{
			get{return labelMiddleLowScale.Text;}
			set{labelMiddleLowScale.Text = value;}
		}

		public string labelPlotLowerScale_Text
		{
			get{return labelPlotLowerScale.Text;}
			set{labelPlotLowerScale.Text = value;}
		}

		public string textBoxPlotNorthingError_Text
		{
			get{return textBoxPlotNorthingError.Text;}
			set{textBoxPlotNorthingError.Text = value;}
		}
		
		public string textBoxPlotEastingError_Text
		{
			get{return textBoxPlotEastingError.Text;}
			set{textBoxPlotEastingError.Text = value;}
		}
		
		public string textBoxPlotAltitudeError_Text
		{
			get{return textBoxPlotAltitudeError.Text;}
			set{textBoxPlotAltitudeError.Text = value;}
		}
		
		public string textBoxPlotReferenceLatitude_Text
		{
			get{return textBoxPlotReferenceLatitude.Text;}
			set{textBoxPlotReferenceLatitude.Text = value;}
		}
		
		public string textBoxPlotReferenceLongitude_Text
		{
			get{return textBoxPlotReferenceLongitude.Text;}
			set{textBoxPlotReferenceLongitude.Text = value;}
		}
		
		public string textBoxPlotReferenceAltitude_Text
		{
			get{return textBoxPlotReferenceAltitude.Text;}
			set{textBoxPlotReferenceAltitude.Text = value;}
		}
		
		/// <summary>
		/// Setting a different SelectedIndex raises the combo box's SelectedIndexChanged, which is
		/// forwarded below, so a subscriber that sets it will also hear its own change. A value of
		/// -1 clears the selection, and other out-of-range values throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int comboBoxPlotReferenceAltitudeUnits_SelectedIndex
		{
			get{return comboBoxPlotReferenceAltitudeUnits.SelectedIndex;}
			set{comboBoxPlotReferenceAltitudeUnits.SelectedIndex = value;}
		}
		
		public int comboBoxPlotReferenceDMSLatitude_SelectedIndex
		{
			get{return comboBoxPlotReferenceDMSLatitude.SelectedIndex;}
			set{comboBoxPlotReferenceDMSLatitude.SelectedIndex = value;}
		}
		
		public int comboBoxPlotReferenceDMSLongitude_SelectedIndex
		{
			get{return comboBoxPlotReferenceDMSLongitude.SelectedIndex;}
			set{comboBoxPlotReferenceDMSLongitude.SelectedIndex = value;}
		}
		
        public string labelPlotMiddleUpScale_Text
		{
			get{return labelPlotMiddleUpScale.Text;}
			set{labelPlotMiddleUpScale.Text = value;}
		}
        
        /// <summary>
        /// Invalidating the panel leads WinForms to raise its Paint event.
        /// panelPositionErrorPlot_Paint forwards that event to panelPositionErrorPlotPaint, where
        /// the actual drawing is done by whoever subscribed.
        /// </summary>
        public void panelPositionErrorPlot_Invalidate()
		{
			panelPositionErrorPlot.Invalidate();
		}       
        
        private void panelPositionErrorPlot_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each forwarding handler checks for null because an event with no subscribers is
            // null, and invoking it would throw NullReferenceException. The original sender, here
            // the panel, is passed through rather than the view.
            if (this.panelPositionErrorPlotMouseDown != null)
            {
                this.panelPositionErrorPlotMouseDown(sender, e);
            }
        }
        
        private void panelPositionErrorPlot_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.panelPositionErrorPlotMouseUp != null)
            {
                this.panelPositionErrorPlotMouseUp(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards this control's own Disposed event, so the sender seen by ControlDisposed
        /// subscribers is the view itself.
        /// </summary>
        private void PlotControlView_Disposed (object sender, System.EventArgs e)
		{
			if (this.ControlDisposed != null)
			{
				this.ControlDisposed(sender, e);			
			}
		}		

		/// <summary>
		/// Closing is not handled here; the click is only re-raised as buttonCloseClick.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			if (this.buttonCloseClick != null)
			{
				this.buttonCloseClick(sender, e);			
			}
		}
		
		/// <summary>
		/// Also fires when the index is set through
		/// comboBoxPlotReferenceAltitudeUnits_SelectedIndex, not only when the user makes a
		/// selection.
		/// </summary>
		private void comboBoxPlotReferenceAltitudeUnits_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			if (this.comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged != null)
			{
				this.comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Like the altitude units handler, this also fires for programmatic changes to the
		/// latitude selection.
		/// </summary>
		private void comboBoxPlotReferenceDMSLatitude_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			if (this.comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged != null)
			{
				this.comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged(sender, e);
			}
		}
		
		private void comboBoxPlotReferenceDMSLongitude_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			if (this.comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged != null)
			{
				this.comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged(sender, e);
			}
		}
		
		private void buttonSnapshot_Click (object sender, System.EventArgs e)
        {
            if (this.buttonSnapshotClick != null)
            {
                this.buttonSnapshotClick(sender, e);
            }
        }
        
        private void buttonUseThisPoint_Click (object sender, System.EventArgs e)
        {
            if (this.buttonUseThisPointClick != null)
            {
                this.buttonUseThisPointClick(sender, e);
            }
        }
						
		private void buttonZoomIn_Click (object sender, System.EventArgs e)
		{
			if (this.buttonZoomInClick != null )
			{
				this.buttonZoomInClick(sender, e);
			}
		}
	
		private void buttonZoomOut_Click (object sender, System.EventArgs e)
		{
			if (this.buttonZoomOutClick != null )
			{
				this.buttonZoomOutClick(sender, e);
			}
		}
	
		private void buttonXLeft_Click (object sender, System.EventArgs e)
		{
			if (this.buttonXLeftClick != null )
			{
				this.buttonXLeftClick(sender, e);
			}
		}
		
		private void buttonXRight_Click (object sender, System.EventArgs e)
		{
			if (this.buttonXRightClick != null )
			{
				this.buttonXRightClick(sender, e);
			}
		}
		
		/// <summary>
		/// The PaintEventArgs, including its Graphics, is passed through unchanged, so subscribers
		/// draw straight onto the panel. They must do so within this call, because that Graphics is
		/// valid only while the paint is in progress.
		/// </summary>
		private void panelPositionErrorPlot_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (this.panelPositionErrorPlotPaint != null )
			{
				this.panelPositionErrorPlotPaint(sender, e);
			}
		}
	}
}
