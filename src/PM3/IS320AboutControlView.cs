/*
 * Declares an S320 about view: close, load and dispose events, a grid reached through get-only
 * rows, columns, UpdateRows and Bind, and the serial link.
 */
using CommonCode;
using CustomControls;

namespace PM3
{
    public interface IS320AboutControlView
    {
        SerialConnection SerialConnection { get; }
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }
        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
