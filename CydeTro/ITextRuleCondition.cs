/*
 * Describes a rule condition that matches on text; Text is typed object, so a reader must cast the
 * value it gets back.
 */
namespace CydeTro
{
    public interface ITextRuleCondition 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        OlRuleConditionType ConditionType { get; }

        bool Enabled
        { get; set; } 
        object Parent { get; }

        INameSpace Session { get; }

        object Text
        { get; set; }
    }

}
