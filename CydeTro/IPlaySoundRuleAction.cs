/*
 * Declares a rule action that stores a settable FilePath next to the shared rule-action members.
 */
namespace CydeTro
{
    public interface IPlaySoundRuleAction

    {
        OlRuleActionType ActionType { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool Enabled { get; set; }
        string FilePath { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
}
