/*
 * Declares an editable list of file names. Add and Delete work by name, while the read-only
 * indexer returns the name at an int position.
 */
namespace CydeTro
{
    public interface IAnswerWizardFiles
    {
        void Add(string FileName);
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
        void Delete(string FileName);
        object Parent
        {
            get;
        }
        string this[int Index]
        {
            get;
        }
    }
}
