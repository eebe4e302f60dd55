/*
 * Describes a logging screen driven from outside. Log, browse and apply buttons raise events, and
 * a properties grid is reached through rows, columns, Bind and UpdateRows. Separate enabled and
 * checked flags let the caller switch each setting on or off. RINEX conversion and header checking
 * are also declared as calls on the view.
 */
using System;
using CommonCode;
using CustomControls;
using System.Drawing;

namespace PM3
{
    public interface ILogMessagesControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler buttonCloseClick;
        event EventHandler ControlDisposed;
        event EventHandler buttonLogMessagesClick;
        event EventHandler buttonBrowseClick;
        event EventHandler buttonApplyClick;

        /// <summary>
        /// Toggles the RINEX-related controls as a set; the auto-convert check box also has its own
        /// Visible property.
        /// </summary>
        void vShowRinexControls(bool bEnabled);
        bool checkBoxAutoRinexConvert_Visible { get; set; }

        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }

        string labelTitle_Text { get; set; }
        string textBoxLogFilename_Text { get; set; }
        string labelLogFileInfo_Text { get; set; }
        string buttonLogMessages_Text { get; set; }
        SerialConnection SerialConnection { get; }
        Image pictureBoxLogging_Image { get; set; }
        bool checkBoxIncludeReceiverConfig_Checked { get; set; }
        bool buttonLogMessages_Enabled { get; set; }
        bool textBoxLogFilename_Enabled { get; set; }
        bool buttonBrowse_Enabled { get; set; }
        bool checkBoxIncludeReceiverConfig_Enabled { get; set; }
        bool checkBoxTimestamps_Enabled { get; set; }
        bool comboBoxSettings_Enabled { get; set; }
        bool comboBoxAutomaticFiles_Enabled { get; set; }
        bool buttonApply_Enabled { get; set; }
        bool propertiesControlView1_Enabled { get; set; }
        bool checkBoxTimestamps_Checked { get; set; }
        int comboBoxSettings_SelectedIndex { get; set; }
        int comboBoxFreq_SelectedIndex { get; set; }
        int comboBoxAutomaticFiles_SelectedIndex { get; set; }

        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
        /// <summary>
        /// A Control-derived implementation already satisfies this with Control.Update, which
        /// repaints invalidated areas synchronously.
        /// </summary>
        void Update();
        void ConvertToRinex();
        bool CheckAllRinexHeader();
    }
}
