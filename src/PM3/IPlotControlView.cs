/*
 * Declares a position-error plot view: paint and mouse events for the plot panel, zoom and
 * X-scroll button clicks, and index changes on three reference combo boxes. Text properties carry
 * the scale labels, the northing, easting and altitude errors, and the reference latitude,
 * longitude and altitude. Drawing code gets the panel bounds from
 * panelPositionErrorPlot_ClientRectangle and the BackgroundColor from the view, and
 * panelPositionErrorPlot_Invalidate sits beside the paint event for the same panel.
 */
using System.Drawing;

namespace PM3
{
    public interface IPlotControlView
    {
        /// <summary>
        /// The handler gets PaintEventArgs, whose Graphics it draws with.
        /// </summary>
        event System.Windows.Forms.PaintEventHandler panelPositionErrorPlotPaint;
        event System.EventHandler buttonSnapshotClick;
        event System.EventHandler buttonUseThisPointClick;
        event System.EventHandler buttonZoomInClick;
        event System.EventHandler buttonZoomOutClick;
        event System.EventHandler buttonXLeftClick;
        event System.EventHandler buttonXRightClick;
        event System.EventHandler comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged;
        event System.EventHandler comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged;
        event System.EventHandler comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged;
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlDisposed;
        /// <summary>
        /// Down and up arrive as separate events, so a handler that needs a full press must pair
        /// them itself.
        /// </summary>
        event System.Windows.Forms.MouseEventHandler panelPositionErrorPlotMouseDown;
        event System.Windows.Forms.MouseEventHandler panelPositionErrorPlotMouseUp;
        Rectangle panelPositionErrorPlot_ClientRectangle { get; }
        Color BackgroundColor { get; }
        /// <summary>
        /// There are nine scale labels in all: five numbered X labels and four named upper,
        /// middle-up, middle-low and lower.
        /// </summary>
        string labelPlotUpperScale_Text { get; set; }
        string labelPlotScaleX1_Text { get; set; }
        string labelPlotScaleX2_Text { get; set; }
        string labelPlotScaleX3_Text { get; set; }
        string labelPlotScaleX4_Text { get; set; }
        string labelPlotScaleX5_Text { get; set; }
        string labelMiddleLowScale_Text { get; set; }
        string labelPlotLowerScale_Text { get; set; }
        string labelPlotMiddleUpScale_Text { get; set; }
        string textBoxPlotNorthingError_Text { get; set; }
        string textBoxPlotEastingError_Text { get; set; }
        string textBoxPlotAltitudeError_Text { get; set; }
        string textBoxPlotReferenceLatitude_Text { get; set; }
        string textBoxPlotReferenceLongitude_Text { get; set; }
        string textBoxPlotReferenceAltitude_Text { get; set; }
        /// <summary>
        /// The indices are plain ints; the interface sets no range on them.
        /// </summary>
        int comboBoxPlotReferenceAltitudeUnits_SelectedIndex { get; set; }
        int comboBoxPlotReferenceDMSLatitude_SelectedIndex { get; set; }
        int comboBoxPlotReferenceDMSLongitude_SelectedIndex { get; set; }
        void panelPositionErrorPlot_Invalidate();
    }
}
