/*
 * Defines the heading status view: text boxes for speed, COG, ROT, heading, pitch, heave, roll and
 * YAW, a speed-type choice, and three dashboard panels that the caller draws.
 */
using System;
using System.Drawing;

namespace PM3
{
    public interface IHeadingStatusControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler comboBoxSpeedTypeSelectedIndexChanged;
        /// <summary>
        /// The caller draws each panel in these Paint handlers. The ClientRectangle properties give
        /// each panel's drawing area, and the matching _Invalidate method is the way to ask for a
        /// repaint.
        /// </summary>
        event System.Windows.Forms.PaintEventHandler panelVectorDashboardPaint;
        event System.Windows.Forms.PaintEventHandler panelVectorDashboardROTPaint;
        event System.Windows.Forms.PaintEventHandler panelVectorDashboardSpeedPaint;

        string textBoxSpeed_Text { get; set; }
        string textBoxCOG_Text { get; set; }
        string textBoxROT_Text { get; set; }
        string textBoxHeading_Text { get; set; }
        string textBoxPitch_Text { get; set; }
        string textBoxHeave_Text { get; set; }
        string textBoxRoll_Text { get; set; }
        string textBoxYAW_Text { get; set; }
        int comboBoxSpeedType_SelectedIndex { get; set; }
        void panelVectorDashboard_Invalidate();
        void panelVectorDashboardROT_Invalidate();
        void panelVectorDashboardSpeed_Invalidate();
        Rectangle panelVectorDashboard_ClientRectangle { get; }
        Rectangle panelVectorDashboardROT_ClientRectangle { get; }
        Rectangle panelVectorDashboardSpeed_ClientRectangle { get; }
        Color BackgroundColor { get; }
    }
}
