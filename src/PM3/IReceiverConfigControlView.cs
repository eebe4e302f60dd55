/*
 * Declares a receiver-config view. It has factory-reset and reset-almanac clicks, a
 * CheckStateChanged event for each of eleven differential checkboxes, and a single event shared by
 * the signal checkboxes. Properties hold the title, enabled flags, visibility of the reset-status
 * panel and of the two include group boxes, and a Checked flag for each differential checkbox. A
 * grid is reached through rows, columns, UpdateRows and Bind.
 */
using CommonCode;
using CustomControls;

namespace PM3
{
    public interface IReceiverConfigControlView
    {
        SerialConnection SerialConnection { get; }
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlDisposed;
        event System.EventHandler buttonFactoryResetClick;
        event System.EventHandler buttonResetAlmanacClick;
        /// <summary>
        /// Each of these eleven events has a matching Checked property below, though
        /// checkBoxRox_Checked is cased differently from this event name.
        /// </summary>
        event System.EventHandler checkBoxROXCheckStateChanged;
        event System.EventHandler checkBoxCMRCheckStateChanged;
        event System.EventHandler checkBoxSBASCheckStateChanged;
        event System.EventHandler checkBoxDFXCheckStateChanged;
        event System.EventHandler checkBoxRTCM2CheckStateChanged;
        event System.EventHandler checkBoxRTCM23CheckStateChanged;
        event System.EventHandler checkBoxRTCM3CheckStateChanged;
        event System.EventHandler checkBoxLBANDCheckStateChanged;
        event System.EventHandler checkBoxATLASCheckStateChanged;
        event System.EventHandler checkBoxBEIDOUCheckStateChanged;
        event System.EventHandler checkBoxEDIFCheckStateChanged;
        /// <summary>
        /// All signal checkboxes share this one event, and the interface exposes no Checked
        /// properties for them.
        /// </summary>
        event System.EventHandler checkBoxSignalStateChanged;
        void UpdateSignalCheckBoxState();
        void UpdateDiffCheckBoxState();
        /// <summary>
        /// The string argument is passed as sendname; the interface says nothing more about its
        /// form.
        /// </summary>
        void ChangeSignalCheckBoxState(string sendname);
        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }
        string labelTitle_Text { get; set; }
        bool buttonFactoryReset_Enabled { get; set; }
        bool buttonResetAlmanac_Enabled { get; set; }
        bool propertiesControlView1_Enabled { get; set; }
        /// <summary>
        /// Only the reset-status panel and the two include group boxes have visibility flags here.
        /// </summary>
        bool panelResetStatus_Visible { get; set; }
        bool groupBoxDiffIncludes_Visible { get; set; }
        bool groupBoxSignalIncludes_Visible { get; set; }
        bool checkBoxCMR_Checked { get; set; }
        bool checkBoxDFX_Checked { get; set; }
        bool checkBoxEDIF_Checked { get; set; }
        bool checkBoxBEIDOU_Checked { get; set; }
        bool checkBoxLBAND_Checked { get; set; }
        bool checkBoxATLAS_Checked { get; set; }
        bool checkBoxRox_Checked { get; set; }
        bool checkBoxRTCM2_Checked { get; set; }
        bool checkBoxRTCM23_Checked { get; set; }
        bool checkBoxRTCM3_Checked { get; set; }
        bool checkBoxSBAS_Checked { get; set; }
        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
