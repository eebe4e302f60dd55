/*
 * Defines the eDiff setup view: close, load and dispose events, initialize and recalibrate buttons
 * for MRKCP and MRUCP, an initialize button for SR, an LED image, a status label, and Lat, Lon and
 * Hgt text boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    public interface IEDiffSetupControlView
    {
        SerialConnection SerialConnection { get; }
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler buttonMRKCPInitializeClick;
        event EventHandler buttonMRKCPRecalibrateClick;
        event EventHandler buttonMRUCPInitializeClick;
        event EventHandler buttonMRUCPRecalibrateClick;
        event EventHandler buttonSRInitializeClick;
        Image pictureBoxeDifLED_Image { get; set; }
        string labelStatusInformation_Text { get; set; }
        string textBoxLat_Text { get; set; }
        string textBoxLon_Text { get; set; }
        string textBoxHgt_Text { get; set; }

        
    }
}
