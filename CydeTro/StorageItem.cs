/*
 * Holds a storage item's fields in ordinary members, bound to a ComObject wrapper through the
 * internal ComInstance property. Attaching a wrapper copies its values in once, and clearing it
 * disposes the wrapper. Beyond the fields shared with the message items, it keeps a Creator string
 * that anyone can set.
 */
using System;

namespace CydeTro
{
  /// <summary>
  /// Plain object for a hidden storage item; it exposes a smaller set of members and only Delete
  /// and Save as actions.
  /// </summary>
  public
  class StorageItem:IStorageItem
  {
    private
    int sizeValue;
    private
    object parentObject;
    private
    IApplication applicationInstance;
    private
    IAttachments attachments;
    /// <summary>
    /// Written only through the ComInstance setter, including from the finalizer.
    /// </summary>
    private
    ComObject comInstance;
    /// <summary>
    /// Text fields start empty rather than null, and times start at MinValue until filled in.
    /// </summary>
    private
    string billingInformation = string.Empty;
    private
    string body = string.Empty;
    private
    string creator = string.Empty;
    private
    string entryID = string.Empty;
    private
    string messageClass = string.Empty;
    private
    string subject = string.Empty;
    private
    System.DateTime creationTime = System.DateTime.MinValue;
    private
    System.DateTime lastModificationTime = System.DateTime.MinValue;

    public
    StorageItem()
    {
      // Attachments exists from construction and has no setter to replace it.
      attachments = new Attachments();
    }

    /// <summary>
    /// Internal, so binding and unbinding the wrapper is limited to assembly code.
    /// </summary>
    internal
    ComObject ComInstance
    {
      get
      {
        return comInstance;
      }
      set
      {
        // Disposal happens only when the reference is cleared, not when one wrapper replaces
        // another.
        if (value == null && comInstance != null)
        {
          // Dispose runs while the old wrapper is still referenced; the assignment below drops it.
          comInstance.Dispose();
        }
        comInstance = value;
        if (comInstance != null)
        {
          // Fields are filled from the wrapper once, at assignment.
          comInstance.TransferPropertyValues(this);
        }
      }
    }

    public
    IApplication Application
    {
      get
      {
        return applicationInstance;
      }
      internal
      set
      {
        applicationInstance = value;
      }
    }

    public
    IAttachments Attachments
    {
      get
      {
        return attachments;
      }
    }

    public
    string Body
    {
      get
      {
        return body;
      }
      set
      {
        body = value;
      }
    }

    public
    OlObjectClass Class
    {
      get
      {
        return OlObjectClass.olStorageItem;
      }
    }

    public
    System.DateTime CreationTime
    {
      get
      {
        return creationTime;
      }
      internal
      set
      {
        creationTime = value;
      }
    }

    /// <summary>
    /// Unlike most identity fields here, Creator has a public setter, and it changes only the
    /// cached value.
    /// </summary>
    public
    string Creator
    {
      get
      {
        return creator;
      }
      set
      {
        creator = value;
      }
    }

    public
    void Delete()
    {
      // Does nothing when no wrapper is attached.
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Delete");
      }
    }

    public
    string EntryID
    {
      get
      {
        return entryID;
      }
      internal
      set
      {
        entryID = value;
      }
    }

    public
    DateTime LastModificationTime
    {
      get
      {
        return lastModificationTime;
      }
      internal
      set
      {
        lastModificationTime = value;
      }
    }

    public
    object Parent
    {
      get
      {
        return parentObject;
      }
      internal
      set
      {
        parentObject = value;
      }
    }

    public
    IPropertyAccessor PropertyAccessor
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Only the method name goes to the wrapper; nothing changed through public setters is passed
    /// with it.
    /// </summary>
    public
    void Save()
    {
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Save");
      }
    }

    public
    INameSpace Session
    {
      // Null when no application is set.
      get
      {
        INameSpace sessionObject = null;
        if (this.Application != null)
        {
          // Read from the application on every call.
          sessionObject = this.Application.Session;
        }
        return sessionObject;
      }
    }

    public
    int Size
    {
      get
      {
        return sizeValue;
      }
      internal
      set
      {
        sizeValue = value;
      }
    }

    public
    string Subject
    {
      get
      {
        return subject;
      }
      set
      {
        subject = value;
      }
    }

    public
    IUserProperties UserProperties
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Going through the ComInstance setter disposes any wrapper still held.
    /// </summary>
    ~StorageItem()
    {
      // Collection and parent references are dropped before the wrapper is released.
      attachments = null;
      parentObject = null;
      // Null takes the setter's dispose branch and skips the property copy.
      ComInstance = null;
    }
  }
}
