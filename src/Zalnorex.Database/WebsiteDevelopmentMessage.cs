/*
 * Represents one message in a website development thread, with timestamp, sender name, subject,
 * body and attachment. The sender and recipient getters substitute defaults when the stored value
 * is Unknown, so what a reader gets back can differ from what was stored.
 */
using System;

namespace Zalnorex.Database
{
	/// <summary>
	/// This class represents a message that the designer sends to the vendor and vice versa.
	/// </summary>
	[Serializable()]
	public class WebsiteDevelopmentMessage
	{
		DateTime timestamp;
		string userName;
		string subject;
		string message;
		string attachment;
		/// <summary>
		/// Nullable so an unset flag can be told apart from false; MessageFrom treats only true as
		/// meaning the vendor sent it.
		/// </summary>
		bool ? isAdminMessage;
		WebsiteDevelopmentParticipant messageFrom;
		WebsiteDevelopmentParticipant messageTo;

        public WebsiteDevelopmentMessage()
		{
		}

		public WebsiteDevelopmentParticipant MessageFrom
		{
			get{
				// Example: a stored Unknown with isAdminMessage true reads as Vendor; with false
				// or unset it stays Unknown.
				if(messageFrom == WebsiteDevelopmentParticipant.Unknown)
				{
					if(isAdminMessage == true)
						return WebsiteDevelopmentParticipant.Vendor;
					else
						return WebsiteDevelopmentParticipant.Unknown;
				}
				else
					return messageFrom;
			}
			set{
				messageFrom = value;
			}
		}

		public WebsiteDevelopmentParticipant MessageTo
		{
			get
			{
				// A stored Unknown always reads as Designer, so this getter never returns Unknown.
				if(messageTo == WebsiteDevelopmentParticipant.Unknown)
					return WebsiteDevelopmentParticipant.Designer;
				else
					return messageTo;
			}
			set
			{
				messageTo = value;
			}
		}

		public WebsiteDevelopmentMessage(string userName, string subject, string message, string attachment, WebsiteDevelopmentParticipant from, WebsiteDevelopmentParticipant to)
		{
			// Stamped with local time from DateTime.Now, not UTC.
			timestamp = System.DateTime.Now;
			this.userName = userName;
			this.subject = subject;
			this.message = message;
			this.attachment = attachment;
			this.messageFrom = from;
			this.messageTo = to;
		}
		/// <summary>
		/// Leaves messageFrom, messageTo and isAdminMessage at their defaults, so the getters above
		/// decide the reported sender and recipient.
		/// </summary>
		public WebsiteDevelopmentMessage(string userName, string subject, string message, string attachment)
		{
			timestamp = System.DateTime.Now;
			this.userName = userName;
			this.subject = subject;
			this.message = message;
			this.attachment = attachment;
		}

		public DateTime Timestamp
		{
			get{return timestamp;}
			set{timestamp = value;}
		}
		public string UserName
		{
			get{return userName;}
			set{userName = value;}
		}
		public string Subject
		{
			get{return subject;}
			set{subject = value;}
		}
		public string Message
		{
			get{return message;}
			set{message = value;}
		}
		public string Attachment
		{
			get{return attachment;}
			set{attachment = value;}
		}
		public bool IsAdminMessage
		{
			get	
			{
				// An unset flag reads as false.
				return isAdminMessage.HasValue && isAdminMessage.Value;
			}
			set	
			{
				isAdminMessage = value;
			}
		}
	}
}
