/*
 * Declares the add-in collection. Unlike the other collections here it has no indexer, so items
 * come from Item, which takes its index by ref, or from foreach over GetEnumerator.
 */
using System.Collections;

namespace CydeTro
{
    public interface ICOMAddIns
    {
        object Application
        {
            get;
        }

        int Count
        {
            get;
        }

        int Creator
        {
            get;
        }

        IEnumerator GetEnumerator();

        ICOMAddIn Item(ref object Index);

        object Parent
        {
            get;
        }

        void SetAppModal(bool varfModal);
        void Update();
    }

}
