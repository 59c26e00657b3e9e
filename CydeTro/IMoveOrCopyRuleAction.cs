/*
 * Declares a rule action that carries a target folder, which is settable through Folder, alongside
 * the enabled flag and the back-references shared by the other rule actions.
 */
namespace CydeTro
{
    public interface IMoveOrCopyRuleAction

    {
        OlRuleActionType ActionType { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool Enabled { get; set; }
        IMAPIFolder Folder { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
}
