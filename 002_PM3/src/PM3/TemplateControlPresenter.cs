/*
 * Presenter that stores the view passed to its constructor and the database from
 * GPSDatabase.Instance.
 */
using CommonCode;

namespace PM3
{
    public class TemplateControlPresenter
    {
        GPSDatabase db = GPSDatabase.Instance;
        ITemplateControlView view;

        public TemplateControlPresenter(ITemplateControlView View)
        {
            this.view = View;
        }
    }
}
