/*
 * Keeps a zero-based, ordered list of recipients that are created by name, and each recipient gets
 * this collection as its parent. Removal and index lookup quietly ignore indexes outside the list.
 * The collection can hold a COM object: setting one passes this collection to its
 * TransferPropertyValues, and setting null disposes the held object. Session is read through the
 * Application property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace CydeTro
{
    public class Recipients : IRecipients
    {
        private object parentObject;
        private IApplication applicationInstance;
        private List<IRecipient> recipientList;
        private ComObject comInstance;

        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                // Disposal happens only when null is assigned over a held instance; assigning
                // another non-null instance just replaces the reference.
                if (value == null && comInstance != null)
                {
                    comInstance.Dispose();
                }
                comInstance = value;
                if (comInstance != null)
                {
                    comInstance.TransferPropertyValues(this);
                }
            }
        }
        public Recipients()
        {
            recipientList = new List<IRecipient>();
        }

        /// <summary>
        /// Clearing through the ComInstance property rather than the field is what disposes any
        /// held COM object.
        /// </summary>
        ~Recipients()
        {
            for (int i = 0; i < this.Count; i++)
            {
                recipientList[i] = null;
            }
            recipientList = null;
            parentObject = null;
            this.ComInstance = null;
        }

        #region IRecipients interface
        /// <summary>
        /// A null or empty name adds nothing and returns null; repeated names are allowed, so
        /// Add("A") twice gives Count 2 with two distinct recipients.
        /// </summary>
        public IRecipient Add(string name)
        {
            Recipient recipient = null;
            if (!string.IsNullOrEmpty(name))
            {
                recipient = new Recipient();
                recipient.Name = name;
                recipient.Parent = this;
            }
            if (recipient != null)
            {
                recipientList.Add(recipient);
            }
            return recipient;

        }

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

        public OlObjectClass Class
        {
            get
            {
                return OlObjectClass.olRecipients;
            }
        }

        public int Count
        {
            get
            {
                int count = 0;
                count = this.recipientList.Count;
                return count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.recipientList.GetEnumerator();
        }

        public object Parent
        {
            get
            {
                return parentObject;
            }
            internal set
            {
                parentObject = value;
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored; the lookup by index followed by Remove(object) drops
        /// that recipient, since Add always stores a new instance.
        /// </summary>
        public void Remove(int index)
        {
            IRecipient recipient = null;
            if (index >= 0 && index < recipientList.Count)
            {
                recipient = recipientList[index];
                if (recipient != null)
                {
                    recipientList.Remove(recipient);
                    recipient = null;
                }
            }
        }

        public bool ResolveAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null while no Application has been assigned.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace session = null;
                if (this.Application != null)
                {
                    session = this.Application.Session;
                }
                return session;
            }
        }

        /// <summary>
        /// The index goes through Convert.ToInt32, so a numeric string such as "1" also works;
        /// lookup is zero-based, and a null or out-of-range index gives null, e.g. this[2] with two
        /// recipients.
        /// </summary>
        public IRecipient this[object Index]
        {
            get 
            {
                int index = 0;
                IRecipient recipient = null;
                if (Index != null)
                {
                    index = Convert.ToInt32(Index);
                    if (index >= 0 && index < recipientList.Count)
                    {
                        recipient = recipientList[index];
                    }
                }
                return recipient;
            }
        }
        #endregion
    }
}
