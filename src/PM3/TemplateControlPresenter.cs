/*
 * Holds the view it is given and a reference to the shared GPSDatabase instance; no other behavior
 * is defined here.
 */
namespace PM3
{
	using CommonCode;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using Microsoft.Win32;

	public class TemplateControlPresenter
	{
		private ITemplateControlView view;
		private GPSDatabase db = GPSDatabase.Instance;
		public TemplateControlPresenter(ITemplateControlView View)
		{
			this.view = View;
		}
	}
}
