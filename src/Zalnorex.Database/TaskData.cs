/*
 * Serializable containers for one task's history. TaskData holds a list of log entries and a list
 * of messages, and its constructor creates both lists empty so callers can add to them at once.
 * TaskLogItem and TaskMessage set Timestamp from the local clock when built through their argument
 * constructors. Their parameterless constructors leave Timestamp at DateTime.MinValue and every
 * string null, and XmlSerializer needs such a public parameterless constructor before it fills the
 * public properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zalnorex.Database {
    /// <summary>
    /// DataContracts for Website Development
    /// </summary>
    [Serializable]
    public class TaskData {
        private List<TaskLogItem> logs;
        private List<TaskMessage> messages;

        public TaskData() {
            this.logs = new List<TaskLogItem>();
            this.messages = new List<TaskMessage>();
        }

        public List<TaskLogItem> Logs {
            get {
                return logs;
            }
            // Assigning null replaces the list the constructor made, so later reads of Logs return
            // null and callers that add without checking will fail.
            set {
                logs = value;
            }
        }

        public List<TaskMessage> Messages {
            get {
                return messages;
            }
            set {
                // Same rule as Logs: the setter stores whatever list is given, null included.
                messages = value;
            }
        }
    }

    [Serializable]
    public class TaskLogItem {
        private DateTime timestamp;
        private string userName;
        private string action;

        /// <summary>
        /// Used by serializers, which then set each property; Timestamp stays DateTime.MinValue
        /// unless it is set explicitly.
        /// </summary>
        public TaskLogItem() { }

        /// <summary>
        /// The time comes from DateTime.Now at construction, in local time, and is never passed in;
        /// to keep an earlier time, use the parameterless constructor and set Timestamp.
        /// </summary>
        public TaskLogItem(string userName, string action) {
            this.timestamp = DateTime.Now;
            this.userName = userName;
            this.action = action;
        }

        public DateTime Timestamp {
            get {
                return timestamp;
            }
            set {
                timestamp = value;
            }
        }

        public string UserName {
            get {
                return userName;
            }
            set {
                userName = value;
            }
        }

        public string Action {
            get {
                return action;
            }
            set {
                action = value;
            }
        }
    }

    [Serializable]
    public class TaskMessage {
        private DateTime timestamp;
        private string userName;
        private string subject;
        private string message;
        private string attachment;

        public TaskMessage() { }

        /// <summary>
        /// Like TaskLogItem, the timestamp is taken from the local clock here; subject, body and
        /// attachment are stored exactly as passed, and null is accepted for each.
        /// </summary>
        public TaskMessage(string userName, string subject, string message, string attachment) {
            this.timestamp = DateTime.Now;
            this.userName = userName;
            this.subject = subject;
            this.message = message;
            this.attachment = attachment;
        }

        public DateTime Timestamp {
            get {
                return timestamp;
            }
            set {
                timestamp = value;
            }
        }

        public string UserName {
            get {
                return userName;
            }
            set {
                userName = value;
            }
        }

        public string Subject {
            get {
                return subject;
            }
            set {
                subject = value;
            }
        }

        public string Message {
            get {
                return message;
            }
            set {
                message = value;
            }
        }

        public string Attachment {
            get {
                return attachment;
            }
            set {
                attachment = value;
            }
        }
    }
}
