/*
 * Declares the BT1 port setup view: load, dispose, close and all-off clicks, a title, and a grid
 * reached through get-only rows and columns with UpdateRows and Bind.
 */
using CommonCode;
using CustomControls;

namespace PM3
{
    public interface ISetupPortBT1ControlView
    {
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonCloseClick;
        event System.EventHandler ControlDisposed;
        event System.EventHandler buttonAllOffClick;

        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }

        string labelTitle_Text { get; set; }

        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
