/*
 * Defines a heading status view whose three dashboard panels are drawn by the caller. Their Paint
 * events are re-exposed, ClientRectangle gives the area to draw in, and Invalidate requests a
 * redraw. Text properties carry the numeric readouts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    public interface IHeadingStatusControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        event EventHandler comboBoxSpeedTypeSelectedIndexChanged;
        event PaintEventHandler panelVectorDashboardPaint;
        event PaintEventHandler panelVectorDashboardROTPaint;
        event PaintEventHandler panelVectorDashboardSpeedPaint;

        string textBoxSpeed_Text { get; set; }
        string textBoxCOG_Text { get; set; }
        string textBoxROT_Text { get; set; }
        string textBoxHeading_Text { get; set; }
        string textBoxPitch_Text { get; set; }
        string textBoxHeave_Text { get; set; }
        string textBoxRoll_Text { get; set; }
        string textBoxYAW_Text { get; set; }        
        string labelRawXYTilt_Text { get; set; }
        string labelHeadingType_Text { get; set; }
        int comboBoxSpeedType_SelectedIndex { get; set; }

        Rectangle panelVectorDashboard_ClientRectangle { get;}
        Rectangle panelVectorDashboardROT_ClientRectangle { get;}
        Rectangle panelVectorDashboardSpeed_ClientRectangle { get;}

        /// <summary>
        /// In WinForms, Invalidate only queues a repaint; the Paint handlers above run later on the
        /// UI thread, not inside this call.
        /// </summary>
        void panelVectorDashboard_Invalidate();
        void panelVectorDashboardROT_Invalidate();
        void panelVectorDashboardSpeed_Invalidate();

        /// <summary>
        /// Read-only, so drawing code can match the form's background.
        /// </summary>
        Color BackgroundColor { get; }
    }
}
