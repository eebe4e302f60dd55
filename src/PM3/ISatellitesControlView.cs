/*
 * Declares a satellites view. It has a polar-plot panel with a paint event, client rectangle and
 * invalidate method, and a tab control of SNR bars with a progress-bar array for each of GPS,
 * GLONASS, BeiDou and Galileo. Per-signal used counts for thirteen signals are text properties,
 * and each signal has its own text-box and label visibility flags. Tracked and used totals for
 * GNSS, SBAS and the slave are exposed, and the master and slave radio buttons can be shown or
 * hidden. Events cover load, dispose, close, data change, the master radio, the SNR/CNO button and
 * tab switches.
 */
using System.Drawing;

using CommonCode;

namespace PM3
{
    public interface ISatellitesControlView
    {
        event System.Windows.Forms.PaintEventHandler panelSatellitePolarPlotPaint;
        /// <summary>
        /// SatelliteDataChanged is declared like the other events, with a plain EventHandler.
        /// </summary>
        event System.EventHandler SatelliteDataChanged;
        event System.EventHandler ControlDisposed;
        event System.EventHandler ControlLoad;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler radioButtonMasterCheckedChanged;
        event System.EventHandler buttonSNRCNOclick;
        event System.EventHandler tabControlSNRBarsSelectedIndexChanged;

        string textBoxGNSSUsed_Text { get; set; }
        string textBoxGNSSTracked_Text { get; set; }
        string textboxSlaveTracked_Text { get; set; }

        /// <summary>
        /// There are thirteen used-count boxes, one per signal, from L1 to E1bc.
        /// </summary>
        string textBoxUsedL1_Text{ get; set; } 
        string textBoxUsedL2_Text { get; set; }
        string textBoxUsedL5_Text { get; set; }
        string textBoxUsedG1_Text { get; set; }
        string textBoxUsedG2_Text { get; set; }
        string textBoxUsedB1_Text { get; set; }
        string textBoxUsedB2_Text { get; set; }
        string textBoxUsedB3_Text { get; set; }
        string textBoxUsedE5a_Text { get; set; }
        string textBoxUsedE5b_Text { get; set; }
        string textBoxUsedE5ab_Text { get; set; }
        string textBoxUsedE6_Text { get; set; }
        string textBoxUsedE1bc_Text { get; set; }

        /// <summary>
        /// A signal's text box and label have separate visibility flags, so hiding a signal means
        /// clearing both.
        /// </summary>
        bool textBoxUsedL1_Visible { get; set; }
        bool textBoxUsedL2_Visible { get; set; }
        bool textBoxUsedL5_Visible { get; set; }
        bool textBoxUsedG1_Visible { get; set; }
        bool textBoxUsedG2_Visible { get; set; }
        bool textBoxUsedB1_Visible { get; set; }
        bool textBoxUsedB2_Visible { get; set; }
        bool textBoxUsedB3_Visible { get; set; }
        bool textBoxUsedE5a_Visible { get; set; }
        bool textBoxUsedE5b_Visible { get; set; }
        bool textBoxUsedE5ab_Visible { get; set; }
        bool textBoxUsedE6_Visible { get; set; }
        bool textBoxUsedE1bc_Visible { get; set; }

        bool labelUsedL1_Visible { get; set; }
        bool labelUsedL2_Visible { get; set; }
        bool labelUsedL5_Visible { get; set; }
        bool labelUsedG1_Visible { get; set; }
        bool labelUsedG2_Visible { get; set; }
        bool labelUsedB1_Visible { get; set; }
        bool labelUsedB2_Visible { get; set; }
        bool labelUsedB3_Visible { get; set; }
        bool labelUsedE5a_Visible { get; set; }
        bool labelUsedE5b_Visible { get; set; }
        bool labelUsedE5ab_Visible { get; set; }
        bool labelUsedE6_Visible { get; set; }
        bool labelUsedE1bc_Visible { get; set; }

        string textBoxSBASTracked_Text { get; set; }
        string textBoxSBASUsed_Text { get; set; }

        /// <summary>
        /// Both radio buttons have visibility flags, but only the master exposes Checked.
        /// </summary>
        bool radioButtonMaster_Visible { get; set; }
        bool radioButtonSlave_Visible { get; set; }

        bool radioButtonMaster_Checked { get; set; }

        /// <summary>
        /// These get-only indices can be compared with tabControlSNRBars_SelectedIndex to tell
        /// which constellation tab is open; GPS has no such property.
        /// </summary>
        int tabPageSNRBeiDou_Index { get; }
        int tabPageSNRGalileo_Index { get; }
        int tabPageSNRGLONASS_Index { get; }
        int tabControlSNRBars_SelectedIndex { get; set; }

        System.Windows.Forms.TabControl.TabPageCollection tabControlSNRBars_TabPages { get; }

        bool textBoxGNSSUsed_Visible { get; set; }
        bool labelTotalUsed_Visible { get; set; }
        bool textBoxGNSSTracked_Visible { get; set; }
        bool labelTracked_Visible { get; set; }
        bool textboxSlaveTracked_Visible { get; set; }
        bool labelSlaveTracked_Visible { get; set; }
        bool textBoxSBASTracked_Visible { get; set; }       
        bool textBoxSBASUsed_Visible { get; set; }
        bool labelSBASTracked_Visible { get; set; }
        bool labelSBASUsed_Visible { get; set; }
        bool labelSBASSatsStatic_Visible { get; set; }

        /// <summary>
        /// The arrays are get-only; callers set bars through the elements they return.
        /// </summary>
        CustomControls.VerticalProgressBarHeaderText[] vGPSProgressBars { get; }
        CustomControls.VerticalProgressBarHeaderText[] vGLONASSProgressBars { get; }
        CustomControls.VerticalProgressBarHeaderText[] vBEIDOUProgressBars { get; }
        CustomControls.VerticalProgressBarHeaderText[] vGALILEOProgressBars { get; }

        Color BackgroundColor { get; }
        Rectangle panelSatellitePolarPlot_ClientRectangle { get; }
        SerialConnection SerialConnection { get; }
        void panelSatellitePolarPlot_Invalidate();
        /// <summary>
        /// The method name is spelled as declared, and callers must use that spelling.
        /// </summary>
        void UpdateContorlsWhenOpen();

        void UpdateSignalLabelPanel();
    }
}
