/*
 * Declares the COM dispatch interface of an address-picking dialog. The settable labels, caption,
 * initial address list, selector count and selection flags configure it, Display shows it and
 * returns a bool, and Recipients can be read or replaced.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("00063024-0000-0000-C000-000000000046")]
	public interface ISelectNamesDialog
	{
		[DispId(22)]
		bool AllowMultipleSelection{get; set;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(2)]
		string BccLabel{get; set;} 

		[DispId(7)]
		string Caption{get; set;} 

		[DispId(15)]
		string CcLabel{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(8)]
		bool Display();

		[DispId(12)]
		bool ForceResolution{get; set;} 

		[DispId(17)]
		IAddressList InitialAddressList{get; set;} 

		[DispId(11)]
		OlRecipientSelectors NumberOfRecipientSelectors{get; set;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(16)]
		IRecipients Recipients{get; set;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		/// <summary>
		/// ComAliasName records the type-library name of the enum parameter; the mode is required,
		/// with no default value.
		/// </summary>
		[DispId(19)]
		void SetDefaultDisplayMode([ComAliasName("CydeTro.OlDefaultSelectNamesDisplayMode")] OlDefaultSelectNamesDisplayMode defaultMode);
		

		[DispId(18)]
		bool ShowOnlyInitialAddressList{get; set;} 

		[DispId(1)]
		string ToLabel{get; set;} 
		 

	}
}
