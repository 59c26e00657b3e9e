/*
 * Declares help-system calls for setting or clearing a default help context, searching help and
 * showing help.
 */
namespace CydeTro
{
    public interface IAssistance
    {
        void ClearDefaultContext(string HelpId);
        void SearchHelp(string Query, string Scope = "");
        void SetDefaultContext(string HelpId);
        void ShowHelp(string HelpId = "", string Scope = "");
    }

}
