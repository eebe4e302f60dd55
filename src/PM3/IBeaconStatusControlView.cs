/*
 * Defines the beacon status view: close, load and dispose events, an embedded properties list
 * reached through its rows, columns, Bind and UpdateRows, and the values of four vertical progress
 * bars.
 */
using System;
using CommonCode;

namespace PM3
{
    public interface IBeaconStatusControlView
    {
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        event EventHandler buttonCloseClick;
        CustomControls.CustomRowCollection propertiesControlView1_Rows { get;}
        CustomControls.CustomColumnCollection propertiesControlView1_Columns { get;}
        void propertiesControlView1_Bind();
        void propertiesControlView1_UpdateRows();

        int verticalProgressBar1_Value1 { get; set;}
        int verticalProgressBar2_Value1 { get; set; }
        int verticalProgressBar3_Value1 { get; set; }
        int verticalProgressBar4_Value1 { get; set; }

           
    }
}
