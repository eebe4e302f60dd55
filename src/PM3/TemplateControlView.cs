/*
 * Passes itself to a new TemplateControlPresenter, then relays the X button's Click as
 * buttonCloseClick, keeping the original sender and arguments.
 */
using System;

namespace PM3
{
	public class TemplateControlView : TemplateControl, ITemplateControlView
	{
			public event EventHandler buttonCloseClick;

			public TemplateControlView ()
			{
				ITemplateControlView view = this;
				new TemplateControlPresenter(view);
				buttonClose.Click += new EventHandler(buttonClose_Click);
			}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

	}
}
