/*
 * Declares a rule condition that matches on addresses. Address is typed object, so the contract
 * does not fix the type of value it holds, and Enabled can be toggled.
 */
namespace CydeTro
{
    public interface IAddressRuleCondition
    {
        object Address
        {
            get;
            set;
        }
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
