/*
 * Defines the contract for an L-band tuning display: close, load and dispose events, three tune
 * buttons and a continent selection change as events, plus text and selection properties for
 * frequency, data rate and beam, and the serial connection in use.
 */
using System;
using CommonCode;

namespace PM3
{
    //- Public Interface -------------------------------------------------------
    public interface ILBandTuneControlView
    {
        // Properties
        SerialConnection SerialConnection { get; }
        event EventHandler buttonCloseClick;
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonManualTuneClick;
        event EventHandler buttonAutomaticTuneClick;
        event EventHandler buttonTuneNameClick;
        String comboBoxManualFreq_Text { get; set; }
        String comboBoxManualDatarate_Text { get; set; }
        String comboBoxBeam_Text { get; set; }
        event EventHandler comboBoxContinentSelectedIndexChanged;
        String textBoxSentFrequency_Text { get; set; }
        String textBoxUsedFrequency_Text { get; set; }
        /// <summary>
        /// Returns the combo box's own item collection, so callers edit the beam list in place.
        /// </summary>
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxBeam_Items { get; }
        int comboBoxContinent_SelectedIndex { get; set; }
        int comboBoxBeam_SelectedIndex { get; set; }
        
    }
}
