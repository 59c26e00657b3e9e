/*
 * Declares a read-only COM dispatch collection whose items come back as plain object. They are
 * reached through the default indexer (dispatch ID 0) or the enumerator (dispatch ID -4), and
 * Count gives the size.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("000638FA-0000-0000-C000-000000000046")]
	public interface ISimpleItems
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		int Count{get;} 

		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(0)]
		object this[object Index]{get;} 

		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

		

	}
}
