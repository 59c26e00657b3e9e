using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using CydeTro;
using MelteVan;

namespace Trackhound
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Reads display details for one search hit from its parent mailbox item. All outputs start
        /// empty or zero, so a null parent or an unhandled item class returns empty strings and a
        /// size of zero.
        /// </summary>
        private void GetParentObjectProperties(FileItem fileItem, out string pathName, out string senderName, out string subject, out string lastWriteTime, out int itemSize)
        {
            string currentUserName = string.Empty;
            string senderEmailAddress = string.Empty;
            DateTime lastWriteTimeDate = DateTime.MinValue;
            // Declared dynamic so every item class can be read through the same member names
            // (Subject, Size, Parent) after the switch, with no shared interface.
            dynamic anItem = null;
            TaskItem taskItem = null;
            AppointmentItem appointmentItem = null;
            OlObjectClass itemType = OlObjectClass.olMail;

            itemSize = 0;
            senderName = string.Empty;
            subject = string.Empty;
            pathName = string.Empty;
            lastWriteTime = string.Empty;

            // Get the current user's name
            currentUserName = this.GetCurrentUserName();

            if ((fileItem.ParentObject == null) == false)
            {
                // Determine the parent item's type
                itemType = ((dynamic)fileItem.ParentObject).Class;

                switch (itemType)
                {
                    case OlObjectClass.olMail:
                        anItem = (MailItem)fileItem.ParentObject;
                        senderName = anItem.SenderName;
                        senderEmailAddress = anItem.SenderEmailAddress;

                        // The comparison with the current user ignores case. A null or empty
                        // sender skips it, so the address is still passed to CreateSenderName.
                        if (string.IsNullOrEmpty(senderName) == false)
                        {
                            // If the sender is the current user (this happens in Sent Items), show the recipients instead
                            if (anItem.SenderName.ToLower() == currentUserName.ToLower())
                            {
                                // Replace senderName with the recipients in the To field
                                senderName = anItem.To;

                                // Add the recipients in the CC field
                                if (!string.IsNullOrEmpty(anItem.CC))
                                {
                                    // CC is only appended when it is non-empty, so no trailing ";
                                    // " is added. If To is empty, the result starts with "; ".
                                    senderName += "; " + anItem.CC;
                                }

                                // Clear the sender's email address
                                senderEmailAddress = "";
                            }
                        }

                        // This runs for both the sender and the recipient list. When showing
                        // recipients, the email address was cleared above, so only the names are
                        // shown.
                        senderName = this.CreateSenderName(senderName, senderEmailAddress);

                        // Get the delivery time
                        lastWriteTimeDate = anItem.ReceivedTime;

                        // Get the subject
                        subject = anItem.Subject;
                        break;
                    // The date column holds the end time. The subject has the start to end range
                    // appended, and leading spaces are trimmed so an empty subject does not begin
                    // with a space.
                    case OlObjectClass.olAppointment:
                        // Type = Appointment

                        anItem = (AppointmentItem)fileItem.ParentObject;

                        // Get the organizer for this item
                        senderName = anItem.Organizer;

                        // Get the end time for this item
                        lastWriteTimeDate = anItem.End;

                        // Get the subject
                        subject = anItem.Subject + CreateDateTimeInfo(anItem.Start, anItem.End);

                        // Remove any leading white space
                        subject = subject.TrimStart();
                        break;
                    // For contacts, the date column holds the birthday rather than a modification
                    // time.
                    case OlObjectClass.olContact:
                        // Type = Contact

                        anItem = (ContactItem)fileItem.ParentObject;

                        // Get the birthday for this item
                        lastWriteTimeDate = anItem.Birthday;

                        // First name
                        senderName = anItem.FirstName;

                        // Last name (combine with first name)
                        if (!string.IsNullOrEmpty(anItem.LastName))
                        {
                            // Gives "First Last", or only the last name when the first name is
                            // empty. For example, "Ann" and "Lee" become "Ann Lee".
                            if (string.IsNullOrEmpty(senderName) == false)
                            {
                                senderName += " " + anItem.LastName;
                            }
                            else
                            {
                                senderName = anItem.LastName;
                            }
                        }

                        // Email1
                        if (string.IsNullOrEmpty(senderName) == true)
                        {
                            // The email address is used only when both name parts are empty, so
                            // the sender column is not left blank when an address exists.
                            senderName = anItem.Email1Address;
                        }

                        // Get the full name
                        subject = anItem.LastName;

                        // The subject is written "Last, First" so it sorts by surname. For
                        // example, "Lee, Ann"; "Lee" alone; or "Ann" alone.
                        if (!string.IsNullOrEmpty(anItem.FirstName))
                        {
                            if (string.IsNullOrEmpty(subject) == false)
                            {
                                subject = subject + ", ";
                            }
                            subject += anItem.FirstName;
                        }
                        break;
                    // For distribution lists, the date column and the appended range come from the
                    // TaskDueDate and TaskStartDate members.
                    case OlObjectClass.olDistributionList:
                        // Type = Distribution List

                        anItem = (DistListItem)fileItem.ParentObject;

                        // Distribution list name
                        senderName = anItem.DLName;

                        // Get the due date for this item
                        lastWriteTimeDate = anItem.TaskDueDate;

                        // Get the subject
                        subject = anItem.Subject + CreateDateTimeInfo(anItem.TaskStartDate, anItem.TaskDueDate);
                        break;
                    // All meeting message classes share one cast to MeetingItem and are handled
                    // the same way.
                    case OlObjectClass.olMeetingRequest:
                    case OlObjectClass.olMeetingCancellation:
                    case OlObjectClass.olMeetingResponseNegative:
                    case OlObjectClass.olMeetingResponsePositive:
                    case OlObjectClass.olMeetingResponseTentative:
                    case OlObjectClass.olMeetingForwardNotification:
                        // Type = Meeting

                        anItem = (MeetingItem)fileItem.ParentObject;

                        // Get the sender
                        senderName = CreateSenderName(anItem.SenderName, anItem.SenderEmailAddress);

                        // Subject
                        subject = anItem.Subject;

                        // Load ReceivedTime if the deferred delivery time is empty
                        lastWriteTimeDate = anItem.DeferredDeliveryTime;

                        // A deferred delivery time equal to MinValue or to the defaultDateTime
                        // value means none was set, so the received time is used instead.
                        if (lastWriteTimeDate == DateTime.MinValue || lastWriteTimeDate == System.Convert.ToDateTime(defaultDateTime))
                        {
                            lastWriteTimeDate = anItem.ReceivedTime;
                        }

                        // Get the associated appointment
                        appointmentItem = (AppointmentItem)anItem.GetAssociatedAppointment(false);

                        // The appended start and end times come from the associated appointment
                        // only if one is found. Otherwise the subject is shown without them.
                        if ((appointmentItem == null) == false)
                        {
                            subject = subject + CreateDateTimeInfo(appointmentItem.Start, appointmentItem.End);

                            // Remove any leading white space
                            subject = subject.TrimStart();

                            // The local reference is dropped once its times have been read.
                            appointmentItem = null;
                        }
                        break;
                    case OlObjectClass.olMobile:
                        // Type = Mobile

                        anItem = (MobileItem)fileItem.ParentObject;

                        // Sender name
                        senderName = anItem.SenderName;

                        // Sender email address
                        senderEmailAddress = anItem.SenderEmailAddress;

                        // Same Sent Items rule as for mail, but only the To field is used here; CC
                        // is not added.
                        if (string.IsNullOrEmpty(senderName) == false)
                        {
                            // If the sender is the current user (this happens in Sent Items), show the recipients instead
                            if (anItem.SenderName.ToLower() == currentUserName.ToLower())
                            {
                                // Replace senderName with the recipients in the To field
                                senderName = anItem.To;

                                // Clear the sender's email address
                                senderEmailAddress = "";
                            }
                        }

                        senderName = CreateSenderName(senderName, senderEmailAddress);

                        // Subject
                        subject = anItem.Subject;

                        // Load ReceivedTime if the deferred delivery time is empty
                        lastWriteTimeDate = anItem.DeferredDeliveryTime;

                        // Same rule as for meeting items: an unset deferred delivery time falls
                        // back to the received time.
                        if (lastWriteTimeDate == DateTime.MinValue || lastWriteTimeDate == System.Convert.ToDateTime(defaultDateTime))
                        {
                            lastWriteTimeDate = anItem.ReceivedTime;
                        }
                        break;
                    case OlObjectClass.olNote:
                        // Type = Note

                        anItem = (NoteItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Note subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olDocument:
                        // Type = Document

                        anItem = (DocumentItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the document subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olJournal:
                        // Type = Journal

                        anItem = (JournalItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the journal subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olPost:
                        // Type = Post

                        anItem = (PostItem)fileItem.ParentObject;

                        // Get the sender
                        senderName = this.CreateSenderName(anItem.SenderName, anItem.SenderEmailAddress);

                        // Time that the post was received
                        lastWriteTimeDate = anItem.ReceivedTime;

                        // Get the post subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olRemote:
                        // Type = Remote

                        anItem = (RemoteItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the remote type subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olReport:
                        // Type = Report

                        anItem = (ReportItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the report subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olStorage:
                        // Type = Storage

                        anItem = (StorageItem)fileItem.ParentObject;

                        // Creator of the item
                        senderName = anItem.Creator;

                        // Get the modification time for this item
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the storage subject
                        subject = anItem.Subject;
                        break;
                    case OlObjectClass.olTask:
                        // Type = Task

                        anItem = (TaskItem)fileItem.ParentObject;

                        // The owner of the task
                        senderName = anItem.Owner;

                        // Get the delegator if the owner is not found
                        if (string.IsNullOrEmpty(senderName) == true)
                        {
                            // The delegator is shown only when the owner is empty.
                            senderName = anItem.Delegator;
                        }

                        // Last write time for item (due date)
                        lastWriteTimeDate = anItem.DueDate;

                        // Get the subject
                        subject = anItem.Subject + CreateDateTimeInfo(anItem.StartDate, anItem.DueDate);
                        break;
                    // All four task request classes are read as TaskRequestItem. The date starts
                    // as the modification time and changes only if the associated task is found.
                    case OlObjectClass.olTaskRequest:
                    case OlObjectClass.olTaskRequestUpdate:
                    case OlObjectClass.olTaskRequestAccept:
                    case OlObjectClass.olTaskRequestDecline:
                        // Type = TaskRequest, TaskRequestUpdate, TaskRequestAccept, TaskRequestDecline

                        anItem = (TaskRequestItem)fileItem.ParentObject;

                        // Get the modification time for this item
                        senderName = string.Empty;
                        lastWriteTimeDate = anItem.LastModificationTime;

                        // Get the subject
                        subject = anItem.Subject;

                        // Get the associated task
                        taskItem = (TaskItem)anItem.GetAssociatedTask(false);

                        // When the associated task is found, its owner or delegator, due date and
                        // date range replace the request's blank sender and its modification time.
                        if ((taskItem == null) == false)
                        {
                            // The 'Owner' property should be empty if the associated task is not assigned before acceptance.
                            senderName = taskItem.Owner;

                            // Get the delegator if the owner is not found (i.e., assigned task has not been accepted yet)
                            if (string.IsNullOrEmpty(senderName) == true)
                            {
                                senderName = taskItem.Delegator;
                            }

                            // Last write time for item (due date)
                            lastWriteTimeDate = taskItem.DueDate;

                            // Get the subject
                            subject = subject + CreateDateTimeInfo(taskItem.StartDate, taskItem.DueDate);

                            // Remove any leading white space
                            subject = subject.TrimStart();

                            // The local reference to the task is dropped once its fields have been
                            // read.
                            taskItem = null;
                        }
                        break;
                }
            }

            // anItem stays null when there is no parent object or the item class has no case
            // above, and then the date, size and path are left at their defaults.
            if (anItem != null)
            {
                // Both DateTime.MinValue and the value parsed from defaultDateTime count as "no
                // date", so either one leaves the date column blank instead of showing a
                // placeholder date.
                if (lastWriteTimeDate == DateTime.MinValue || lastWriteTimeDate == System.Convert.ToDateTime(defaultDateTime))
                {
                    lastWriteTime = string.Empty;
                }
                else
                {
                    lastWriteTime = Common.ConvertDateTime(lastWriteTimeDate);
                }

                // Size and Parent are read through the dynamic item, so a class without either
                // member throws at run time. The catch keeps whatever was already set, so itemSize
                // may hold a value while pathName stays empty.
                try
                {
                    // Not all items have a size
                    itemSize = anItem.Size;

                    // Only a non-null Parent is cast to MAPIFolder. A parent that is not a folder
                    // throws here and is swallowed by the catch below, leaving pathName empty.
                    if (((anItem.Parent == null) == false))
                    {
                        // Get the folder path of the parent object
                        var parent = (MAPIFolder)anItem.Parent;
                        pathName = parent.FolderPath;
                    }
                }
                catch
                {
                    // Object doesn't have a size or a parent
                }
            }
        }

    }
}
