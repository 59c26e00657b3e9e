/*
 * Declares the COM dispatch interface of a search. Filter, Scope, SearchSubFolders and
 * IsSynchronous are read-only and report how it was set up. Results and GetTable return what it
 * found, Save stores it as a folder under a name, and Stop ends it.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("00063018-0000-0000-C000-000000000046")]
	public interface ISearch
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(300)]
		string Filter{get;} 

		
		[DispId(304)]
		ITable GetTable();


		[DispId(301)]
		bool IsSynchronous{get;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(0)]
		IResults Results{get;} 

		
		[DispId(401)]
		IMAPIFolder Save(string Name);

		
		[DispId(303)]
		string Scope{get;} 

		[DispId(302)]
		bool SearchSubFolders{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(501)]
		void Stop();

		[DispId(500)]
		string Tag{get;} 
		 

	}
}
