/*
 * Declares a position view: load, dispose and close events, a grid reached through get-only rows
 * and columns with its UpdateRows and Bind methods, and the serial link. It also has seven LED
 * images and a heading status label whose LED can be shown or hidden.
 */
using System.Drawing;

using CommonCode;
using CustomControls;

namespace PM3
{
    public interface IPositionControlView
    {
        SerialConnection SerialConnection { get; }
        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlDisposed;
        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }
        /// <summary>
        /// The LED image properties are set-only, so the view cannot be asked which image it shows;
        /// callers must keep that state themselves.
        /// </summary>
        Image pictureBoxCommsLED_Image { set; }
        Image pictureBoxGPSLED_Image { set; }
        Image pictureBoxGLOLED_Image { set; }
        Image pictureBoxGALLED_Image { set; }
        Image pictureBoxBDSLED_Image { set; }
        Image pictureBoxDiffLED_Image { set; }
        Image pictureBoxHeadingLED_Image { set; }
        string labelHeadingStatus_Text { get; set; }
        bool pictureBoxHeadingLED_Visible { get; set; }
    }
}
