/*
 * Declares the members shared by every rule condition: the condition type, the enabled flag and
 * the back-references.
 */
namespace CydeTro
{
	public interface IRuleCondition
	{
		IApplication Application
		{
			get;
		}
		OlObjectClass Class
		{
			get;
		}
		OlRuleConditionType ConditionType
		{
			get;
		}
		bool Enabled
		{
			get;
			set;
		}
		object Parent
		{
			get;
		}
		INameSpace Session
		{
			get;
		}
	}
}
