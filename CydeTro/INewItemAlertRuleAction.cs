/*
 * Declares a rule action holding a settable Text string alongside the shared rule-action members.
 */
namespace CydeTro
{
    public interface INewItemAlertRuleAction

    {
        OlRuleActionType ActionType { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool Enabled { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
        string Text { get; set; }
    }
}
