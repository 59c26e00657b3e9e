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
            if( itemType == null )  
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
                    itemList.Remove( rvItem );

                    // Clear items
                    rvItem = null;
                }
            }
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
            return ((System.Collections.IEnumerator)itemList.GetEnumerator());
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
