/*
 * Defines the about view: load, dispose and close events, text boxes for version, serial number
 * and subscription details, and two images. It also exposes the fonts and back colors of the two
 * application boxes, so the caller can restyle them.
 */
using System;
using System.Drawing;

namespace PM3
{
    public interface IAboutControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        string labelPocketMaxVersionInfo_Text { get; set; }
        Image pictureBoxHemisphereLogo_Image { get; set; }
        Image pictureBoxPocketMaxBean_Image { get; set; }
        string textBoxApplication1_Text { get; set; }
        string textBoxApplication2_Text { get; set; }
        string textBoxBeaconEngine_Text { get; set; }
        string textBoxControlSoftware_Text { get; set; }
        string textBoxReceiverEngine_Text { get; set; }
        string textBoxReceiverSysver_Text { get; set; }
        string textBoxRxSubscriptions_Text { get; set; }
        string textBoxDSPVersion_Text { get; set; }
        string textBoxSerialNumber_Text { get; set; }
        /// <summary>
        /// Location and Visible setters for the device-version, beacon-engine, control-software and
        /// DSP labels and boxes let the caller hide some rows and move others.
        /// textBoxStartingPointY is get-only: a y value the view supplies.
        /// </summary>
        Point labelDeviceVersion_Location { get; set; }
        Point labelBeaconEngine_Location { get; set; }
        Point labelDSPVersion_Location { get; set; }
        Point textBoxBeaconEngine_Location { get; set; }
        Point textBoxControlSoftware_Location { get; set; }   
        Point textBoxDSPVersion_Location { get; set; }
        int textBoxStartingPointY { get; }
        bool labelDeviceVersion_Visible { get; set; }
        bool labelBeaconEngine_Visible { get; set; }
        bool labelDSPVersion_Visible { get; set; }
        bool textBoxBeaconEngine_Visible { get; set; }
        bool textBoxControlSoftware_Visible { get; set; }
        bool textBoxDSPVersion_Visible { get; set; }
        Font labelApplication1_Font { get; set; }
        Font labelApplication2_Font { get; set; }
        Font textBoxApplication1_Font { get; set; }
        Font textBoxApplication2_Font { get; set; }
        Color textBoxApplication1_BackColor { get; set; }
        Color textBoxApplication2_BackColor { get; set; }
    }
}
