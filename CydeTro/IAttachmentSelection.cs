/*
 * Declares a read-only set of selected attachments with a location and a GetSelection call that
 * returns an ISelection for the chosen contents. foreach works over it through GetEnumerator.
 */
using System.Collections;

namespace CydeTro
{
    public interface IAttachmentSelection
    {
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        int Count
        {
            get;
        }
        ISelection GetSelection(OlSelectionContents SelectionContents);
        OlSelectionLocation Location
        {
            get;
        }
        object Parent
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
        IAttachment this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }

}
