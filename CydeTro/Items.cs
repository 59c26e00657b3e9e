namespace CydeTro
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// In-memory collection of arbitrary objects with 0-based indexing; it is not filled from the
    /// attached COM instance by any code here.
    /// </summary>
    public class Items : IItems
    {
        bool includeRecurrences = false;              
        // Position of the item last returned by GetFirst, GetLast, GetNext or GetPrevious; -1 is
        // before the first item and Count is after the last one.
        int currentIndex = -1;
        object parentObject = null;
        IApplication applicationInstance = null;
        List<object> itemList = null;
        ComObject comInstance = null;

        // constructor
        public Items()
        {
            // Instance objects
            itemList = new List<object>();
        }

        /// <summary>
        /// Gets/sets COM instance for this object
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                if( value == null && comInstance != null )
                {
                    comInstance.Dispose();
                }

                comInstance = value;

                // Attaching copies COM property values into this collection object, which may
                // replace IncludeRecurrences.
                if( comInstance != null )
                {
                    comInstance.TransferPropertyValues( this );
                }
            }
        }

        // Creates an item and adds it to the collection.
        public object Add( [System.Runtime.InteropServices.Optional] object itemType )
        {
            object rvItem = null;
            
            // Without an argument a bare object placeholder is stored; otherwise the argument
            // itself, not a new item of that type, is added.
            if( itemType == null || itemType == System.Type.Missing )  
            {
                rvItem = new object();
            }
            else
            {
                rvItem = itemType;
            }

            // Add the item to the list
            itemList.Add( rvItem );
   
            // Return the item
            return rvItem;
        }

        // Returns an Application object which represents the Microsoft Outlook mailbox folder.
        public IApplication Application
        {
            get
            {
                return applicationInstance;
            }
            internal set
            {
                applicationInstance = value;
            }
        } 
       
        // Returns the object's class, which is always olItems.
        public OlObjectClass Class
        {
            get { return OlObjectClass.olItems; }
        }
        
        // Returns the number of items in the collection
        public int Count
        {
            // Counts local list entries only, including null entries.
            get { return itemList.Count; }
        }
        
        // Finds the first item that matches the filter.
        public object Find( string Filter )
        {
            // The local list holds arbitrary objects, so a filter on item properties cannot be
            // evaluated here.
            throw new NotImplementedException();
        }

        // Finds the next item that matches the filter of the last Find.
        public object FindNext()
        {
            throw new NotImplementedException();
        }

        // Returns the first item in the collection, or null when it is empty.
        public object GetFirst()
        {
            // Instance objects
            object rvItem = null;

            // Move to the first item; an empty list leaves the position before it
            currentIndex = -1;
            if( itemList.Count > 0 )
            {
                currentIndex = 0;
                rvItem = itemList[ currentIndex ];
            }

            // Return the item
            return rvItem;
        }

        // Returns the last item in the collection, or null when it is empty.
        public object GetLast()
        {
            // Instance objects
            object rvItem = null;

            // Move to the last item; an empty list leaves the position after it
            currentIndex = itemList.Count;
            if( itemList.Count > 0 )
            {
                currentIndex = itemList.Count - 1;
                rvItem = itemList[ currentIndex ];
            }

            // Return the item
            return rvItem;
        }

        // Returns the next item in the collection, or null after the last one.
        public object GetNext()
        {
            // Instance objects
            object rvItem = null;

            // Step forward; past the end the position stays after the last item, so a following
            // GetPrevious returns the last item again.
            if( currentIndex + 1 < itemList.Count )
            {
                currentIndex += 1;
                rvItem = itemList[ currentIndex ];
            }
            else
            {
                currentIndex = itemList.Count;
            }

            // Return the item
            return rvItem;
        }

        // Returns the previous item in the collection, or null before the first one.
        public object GetPrevious()
        {
            // Instance objects
            object rvItem = null;

            // Step back; Add and Remove can shorten the list under the position, so it is first
            // limited to the list. Before the start the position stays before the first item.
            currentIndex = Math.Min( currentIndex, itemList.Count ) - 1;
            if( currentIndex >= 0 )
            {
                rvItem = itemList[ currentIndex ];
            }
            else
            {
                currentIndex = -1;
            }

            // Return the item
            return rvItem;
        }

        // Includes recurring items in the collection.
        public bool IncludeRecurrences
        {
            get { return includeRecurrences; }
            set { includeRecurrences = value; }
        }

        // Returns the parent Object or null if there is no parent Object
        public object Parent
        {
            get { return parentObject; }
            internal set { parentObject = value; }
        }
        
        // Returns the table of the collection.
        public object RawTable
        {
            get { throw new NotImplementedException(); }
        }

        // Removes an item from the Items collection.
        public void Remove(int index)
        {
            // Instance objects
            object rvItem = null;

            // Ensure the index is within bounds
            if( index >= 0 && index < itemList.Count )
            {
                // Get the item
                rvItem = itemList[ index ];

                // Ensure it is valid
                if( rvItem != null )
                {
                    // Remove it from the list
                    itemList.RemoveAt( index );

                    // Clear items
                    rvItem = null;
                }
            }
        }

        // Resets the properties cached by SetColumns.
        public void ResetColumns()
        {
            // Nothing is cached for the local list, so there is nothing to reset.
        }

        // Returns a new collection of the items that match the filter.
        public IItems Restrict( string Filter )
        {
            // As in Find, the filter cannot be evaluated on the local list.
            throw new NotImplementedException();
        }

        // Returns the session of the folder
        public INameSpace Session
        {
            // Null until Application has been assigned.
            get
            {
                INameSpace rvNameSpace = null;

                if (Application != null)
                {
                    rvNameSpace = Application.Session;
                }

                return rvNameSpace;
            }
        }
       
        // Caches the given properties of the items for faster access.
        public void SetColumns( string Columns )
        {
            // Only a speed hint; the local list holds the items themselves, so nothing is cached.
        }

        // Sorts the collection by the given property.
        public void Sort( string Property, [System.Runtime.InteropServices.Optional] object Descending )
        {
            // The local list holds arbitrary objects that need not have the property.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets Item by index
        /// </summary>
        /// <param name="Index">0-based index of the item</param>
        public object this[ object Index ]
        {
            // Out-of-range or null indexes return null instead of throwing; a non-numeric Index
            // makes Convert.ToInt32 throw.
            get 
            {
                // Instance objects
                int rvIndex = 0;
                // Stays null when the index is null or out of range, so callers cannot tell a
                // missing entry from a stored null.
                object rvItem = null;

                // Ensure the index value exists
                if( Index != null )
                {
                    // Convert the index to a number
                    rvIndex = Convert.ToInt32( Index );

                    // Ensure value is within bounds
                    if( rvIndex >= 0 && rvIndex < itemList.Count )
                    {
                        // Get the item
                        rvItem = itemList[ rvIndex ];
                    }
                }  

                // Return the value
                return rvItem; 
            }
        }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Return an enumerator
            return itemList.GetEnumerator();
        }

        // destructor
        ~Items()
        {
            // Loop thru the list
            for (int x = 0; x < Count; x += 1)
            {
                // Clear the list item
                itemList[x] = null;
            }

            // Clear objects
            itemList = null;
            // Runs on the finalizer thread; clearing ComInstance disposes any attached COM
            // instance.
            parentObject = null;

            // Clear the com object
            ComInstance = null;
        }
    }
}
