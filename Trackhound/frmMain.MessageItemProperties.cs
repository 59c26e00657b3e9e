/*
 * Pulls display metadata (sender or owner, subject, a timestamp, size, folder path, save-as
 * format) out of an Outlook item passed in untyped. It switches on the item's class and reads the
 * fields that suit that class, sometimes reaching into the associated appointment or task for
 * dates. All outputs are set to defaults first, so an unrecognised class or a null item still
 * returns a full result. Formatting of names, date ranges and timestamps is handed to
 * CreateSenderName, CreateDateTimeInfo and Common.ConvertDateTime.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CydeTro;
using Microsoft.Win32;

namespace Trackhound
{
	public partial class frmMain : Form
	{
        /// <summary>
        /// Every out parameter is given a default before the null check, so callers can read all of
        /// them whatever the input; only contacts change the save-as defaults.
        /// </summary>
        private void GetMessageItemProperties(dynamic messageItem, out string pathName, out string senderName, out string subject, out
            string lastWriteTime, out int itemSize, out OlObjectClass classType, out OlSaveAsType preferredSaveAsType, out string preferredSaveAsFileExtenstion)
		{
			string currentUserName = string.Empty;
			string senderEmailAddress = string.Empty;
			DateTime dtWriteTime = DateTime.MinValue;
			dynamic typedItem = null;
            TaskItem taskItem = null;
            AppointmentItem apptItem = null;

            classType = OlObjectClass.olMail;
            itemSize = 0;
            senderName = string.Empty;
			subject = string.Empty;
			pathName = string.Empty;
			lastWriteTime = string.Empty;
			preferredSaveAsFileExtenstion = "msg";
			preferredSaveAsType = OlSaveAsType.olMSGUnicode;

			currentUserName = GetCurrentUserName();

			if (messageItem != null)
			{
				// classType is set from the item even when no case matches, so an unhandled class
				// comes back with its own class value but otherwise default outputs.
				classType = messageItem.Class;

				switch (classType)
				{
					case OlObjectClass.olMail:
						typedItem = (MailItem)messageItem;
						senderName = typedItem.SenderName;
						senderEmailAddress = typedItem.SenderEmailAddress;

						if (!string.IsNullOrEmpty(senderName))
						{
							// When the current user sent the mail, the sender is replaced by the
							// recipients, compared case-insensitively. For example To "Bob" and CC
							// "Carol" give "Bob; Carol".
							if (senderName.ToLower() == currentUserName.ToLower())
							{
								senderName = typedItem.To;

								if (!string.IsNullOrEmpty(typedItem.CC))
								{
									senderName = senderName + "; " + typedItem.CC;
								}

								// The address is cleared because it belonged to the user, not to
								// the recipients now shown.
								senderEmailAddress = string.Empty;
							}
						}

						senderName = CreateSenderName(senderName, senderEmailAddress);
						dtWriteTime = typedItem.ReceivedTime;
						subject = typedItem.Subject;

						break;
					case OlObjectClass.olAppointment:
						typedItem = (AppointmentItem)messageItem;
						senderName = typedItem.Organizer;

						dtWriteTime = typedItem.End;
						// The trim covers the case where Subject is empty and only the date text
						// from CreateDateTimeInfo remains.
						subject = typedItem.Subject + CreateDateTimeInfo(typedItem.Start, typedItem.End);

                        subject = subject.TrimStart();

                        break;
					case OlObjectClass.olContact:
                        typedItem = (ContactItem)messageItem;
						dtWriteTime = typedItem.Birthday;

						// Name is built first-then-last, e.g. FirstName "Ann", LastName "Lee"
						// gives "Ann Lee". A lone part is used as is, and the first e-mail address
						// is used if both are empty.
						senderName = typedItem.FirstName;

						if (!string.IsNullOrEmpty(typedItem.LastName))
						{
                            if (!string.IsNullOrEmpty(senderName))
                            {
                                senderName = senderName + " " + typedItem.LastName;
                            }
                            else
                            {
                                senderName = typedItem.LastName;
                            }
						}

						if (string.IsNullOrEmpty(senderName))
						{
							senderName = typedItem.Email1Address;
						}

                        // Subject is built last-then-first for sorting, so the same contact gives
                        // "Lee, Ann".
                        subject = typedItem.LastName;

                        if (!string.IsNullOrEmpty(typedItem.FirstName))
						{
							if (!string.IsNullOrEmpty(subject))
							{
								subject = subject + ", ";
							}
							subject = subject + typedItem.FirstName;
						}

						// Contacts are the only class saved as vCard rather than Unicode MSG.
						preferredSaveAsFileExtenstion = "vcf";
						preferredSaveAsType = OlSaveAsType.olVCard;
						break;
                    case OlObjectClass.olDistributionList:
                        typedItem = (DistListItem)messageItem;
                        senderName = typedItem.DLName;
                        dtWriteTime = typedItem.TaskDueDate;
                        subject = typedItem.Subject + CreateDateTimeInfo(typedItem.TaskStartDate, typedItem.TaskDueDate);

                        break;
                    case OlObjectClass.olMeetingCancellation:
					case OlObjectClass.olMeetingRequest:
					case OlObjectClass.olMeetingResponseNegative:
					case OlObjectClass.olMeetingResponsePositive:
					case OlObjectClass.olMeetingResponseTentative:
					case OlObjectClass.olMeetingForwardNotification:
						typedItem = (MeetingItem)messageItem;
						senderName = CreateSenderName(typedItem.SenderName, typedItem.SenderEmailAddress);
						subject = typedItem.Subject;
						dtWriteTime = typedItem.DeferredDeliveryTime;

						// A deferred time equal to DateTime.MinValue or to defaultDateTime counts
						// as unset, so the received time is used.
						if (dtWriteTime == DateTime.MinValue || dtWriteTime == Convert.ToDateTime(defaultDateTime))
						{
							dtWriteTime = typedItem.ReceivedTime;
						}

						// Passing false asks for the existing appointment without adding it to the
						// calendar. With none found, the subject keeps no date range.
						apptItem = (AppointmentItem)typedItem.GetAssociatedAppointment(false);

						if (apptItem == null)
						{
							break;
						}

						subject = subject + CreateDateTimeInfo(apptItem.Start, apptItem.End);
                        subject = subject.TrimStart();

						apptItem = null;
						break;
					case OlObjectClass.olMobile:
						typedItem = (MobileItem)messageItem;
						senderName = typedItem.SenderName;
						senderEmailAddress = typedItem.SenderEmailAddress;

						if (!string.IsNullOrEmpty(senderName))
						{
							// Like the mail case, a self-sent item shows its recipients, but CC is
							// not appended here.
							if (senderName.ToLower() == currentUserName.ToLower())
							{
								senderName = typedItem.To;
								senderEmailAddress = string.Empty;
							}
						}

						senderName = CreateSenderName(senderName, senderEmailAddress);
						subject = typedItem.Subject;
						dtWriteTime = typedItem.DeferredDeliveryTime;

						if (dtWriteTime == DateTime.MinValue || dtWriteTime == Convert.ToDateTime(defaultDateTime))
						{
							dtWriteTime = typedItem.ReceivedTime;
						}

						break;
					case OlObjectClass.olNote:
						typedItem = (NoteItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olDocument:
						typedItem = (DocumentItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olJournal:
						typedItem = (JournalItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olPost:
						typedItem = (PostItem)messageItem;
						senderName = CreateSenderName(typedItem.SenderName, typedItem.SenderEmailAddress);
						dtWriteTime = typedItem.ReceivedTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olRemote:
						typedItem = (RemoteItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olReport:
						typedItem = (ReportItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olStorageItem:
						typedItem = (StorageItem)messageItem;
						senderName = typedItem.Creator;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;
						break;
					case OlObjectClass.olTask:
						typedItem = (TaskItem)messageItem;
						senderName = typedItem.Owner;

						// Owner wins; Delegator is the fallback when Owner is empty.
						if (string.IsNullOrEmpty(senderName))
						{
							senderName = typedItem.Delegator;
						}

						dtWriteTime = typedItem.DueDate;
						subject = typedItem.Subject + CreateDateTimeInfo(typedItem.StartDate, typedItem.DueDate);
						break;
					case OlObjectClass.olTaskRequest:
					case OlObjectClass.olTaskRequestAccept:
					case OlObjectClass.olTaskRequestDecline:
					case OlObjectClass.olTaskRequestUpdate:
						typedItem = (TaskRequestItem)messageItem;
						senderName = string.Empty;
						dtWriteTime = typedItem.LastModificationTime;
						subject = typedItem.Subject;

						// When an associated task exists, its owner, due date and date range
						// replace the request's own values. Otherwise the request keeps an empty
						// sender and its last modification time.
						taskItem = (TaskItem)typedItem.GetAssociatedTask(false);

						if (taskItem == null)
						{
							break;
						}

						senderName = taskItem.Owner;

						if (string.IsNullOrEmpty(senderName))
						{
							senderName = taskItem.Delegator;
						}

						dtWriteTime = taskItem.DueDate;
						subject = subject + CreateDateTimeInfo(taskItem.StartDate, taskItem.DueDate);
						subject = subject.TrimStart();
						taskItem = null;
						break;
				}
			}

			// typedItem is still null when the input was null or its class matched no case,
			// leaving lastWriteTime, itemSize and pathName at their defaults.
			if (typedItem != null)
			{
				// The same two unset-date checks apply to every class, so an unset timestamp
				// becomes an empty string instead of a formatted date.
				if (dtWriteTime == DateTime.MinValue || dtWriteTime == Convert.ToDateTime(defaultDateTime))
				{
					lastWriteTime = string.Empty;
				}
				else
				{
					lastWriteTime = Common.ConvertDateTime(dtWriteTime);
				}

				// Any exception is swallowed. If Size throws, itemSize stays 0 and pathName stays
				// empty. If only reading Parent or FolderPath throws, the size already read is
				// kept.
				try
				{
					itemSize = typedItem.Size;

					if (typedItem.Parent != null)
					{
						MAPIFolder oFolder = typedItem.Parent;
						pathName = oFolder.FolderPath;
					}
				}
				catch
				{
				}
			}
		}
	}
}
