namespace CydeTro
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// In-memory collection of the subfolder wrappers of a folder or a namespace. Only Add is
    /// backed; the other members of IFolders have no backing implementation and throw
    /// NotImplementedException.
    /// </summary>
    public class Folders : IFolders
    {
        List<IMAPIFolder> folderList = null;

        // constructor
        public Folders()
        {
            // Instance objects
            folderList = new List<IMAPIFolder>();
        }

        // Creates a folder wrapper with the given name and adds it to the collection.
        public IMAPIFolder Add(string Name, [Optional] object Type)
        {
            // Type is not applied: the wrapper's values, its item type included, are copied in
            // when the caller attaches the live folder to it.
            MAPIFolder rvFolder = new MAPIFolder();

            rvFolder.Name = Name;

            // Add the folder to the list
            folderList.Add(rvFolder);

            // Return the folder
            return rvFolder;
        }

        public IApplication Application
        {
            get { throw new NotImplementedException(); }
        }

        public OlObjectClass Class
        {
            get { throw new NotImplementedException(); }
        }

        public int Count
        {
            get { throw new NotImplementedException(); }
        }

        public IMAPIFolder GetFirst()
        {
            throw new NotImplementedException();
        }

        public IMAPIFolder GetLast()
        {
            throw new NotImplementedException();
        }

        public IMAPIFolder GetNext()
        {
            throw new NotImplementedException();
        }

        public IMAPIFolder GetPrevious()
        {
            throw new NotImplementedException();
        }

        public object Parent
        {
            get { throw new NotImplementedException(); }
        }

        public object RawTable
        {
            get { throw new NotImplementedException(); }
        }

        public void Remove(int Index)
        {
            throw new NotImplementedException();
        }

        public INameSpace Session
        {
            get { throw new NotImplementedException(); }
        }

        public IMAPIFolder this[object Index]
        {
            get { throw new NotImplementedException(); }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }
    }
}
