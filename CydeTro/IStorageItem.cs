/*
 * Declares the COM dispatch interface of a storage item, a small item with a subject, body,
 * creator, attachments and user properties. It is kept with Save and removed with Delete. Its raw
 * properties are reached through PropertyAccessor, and EntryID identifies it.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("000638F9-0000-0000-C000-000000000046")]
	public interface IStorageItem
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(12807)]
		IAttachments Attachments{get;} 

		[DispId(-512)]
		string Body{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(12295)]
		DateTime CreationTime{get;} 

		[DispId(36863)]
		string Creator{get; set;} 

		
		[DispId(-518)]
		void Delete();


		[DispId(12290)]
		string EntryID{get;} 

		[DispId(12291)]
		DateTime LastModificationTime{get;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(65534)]
		IPropertyAccessor PropertyAccessor{get;} 

		
		[DispId(117)]
		void Save();


		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(3591)]
		int Size{get;} 

		[DispId(55)]
		string Subject{get; set;} 

		[DispId(63508)]
		IUserProperties UserProperties{get;} 
		 

	}
}
