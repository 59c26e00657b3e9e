using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// Contact entry that keeps the details the search reads in local fields. It holds only the
    /// members that are called on a contact, so it does not implement the whole IContactItem.
    /// </summary>
    public class ContactItem
    {
        private IAttachments attachments;
        /// <summary>
        /// DateTime.MinValue marks a birthday that has not been filled in.
        /// </summary>
        private DateTime birthday = DateTime.MinValue;
        private ComObject comInstance;
        /// <summary>
        /// String fields start empty rather than null so readers can use them without a null check.
        /// </summary>
        private string email1Address = string.Empty;
        private string entryID = string.Empty;
        private string firstName = string.Empty;
        private string lastName = string.Empty;
        private object parentObject;
        private int size;
        public IAttachments Attachments { get => attachments; }
        public DateTime Birthday { get => birthday; set => birthday = value; }
        /// <summary>
        /// Fixed value, since this type only ever represents a contact.
        /// </summary>
        public OlObjectClass Class { get => OlObjectClass.olContact; }
        /// <summary>
        /// Internal link to the automation object that SaveAs forwards to.
        /// </summary>
        internal ComObject ComInstance
        {
            get => comInstance;
            set
            {
                // Disposal happens only when clearing the link; assigning a different object
                // replaces the old one without disposing it.
                if (value == null && this.comInstance != null)
                {
                    this.comInstance.Dispose();
                }

                this.comInstance = value;

                if (this.comInstance != null)
                {
                    // Every non-null assignment copies the automation object's values into this
                    // item, overwriting any fields set locally beforehand.
                    this.comInstance.TransferPropertyValues(this);
                }
            }
        }

        public string Email1Address { get => email1Address; set => email1Address = value; }
        public string EntryID { get => entryID; internal set => entryID = value; }
        public string FirstName { get => firstName; set => firstName = value; }
        public string LastName { get => lastName; set => lastName = value; }
        public object Parent { get => parentObject; internal set => parentObject = value; }
        public int Size { get => size; internal set => size = value; }
        public ContactItem()
        {
            // Attachments starts as an empty collection, so readers get a non-null value until the
            // finalizer runs.
            this.attachments = new Attachments();
        }

        /// <summary>
        /// The finalizer only drops references; setting ComInstance to null is what disposes the
        /// linked automation object, so it must go through the property rather than the field.
        /// </summary>
        ~ContactItem()
        {
            this.attachments = null;
            this.parentObject = null;
            this.ComInstance = null;
        }

        public void SaveAs(string Path, [Optional] object Type)
        {
            if (this.ComInstance != null)
            {
                // Path and Type go straight to the automation object's SaveAs; no check is made
                // here on either value.
                this.ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
            }
        }
    }
}
