/*
 * Declares the COM dispatch interface of a send rule action. Enabled switches it on or off,
 * Recipients returns the target collection, and ActionType reports the action kind.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("00063064-0000-0000-C000-000000000046")]
	public interface ISendRuleAction
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		bool Enabled{get; set;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(12345)]
		IRecipients Recipients{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(12290)]
		OlRuleActionType ActionType{get;} 
		 

	}
}
