/*
 * Defines what a status display must offer to a presenter: load, dispose and close events, one
 * string property per status text field, and an integer for a vertical progress bar.
 * LBandStatusControlPresenter subscribes to the load and dispose events and writes every property
 * on each timer tick.
 */
using System;

namespace PM3
{
    //- Interface -----------------------------------------------------
    public interface ILBANDControlView
    {
        // Events
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;

        // Properties
        String textBoxSpotBeam_Text { get; set; }
        String textBoxOmnistarFreqUsed_Text { get; set; }
        String textBoxOmnistarDataRate_Text { get; set; }
        String textBoxSubscriptionStatus_Text { get; set; }
        String textBoxRegionStatus_Text { get; set; }
        String textBoxSatLinkStatus_Text { get; set; }
        String textBoxMaritimeStatus_Text { get; set; }
        String textBoxRemoteSiteStatus_Text { get; set; }
        String textBoxAlmanacStatus_Text { get; set; }
        String textBoxPositionStatus_Text { get; set; }
        String textBoxTimeStatus_Text { get; set; }
        String textBoxSatUpdateStatus_Text { get; set; }
        String textBoxOmnistarLongitude_Text { get; set; }
        String textBoxOmnistarElevation_Text { get; set; }
        String textBoxOmniStarAzimuth_Text { get; set; }
        /// <summary>
        /// Receives the raw LBAND_BER value from the presenter on each tick.
        /// </summary>
        int verticalProgressBar1_Value1 { get; set; }

    }
}
