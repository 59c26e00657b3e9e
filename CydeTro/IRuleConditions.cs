/*
 * Declares the COM dispatch interface for the conditions of a rule. Each named property returns
 * one condition object of a specific interface type, and the same conditions can also be read by
 * index or enumerated.
 */
using System.Runtime.InteropServices;

namespace CydeTro
{

    /// <summary>
    /// 4160 combines the dual and dispatchable type-library flags, so callers can reach the members
    /// through the vtable or through IDispatch by the dispatch IDs below.
    /// </summary>
    [TypeLibType(4160)]
	[Guid("000638FB-0000-0000-C000-000000000046")]
	public interface IRuleConditions
	{
		IAccountRuleCondition Account{get;} 

		[DispId(12288)]
		IRuleCondition AnyCategory{get;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(12293)]
		ITextRuleCondition Body{get;} 

		[DispId(12295)]
		ITextRuleCondition BodyOrSubject{get;} 

		[DispId(12296)]
		IRuleCondition CC{get;} 

		
		[DispId(12289)]
		ICategoryRuleCondition Category{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		int Count{get;} 

		[DispId(12298)]
		IFormNameRuleCondition FormName{get;} 

		[DispId(12290)]
		IToOrFromRuleCondition From{get;} 

		[DispId(12297)]
		IRuleCondition FromAnyRSSFeed{get;} 

		[DispId(12299)]
		IFromRssFeedRuleCondition FromRssFeed{get;} 

		[DispId(12291)]
		IRuleCondition HasAttachment{get;} 

		[DispId(12294)]
		IImportanceRuleCondition Importance{get;} 

		[DispId(12300)]
		IRuleCondition MeetingInviteOrUpdate{get;} 

		[DispId(12292)]
		ITextRuleCondition MessageHeader{get;} 

		[DispId(12286)]
		IRuleCondition NotTo{get;} 

		[DispId(12304)]
		IRuleCondition OnLocalMachine{get;} 

		[DispId(12305)]
		IRuleCondition OnOtherMachine{get;} 

		[DispId(12303)]
		IRuleCondition OnlyToMe{get;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(12306)]
		IAddressRuleCondition RecipientAddress{get;} 

		[DispId(12307)]
		IAddressRuleCondition SenderAddress{get;} 

		[DispId(12301)]
		ISenderInAddressListRuleCondition SenderInAddressList{get;} 

		[DispId(12287)]
		IToOrFromRuleCondition SentTo{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(12308)]
		ITextRuleCondition Subject{get;} 

		[DispId(12285)]
		IRuleCondition ToMe{get;} 

		[DispId(12302)]
		IRuleCondition ToOrCc{get;} 

		/// <summary>
		/// Dispatch ID 0 makes this the default member; the int Index picks one condition, and
		/// Count gives how many exist.
		/// </summary>
		[DispId(0)]
		IRuleCondition this[int Index]{get;} 

		/// <summary>
		/// Dispatch ID -4 is the standard enumerator ID, which is what lets foreach walk the
		/// conditions.
		/// </summary>
		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

	}
}
