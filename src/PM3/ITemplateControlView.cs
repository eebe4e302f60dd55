/*
 * Declares only a close-button click event, the fewest members of any view here.
 */
using System;

namespace PM3
{
    public interface ITemplateControlView
    {
        event EventHandler buttonCloseClick;
    }
}
