/*
 * Declares an RTK view with load, dispose, close and distance-combo events, the distance-to-base
 * text, the combo index, and the serial link.
 */
using CommonCode;

namespace PM3
{
    public interface IRTKControlView
    {
        SerialConnection SerialConnection { get; }
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler comboBoxDistanceSelectedIndexChanged;
        string textBoxDistanceToBase_Text { get; set; }
        int comboBoxDistance_SelectedIndex { get; set; }
    }
}
