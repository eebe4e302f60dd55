/*
 * Defines the beacon tuning view, which offers manual tuning from the MSK and frequency lists,
 * automatic tuning, tuning from a database, and tuning by name. The database choice runs through
 * region, country and station combo boxes. Each of these raises a selection event and exposes its
 * items, index, text and Enabled flag, so the caller can fill and unlock the next list when one
 * changes.
 */
using System;
using CommonCode;

namespace PM3
{
    public interface IBeaconTuneControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler buttonManualTuneClick;
        event EventHandler buttonAutomaticTuneClick;
        event EventHandler buttonTuneDatabaseClick;
        event EventHandler buttonTuneNameClick;
        event EventHandler comboBoxRegionSelectedIndexChanged;
        event EventHandler comboBoxCountrySelectedIndexChanged;
        event EventHandler comboBoxStationSelectedIndexChanged;

        SerialConnection SerialConnection { get;}
        int comboBoxManualMSK_SelectedIndex { get; set; }
        int comboBoxManualFreq_SelectedIndex { get; set; }
        int comboBoxRegion_SelectedIndex { get; set; }
        int comboBoxStation_SelectedIndex { get; set; }
        int comboBoxCountry_SelectedIndex { get; set; }
        string comboBoxManualMSK_Text { get; set; }
        string comboBoxManualFreq_Text { get; set; }
        string comboBoxCountry_Text { get; set; }
        string comboBoxRegion_Text { get; set; }
        string comboBoxStation_Text { get; set; }
        bool comboBoxCountry_Enabled { get; set; }
        bool comboBoxRegion_Enabled { get; set; }
        bool comboBoxStation_Enabled { get; set; }
        /// <summary>
        /// Tuning by name is the only tune button whose Enabled state the caller can set.
        /// </summary>
        bool buttonTuneName_Enabled { get; set; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxCountry_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxManualMSK_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxManualFreq_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxStation_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxRegion_Items { get; }

    }
}
