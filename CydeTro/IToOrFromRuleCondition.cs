/*
 * Rule condition that matches people: instead of a settable Text it exposes a get-only Recipients
 * collection.
 */
namespace CydeTro
{
    public interface IToOrFromRuleCondition 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        OlRuleConditionType ConditionType { get; }

        bool Enabled
        { get; set; } 
        object Parent { get; }

        IRecipients Recipients { get; }

        INameSpace Session { get; }
    }

}
