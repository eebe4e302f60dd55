/*
 * Lets a presenter drive this form control through an interface. The constructor hands the control
 * to a new presenter, then passes on disposal and close-button clicks as the interface's own
 * events. Row updates, binding and the row and column collections pass straight through to the
 * embedded properties control.
 */
using System;
using System.Windows.Forms;

namespace PM3 {
	public class HeadingSetupControlView : HeadingSetupControl, IHeadingSetupControlView {
		public HeadingSetupControlView(){
			IHeadingSetupControlView view = this;
			new HeadingSetupControlPresenter(view);
			this.Disposed += new EventHandler(this.HeadingSetupControlView_Disposed);
			buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// This is raised after the presenter is built, so only handlers attached in the
			// presenter's constructor receive it. Handlers attached later never see it.
			if(ControlLoaded!=null)
				ControlLoaded(this,new EventArgs());
		}
		public event EventHandler buttonCloseClick;
		public event EventHandler ControlLoaded;
		public event EventHandler ControlDisposed;
		
		private void HeadingSetupControlView_Disposed(object sender, EventArgs e){
			// Explicitly invoke the ControlDisposed event
			if(ControlDisposed!=null)
				ControlDisposed(sender,e);
		}
		
		#region EventHandlers
		/// <summary>
		/// The sender passed on is the close button, not this view.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e){
			// Explicitly invoke the buttonCloseClick event
			if(buttonCloseClick!=null)
				buttonCloseClick(sender,e);
		}
		#endregion
		
		#region PropertiesControlElements
		public void propertiesControlView1_UpdateRows(){
			propertiesControlView1.UpdateRows();
		}
		public void propertiesControlView1_Bind(){
			propertiesControlView1.Bind();
		}
		public CustomControls.CustomRowCollection propertiesControlView1_Rows{
			get{
				return propertiesControlView1.Rows;
			}
		}
		public CustomControls.CustomColumnCollection propertiesControlView1_Columns{
			get{
				return propertiesControlView1.Columns;
			}
		}
		#endregion
	}
}
