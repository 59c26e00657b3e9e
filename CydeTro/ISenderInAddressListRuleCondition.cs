/*
 * Declares the COM dispatch interface of a rule condition bound to an address list. AddressList
 * can be read or replaced, Enabled switches the condition, and ConditionType reports its kind.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("000638FF-0000-0000-C000-000000000046")]
	public interface ISenderInAddressListRuleCondition
	{
		[DispId(14)]
		IAddressList AddressList{get; set;} 

		
		
		[DispId(84935332)]
		IApplication Application{get;} 

		
		[DispId(-516)]
		OlObjectClass Class{get;} 

		
		[DispId(12290)]
		OlRuleConditionType ConditionType{get;} 

		
		[DispId(80)]
		bool Enabled{get; set;} 


		
		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 
		 

	}
}
