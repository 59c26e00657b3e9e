/*
 * Declares a wizard with a file list that can be read through Files, emptied with ClearFileList or
 * reset with ResetFileList.
 */
namespace CydeTro
{
    public interface IAnswerWizard
    {
        void ClearFileList();
        int Creator
        {
            get;
        }
        IAnswerWizardFiles Files
        {
            get;
        }
        object Application
        {
            get;
        }
        object Parent
        {
            get;
        }
        void ResetFileList();
    }

}
