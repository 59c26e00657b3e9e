/*
 * Declares the members shared by every rule action: the action type, the enabled flag and the
 * back-references.
 */
namespace CydeTro
{
	public interface IRuleAction
	{
		OlRuleActionType ActionType
		{
			get;
		}
		IApplication Application
		{
			get;
		}
		OlObjectClass Class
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
