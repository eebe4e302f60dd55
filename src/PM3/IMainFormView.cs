/*
 * Describes the main form to code that drives it: form and menu events, the tab control's selected
 * index and pages, three MainMenu properties, and Show, Hide and Close.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public interface IMainFormView
    {
        event System.EventHandler PictureBoxCloseClick;
        /// <summary>
        /// Handlers get CancelEventArgs and can set Cancel.
        /// </summary>
        event System.ComponentModel.CancelEventHandler MainFormClosing;
        event System.EventHandler MainFormLoad;
        event System.EventHandler ExitMenuClick;
        event System.EventHandler LoadProfileMenuClick;
        event System.EventHandler LoadAllControlsMenuClick;
        event System.EventHandler menuItemSaveSettingsClick;
        int tabControl1_SelectedIndex { get; set; }
        System.Windows.Forms.TabControl.TabPageCollection tabControl1_TabPages { get; }
        /// <summary>
        /// Menu is settable while the other two menus are get-only, so either of those can be
        /// assigned to Menu.
        /// </summary>
        MainMenu Menu { get; set; }
        MainMenu pocketMaxMainMenu { get; }
        MainMenu configMinMainMenu { get; }
        void Show();
        void Hide();
        void Close();
    }
}
