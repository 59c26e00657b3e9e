/*
 * Declares the COM dispatch interface of a row table read like a cursor. GetNextRow reads rows
 * while EndOfTable reports the end, and MoveToStart rewinds. FindRow and FindNextRow search with a
 * filter string, Restrict returns a narrower table, and Sort orders it.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("00063038-0000-0000-C000-000000000046")]
	public interface ITable
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(100)]
		IColumns Columns{get;} 

		[DispId(201)]
		bool EndOfTable{get;} 

		
		[DispId(103)]
		IRow FindNextRow();


		[DispId(102)]
		IRow FindRow(string Filter);


		[DispId(401)]
		object GetArray(int MaxRows);


		[DispId(104)]
		IRow GetNextRow();


		[DispId(402)]
		int GetRowCount();


		[DispId(105)]
		void MoveToStart();


		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(200)]
		ITable Restrict(string Filter);


		
		[DispId(61443)]
		INameSpace Session{get;} 

		
		/// <summary>
		/// SortProperty is required, while Descending is optional and untyped.
		/// </summary>
		[DispId(101)]
		void Sort(string SortProperty, [Optional] object Descending);
		 

	}
}
