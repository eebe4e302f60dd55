/*
 * Declares a precision view. It has a paint event for an error-ellipse panel, index changes on the
 * units and probability combo boxes, and load, dispose and close events. Text properties carry the
 * HDOP, VDOP and PDOP values, the ellipse A, B and azimuth, and the northing, easting and altitude
 * precision.
 */
using CommonCode;
using System.Drawing;

namespace PM3
{
    public interface IPrecisionControlView
    {
        /// <summary>
        /// Drawing code sizes the ellipse from panelPrecisionErrorEllipse_ClientRectangle and reads
        /// BackgroundColor from the view.
        /// </summary>
        event System.Windows.Forms.PaintEventHandler panelPrecisionErrorEllipsePaint;
        event System.EventHandler comboBoxPrecisionUnitsSelectedIndexChanged;
        event System.EventHandler comboBoxPrecisionProbabilitySelectedIndexChanged;
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlDisposed;
        Color BackgroundColor { get; }
        Rectangle panelPrecisionErrorEllipse_ClientRectangle { get; }

        /// <summary>
        /// Both combo indices are read-write, so code can restore saved choices as well as read
        /// them.
        /// </summary>
        int comboBoxPrecisionUnits_SelectedIndex { get; set; }
        int comboBoxPrecisionProbability_SelectedIndex { get; set; }
        string textBoxPrecisionHDOP_Text { get; set; }
        string textBoxPrecisionVDOP_Text { get; set; }
        string textBoxPrecisionPDOP_Text { get; set; }
        string textBoxErrorEllipseA_Text { get; set; }
        string textBoxErrorEllipseB_Text { get; set; }
        string textBoxErrorEllipseAzimuth_Text { get; set; }
        string textBoxNorthingPrecision_Text { get; set; }
        string textBoxEastingPrecision_Text { get; set; }
        string textBoxAltitudePrecision_Text { get; set; }
        /// <summary>
        /// The four scale labels sit one per corner of the ellipse panel: bottom-left,
        /// bottom-right, top-left and top-right.
        /// </summary>
        string labelPrecisionScaleBottomLeft_Text { get; set; }
        string labelPrecisionScaleBottomRight_Text { get; set; }
        string labelPrecisionScaleTopLeft_Text { get; set; }
        string labelPrecisionScaleTopRight_Text { get; set; }
        void panelPrecisionErrorEllipse_Invalidate();
        
    }
}
