/*
 * Declares an SBAS view with a BER error plot panel that raises paint and mouse events and has its
 * own client rectangle and invalidate method. It exposes three PRN channels, each with a combo, a
 * PRN text box, azimuth, elevation and longitude boxes, a BER label and a vertical progress bar.
 * Auto and manual radio buttons raise change events and expose Checked flags. The channel combos
 * can be enabled or disabled, and the PRN boxes made read-only. Five X-scale labels and X-left and
 * X-right clicks go with the plot.
 */
using System.Drawing;

using CommonCode;

namespace PM3
{
    public interface ISBASControlView
    {
        SerialConnection SerialConnection { get; }
        event System.Windows.Forms.PaintEventHandler panelBERErrorPlotPaint;
        event System.Windows.Forms.MouseEventHandler panelBERErrorPlotMouseDown;
        event System.Windows.Forms.MouseEventHandler panelBERErrorPlotMouseUp;
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler buttonXLeftClick;
        event System.EventHandler buttonXRightClick;
        event System.EventHandler comboBoxSBASPRN1SelectedIndexChanged;
        event System.EventHandler comboBoxSBASPRN2SelectedIndexChanged;
        event System.EventHandler comboBoxSBASPRN3SelectedIndexChanged;
        event System.EventHandler radioButtonSBASAutoModeCheckedChanged;
        event System.EventHandler radioButtonSBASPRNManualCheckedChanged;

        string labelPlotScaleX1_Text { get; set; }
        string labelPlotScaleX2_Text { get; set; }
        string labelPlotScaleX3_Text { get; set; }
        string labelPlotScaleX4_Text { get; set; }
        string labelPlotScaleX5_Text { get; set; }

        /// <summary>
        /// Enabled and ReadOnly are set for each channel, so switching between auto and manual
        /// means setting three combos and three text boxes.
        /// </summary>
        bool comboBoxSBASPRN1_Enabled { get; set; }
        bool comboBoxSBASPRN2_Enabled { get; set; }
        bool comboBoxSBASPRN3_Enabled { get; set; }
        bool textBoxPRN1_ReadOnly { get; set; }
        bool textBoxPRN2_ReadOnly { get; set; }
        bool textBoxPRN3_ReadOnly { get; set; }

        string comboBoxSBASPRN1_Text { get; set; }
        string comboBoxSBASPRN2_Text { get; set; }
        string comboBoxSBASPRN3_Text { get; set; }

        /// <summary>
        /// Only channel 3 has visibility flags, so it is the only channel that can be hidden;
        /// channels 1 and 2 have none.
        /// </summary>
        bool labelChannel3PRN_Visible { get; set; }
        bool comboBoxSBASPRN3_Visible { get; set; }
        bool textBoxPRN3_Az_Visible { get; set; }
        bool textBoxPRN3_Ele_Visible { get; set; }
        bool textBoxPRN3_Lon_Visible { get; set; }
        bool labelPRN3_BER_Visible { get; set; }
        bool verticalProgressBar3_Visible { get; set; }
        bool textBoxPRN3_Visible { get; set; }
        /// <summary>
        /// Both radio buttons expose Checked, and each raises its own change event.
        /// </summary>
        bool radioButtonSBASAutoMode_Checked { get; set; }
        bool radioButtonSBASPRNManual_Checked { get; set; }

        string labelPRN1_BER_Text { get; set; }
        string labelPRN2_BER_Text { get; set; }
        string labelPRN3_BER_Text { get; set; }
        string textBoxPRN1_Text { get; set; }
        string textBoxPRN1_Az_Text { get; set; }
        string textBoxPRN1_Ele_Text { get; set; }
        string textBoxPRN1_Lon_Text { get; set; }
        string textBoxPRN2_Text { get; set; }
        string textBoxPRN2_Az_Text { get; set; }
        string textBoxPRN2_Ele_Text { get; set; }
        string textBoxPRN2_Lon_Text { get; set; }
        string textBoxPRN3_Text { get; set; }
        string textBoxPRN3_Az_Text { get; set; }
        string textBoxPRN3_Ele_Text { get; set; }
        string textBoxPRN3_Lon_Text { get; set; }

        /// <summary>
        /// The bar values are plain ints; the interface sets no range on them.
        /// </summary>
        int verticalProgressBar1_Value1 { get; set; }
        int verticalProgressBar2_Value1 { get; set; }
        int verticalProgressBar3_Value1 { get; set; }

        /// <summary>
        /// BackColor is read-write here, while most other views here offer only a get-only
        /// BackgroundColor.
        /// </summary>
        Color BackColor { get; set; }
        Rectangle panelBERErrorPlot_ClientRectangle { get; }
        void panelBERErrorPlot_Invalidate();
    }
}
