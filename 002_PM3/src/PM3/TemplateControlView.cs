/*
 * Builds a presenter around this view through the ITemplateControlView interface, and re-raises
 * the inherited close button's Click as the view's own buttonCloseClick event, passing on the
 * original sender and arguments.
 */
using System.Xml.XPath;
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using canlibCLSNET;
using System.Drawing.Printing;




namespace PM3
{
    public class TemplateControlView : TemplateControl, ITemplateControlView
    {

        public event EventHandler buttonCloseClick;

        public TemplateControlView()
        {
            ITemplateControlView Imtemplate = (ITemplateControlView)this;
            TemplateControlPresenter model = new TemplateControlPresenter(Imtemplate);
          
          
            buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so the click is ignored.
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }

    }
}
