/*
 * Defines the base-station view. The view raises an event for each button, combo box, checkbox and
 * the base coordinates spinner, and also when the status label's text changes; the caller reads
 * and sets the matching Text, SelectedIndex, Checked, Enabled, Visible and Value properties. The
 * checkboxes cover the base, SBASNoRTK and fixed-location modes, GNSS output per constellation
 * plus CMRp, and RTCM3 messages by number plus MSM2 to MSM4.
 */
using System;
using CommonCode;


namespace PM3
{
    public interface IBaseControlView
    {
        /// <summary>
        /// Get-only here, unlike IConnectionControl, where the connection can also be set.
        /// </summary>
        SerialConnection SerialConnection { get; }
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
     
        //Events
        event EventHandler buttonCloseClick;
        event EventHandler numericUpDownBaseCoordsValueChanged;
        event EventHandler buttonReAverageClick;
        event EventHandler buttonSetNewReferenceClick;
        /// <summary>
        /// Raised when labelBaseStatus_Text changes, so a handler can react to status text that was
        /// set elsewhere.
        /// </summary>
        event EventHandler labelBaseStatusTextChanged;
        event EventHandler comboBoxDMSSelectedIndexChanged;
        event EventHandler comboBoxDMS2SelectedIndexChanged;
        event EventHandler comboBoxAltitudeSelectedIndexChanged;
        event EventHandler checkBoxBaseModeCheckStateChanged;
        event EventHandler checkBoxSBASNoRTKModeCheckStateChanged;
        event EventHandler checkBoxFixedLocationModeCheckStateChanged;
        event EventHandler checkBoxGNSSOut_GPSCheckStateChanged;
        event EventHandler checkBoxGNSSOut_GLONASSCheckStateChanged;
        event EventHandler checkBoxGNSSOut_GALILEOCheckStateChanged;
        event EventHandler checkBoxGNSSOut_BeiDouCheckStateChanged;
        event EventHandler checkBoxGNSSOut_CMRpCheckStateChanged;
        /// <summary>
        /// One event per RTCM3 checkbox, each paired with a _Checked property below; the numbers
        /// are RTCM 3 message types.
        /// </summary>
        event EventHandler checkBoxRTCM3_1004CheckStateChanged;
        event EventHandler checkBoxRTCM3_1005CheckStateChanged;
        event EventHandler checkBoxRTCM3_1006CheckStateChanged;
        event EventHandler checkBoxRTCM3_1007CheckStateChanged;
        event EventHandler checkBoxRTCM3_1008CheckStateChanged;
        event EventHandler checkBoxRTCM3_1012CheckStateChanged;
        event EventHandler checkBoxRTCM3_1019CheckStateChanged;
        event EventHandler checkBoxRTCM3_1020CheckStateChanged;
        event EventHandler checkBoxRTCM3_4011CheckStateChanged;
        event EventHandler checkBoxRTCM3_1033CheckStateChanged;
        event EventHandler checkBoxRTCM3_1104CheckStateChanged;
        event EventHandler checkBoxRTCM3_MSM2CheckStateChanged;
        event EventHandler checkBoxRTCM3_MSM3CheckStateChanged;
        event EventHandler checkBoxRTCM3_MSM4CheckStateChanged;

        string labelBaseStatus_Text { get; set; }
        string textBoxLatitude_Text { get; set; }
        string textBoxLongitude_Text { get; set; }
        string textBoxHeight_Text { get; set; }
        string labelBaseConvergedCoords_Text { get; set; }
        string labelMemoryLocation_Text { get; set; }
        /// <summary>
        /// numericUpDownBaseCoords and the GALILEO and BeiDou output boxes are the only controls
        /// here whose visibility the caller can set.
        /// </summary>
        bool numericUpDownBaseCoords_Visible { get; set; }
        bool checkBoxGNSSOut_GALILEO_Visible { get; set; }
        bool checkBoxGNSSOut_BeiDou_Visible { get; set; }
        void textBoxLatitude_Focus();
        void textBoxLongitude_Focus();
        void textBoxHeight_Focus();
        int comboBoxDMS_SelectedIndex { get; set; }
        int comboBoxDMS2_SelectedIndex { get; set; }
        int comboBoxAltitude_SelectedIndex { get; set; }
        bool checkBoxBaseMode_Checked { get; set; }
        bool checkBoxSBASNoRTKMode_Checked { get; set; }
        bool checkBoxFixedLocationMode_Checked { get; set; }
        bool checkBoxRTCM3_1004_Checked { get; set; }
        bool checkBoxRTCM3_1005_Checked { get; set; }
        bool checkBoxRTCM3_1006_Checked { get; set; }
        bool checkBoxRTCM3_1007_Checked { get; set; }
        bool checkBoxRTCM3_1008_Checked { get; set; }
        bool checkBoxRTCM3_1012_Checked { get; set; }
        bool checkBoxRTCM3_1019_Checked { get; set; }
        bool checkBoxRTCM3_1020_Checked { get; set; }
        bool checkBoxRTCM3_4011_Checked { get; set; }
        bool checkBoxRTCM3_1033_Checked { get; set; }
        bool checkBoxRTCM3_1104_Checked { get; set; }
        bool checkBoxRTCM3_MSM2_Checked { get; set; }
        bool checkBoxRTCM3_MSM3_Checked { get; set; }
        bool checkBoxRTCM3_MSM4_Checked { get; set; }
        /// <summary>
        /// Enabled setters exist for GPS, GLONASS, GALILEO and BeiDou but not for CMRp, and for
        /// eleven RTCM3 boxes but not for 1019, 1020 or 4011. Those four boxes can be checked or
        /// cleared from here but not greyed out.
        /// </summary>
        bool checkBoxGNSSOut_GPS_Enabled { get; set; }
        bool checkBoxGNSSOut_GLONASS_Enabled { get; set; }
        bool checkBoxGNSSOut_GALILEO_Enabled { get; set; }
        bool checkBoxGNSSOut_BeiDou_Enabled { get; set; }
        bool checkBoxRTCM3_1004_Enabled { get; set; }
        bool checkBoxRTCM3_1005_Enabled { get; set; }
        bool checkBoxRTCM3_1006_Enabled { get; set; }
        bool checkBoxRTCM3_1007_Enabled { get; set; }
        bool checkBoxRTCM3_1008_Enabled { get; set; }
        bool checkBoxRTCM3_1012_Enabled { get; set; }
        bool checkBoxRTCM3_1033_Enabled { get; set; }
        bool checkBoxRTCM3_1104_Enabled { get; set; }
        bool checkBoxRTCM3_MSM2_Enabled { get; set; }
        bool checkBoxRTCM3_MSM3_Enabled { get; set; }
        bool checkBoxRTCM3_MSM4_Enabled { get; set; }
        bool checkBoxGNSSOut_GPS_Checked { get; set; }
        bool checkBoxGNSSOut_GLONASS_Checked { get; set; }
        bool checkBoxGNSSOut_GALILEO_Checked { get; set; }
        bool checkBoxGNSSOut_BeiDou_Checked { get; set; }
        bool checkBoxGNSSOut_CMRp_Checked { get; set; }
        /// <summary>
        /// Decimal, the same type as NumericUpDown.Value.
        /// </summary>
        decimal numericUpDownBaseCoords_Value { get; set; }

    }
}
