/*
 * Defines the heading setup view: close, load and dispose events plus an embedded properties list
 * reached through its rows, columns, Bind and UpdateRows, in the same shape as the beacon status
 * view.
 */
using System;
using CommonCode;
using System.Windows.Forms;


namespace PM3
{
    public interface IHeadingSetupControlView
    {
        event EventHandler buttonCloseClick;
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        CustomControls.CustomRowCollection propertiesControlView1_Rows { get;}
        CustomControls.CustomColumnCollection propertiesControlView1_Columns { get;}
        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
