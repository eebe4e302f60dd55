/*
 * Wraps the designer-built settings panel as an ISetupPortBT2ControlView and passes itself to a
 * new SetupPortBT2ControlPresenter in the constructor. Clicks on the close and All Off buttons,
 * and disposal of the control, are passed on as the interface's events. ControlLoaded is raised
 * once the constructor has attached these handlers. The interface members expose the property
 * grid's rows, columns, Bind and UpdateRows calls, and the title text.
 */
using System;

using System.Windows.Forms;

namespace PM3
{
    public class SetupPortBT2ControlView : SetupPortBT2Control, ISetupPortBT2ControlView
    {
      #region events

      /// <summary>
      /// Each event starts with an empty delegate, so it can be raised without a null check even
      /// when nothing is subscribed.
      /// </summary>
      public event EventHandler ControlLoaded = delegate { };

      public event EventHandler ControlDisposed = delegate { };

      public event EventHandler buttonCloseClick = delegate { };

      public event EventHandler buttonAllOffClick = delegate { };


      #endregion

      #region constructor

      public SetupPortBT2ControlView()
      {
        ISetupPortBT2ControlView view = this;
        // The presenter is not kept in a field; it gets this view through its constructor.
        SetupPortBT2ControlPresenter presenter = new SetupPortBT2ControlPresenter(view);

        //events
        this.buttonClose.Click += new EventHandler(buttonClose_Click);
        buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
        this.Disposed += new EventHandler(SetupPortBT2ControlView_Disposed);
    
        

        // Raised inside the constructor, so only handlers attached by then receive it, such as any
        // the presenter adds while it is being built.
        this.ControlLoaded(this, new EventArgs());
      }
      #endregion

      #region event handlers

      void buttonAllOff_Click(object sender, EventArgs e)
      {
        this.buttonAllOffClick(sender, e);
      }

      void SetupPortBT2ControlView_Disposed(object sender, EventArgs e)
      {
        this.ControlDisposed(sender, e);
      }

      void buttonClose_Click(object sender, EventArgs e)
      {
        this.buttonCloseClick(sender, e);
      }

      #endregion

      #region ISetupPortBT2ControlView Members

      public void propertiesControlView1_UpdateRows()
      {
          this.propertiesControlView1.UpdateRows();
      }

      public void propertiesControlView1_Bind()
      {
          this.propertiesControlView1.Bind();
      }

      public CustomControls.CustomRowCollection propertiesControlView1_Rows
      {
          get { return this.propertiesControlView1.Rows; }
      }

      public CustomControls.CustomColumnCollection propertiesControlView1_Columns
      {
          get { return this.propertiesControlView1.Columns; }
      }

      public string labelTitle_Text
      {
          get { return this.labelTitle.Text; }
          set
          {
              // Assigns only when the text really changes, so setting the same title again leaves
              // the label untouched.
              if (this.labelTitle.Text != value)
              {
                  this.labelTitle.Text = value;
              }
          }
      }

 

      #endregion
    }

}
