/*
 * Maps one row of dbo.Tasks to an object that LINQ to SQL can load, track and save. Every mapped
 * property follows the same sequence: compare, raise PropertyChanging, assign, raise
 * PropertyChanged. This lets change tracking and bindings see each edit. On top of the raw
 * columns, the class adds unmapped wrappers: TaskData converts the XmlData text to a TaskData
 * object and back through XML extension methods, while Priority, Status and TaskType cast the
 * integer ID columns to enums. The wrappers write through the mapped properties, so their changes
 * raise the same events and are saved like direct column edits.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    /// <summary>
    /// The runtime serializer copies the private fields declared below, not the properties, so no
    /// setter logic or event runs when an instance is deserialized this way.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Tasks")]
    public class Task : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared arguments object with an empty property name is reused by every
        /// PropertyChanging event, so listeners cannot learn from it which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// These are the Storage fields named in the column attributes. LINQ to SQL fills them
        /// directly when loading a row, bypassing the setters and their events.
        /// </summary>
        private long _ID;
        private long? _ParentTaskID;
        private string _LookupType;
        private string _LookupValue;
        private string _Title;
        private string _Location;
        private string _Attendees;
        private string _CreatedBy;
        private string _AssignedTo;
        private System.DateTime _CreatedDate;
        private System.DateTime? _AssignedDate;
        private System.DateTime? _StartDate;
        private System.DateTime? _EndDate;
        private System.DateTime? _CompletedDate;
        private System.DateTime? _ReminderDate;
        private int _TaskStatusID;
        private int _TaskPriorityID;
        private int _TaskTypeID;
        private double _PercentComplete;
        private string _Comments;
        private string _AdminComments;
        private string _Tags;
        private bool _ReviewBeforeClose;
        private string _ReviewedBy;
        private System.DateTime? _ReviewedDate;
        private string _XmlDataType;
        private double? _XmlDataVersion;
        private string _XmlData;

        /// <summary>
        /// The database generates this identity value. AutoSync.OnInsert copies it back into _ID
        /// after the insert is submitted, so a new task holds 0 here until then unless code sets
        /// it.
        /// </summary>
        [ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long ID
        {
            get { return this._ID; }
            set
            {
                // An equal value returns early with no events. The same guard in every setter
                // keeps unchanged assignments from marking the row as modified.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Only the key of the parent row is stored, with no object reference. Null is allowed, and
        /// nothing here checks that the key names an existing task or differs from this task's own
        /// ID.
        /// </summary>
        [ColumnAttribute(Storage = "_ParentTaskID", DbType = "BigInt")]
        public long? ParentTaskID
        {
            get { return this._ParentTaskID; }
            set
            {
                if ((this._ParentTaskID != value))
                {
                    this.SendPropertyChanging();
                    this._ParentTaskID = value;
                    this.SendPropertyChanged("ParentTaskID");
                }
            }
        }

        /// <summary>
        /// LookupType and LookupValue are both required text of up to 100 characters. The class
        /// attaches no meaning to them and passes them through unchanged.
        /// </summary>
        [ColumnAttribute(Storage = "_LookupType", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string LookupType
        {
            get { return this._LookupType; }
            set
            {
                if ((this._LookupType != value))
                {
                    this.SendPropertyChanging();
                    this._LookupType = value;
                    this.SendPropertyChanged("LookupType");
                }
            }
        }

        [ColumnAttribute(Storage = "_LookupValue", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string LookupValue
        {
            get { return this._LookupValue; }
            set
            {
                if ((this._LookupValue != value))
                {
                    this.SendPropertyChanging();
                    this._LookupValue = value;
                    this.SendPropertyChanged("LookupValue");
                }
            }
        }

        [ColumnAttribute(Storage = "_Title", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string Title
        {
            get { return this._Title; }
            set
            {
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        [ColumnAttribute(Storage = "_Location", DbType = "NVarChar(200)")]
        public string Location
        {
            get { return this._Location; }
            set
            {
                if ((this._Location != value))
                {
                    this.SendPropertyChanging();
                    this._Location = value;
                    this.SendPropertyChanged("Location");
                }
            }
        }

        [ColumnAttribute(Storage = "_Attendees", DbType = "NVarChar(500)")]
        public string Attendees
        {
            get { return this._Attendees; }
            set
            {
                if ((this._Attendees != value))
                {
                    this.SendPropertyChanging();
                    this._Attendees = value;
                    this.SendPropertyChanged("Attendees");
                }
            }
        }

        /// <summary>
        /// CreatedBy, AssignedTo and ReviewedBy are text columns, not numeric keys. Only CreatedBy
        /// is declared non-nullable, and its setter still accepts null.
        /// </summary>
        [ColumnAttribute(Storage = "_CreatedBy", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string CreatedBy
        {
            get { return this._CreatedBy; }
            set
            {
                if ((this._CreatedBy != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedBy = value;
                    this.SendPropertyChanged("CreatedBy");
                }
            }
        }

        [ColumnAttribute(Storage = "_AssignedTo", DbType = "NVarChar(100)")]
        public string AssignedTo
        {
            get { return this._AssignedTo; }
            set
            {
                if ((this._AssignedTo != value))
                {
                    this.SendPropertyChanging();
                    this._AssignedTo = value;
                    this.SendPropertyChanged("AssignedTo");
                }
            }
        }

        /// <summary>
        /// CreatedDate is the only required date. Every other DateTime column in this class is
        /// nullable, and no setter checks the order between them, such as EndDate against
        /// StartDate.
        /// </summary>
        [ColumnAttribute(Storage = "_CreatedDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CreatedDate
        {
            get { return this._CreatedDate; }
            set
            {
                if ((this._CreatedDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedDate = value;
                    this.SendPropertyChanged("CreatedDate");
                }
            }
        }

        [ColumnAttribute(Storage = "_AssignedDate", DbType = "DateTime")]
        public System.DateTime? AssignedDate
        {
            get { return this._AssignedDate; }
            set
            {
                if ((this._AssignedDate != value))
                {
                    this.SendPropertyChanging();
                    this._AssignedDate = value;
                    this.SendPropertyChanged("AssignedDate");
                }
            }
        }

        [ColumnAttribute(Storage = "_StartDate", DbType = "DateTime")]
        public System.DateTime? StartDate
        {
            get { return this._StartDate; }
            set
            {
                if ((this._StartDate != value))
                {
                    this.SendPropertyChanging();
                    this._StartDate = value;
                    this.SendPropertyChanged("StartDate");
                }
            }
        }

        [ColumnAttribute(Storage = "_EndDate", DbType = "DateTime")]
        public System.DateTime? EndDate
        {
            get { return this._EndDate; }
            set
            {
                if ((this._EndDate != value))
                {
                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                }
            }
        }

        [ColumnAttribute(Storage = "_CompletedDate", DbType = "DateTime")]
        public System.DateTime? CompletedDate
        {
            get { return this._CompletedDate; }
            set
            {
                if ((this._CompletedDate != value))
                {
                    this.SendPropertyChanging();
                    this._CompletedDate = value;
                    this.SendPropertyChanged("CompletedDate");
                }
            }
        }

        [ColumnAttribute(Storage = "_ReminderDate", DbType = "DateTime")]
        public System.DateTime? ReminderDate
        {
            get { return this._ReminderDate; }
            set
            {
                if ((this._ReminderDate != value))
                {
                    this.SendPropertyChanging();
                    this._ReminderDate = value;
                    this.SendPropertyChanged("ReminderDate");
                }
            }
        }

        /// <summary>
        /// TaskStatusID, TaskPriorityID and TaskTypeID are stored as plain ints. The Priority,
        /// Status and TaskType properties at the end of the class read and write them as enums.
        /// </summary>
        [ColumnAttribute(Storage = "_TaskStatusID", DbType = "Int NOT NULL")]
        public int TaskStatusID
        {
            get { return this._TaskStatusID; }
            set
            {
                if ((this._TaskStatusID != value))
                {
                    this.SendPropertyChanging();
                    this._TaskStatusID = value;
                    this.SendPropertyChanged("TaskStatusID");
                }
            }
        }

        [ColumnAttribute(Storage = "_TaskPriorityID", DbType = "Int NOT NULL")]
        public int TaskPriorityID
        {
            get { return this._TaskPriorityID; }
            set
            {
                if ((this._TaskPriorityID != value))
                {
                    this.SendPropertyChanging();
                    this._TaskPriorityID = value;
                    this.SendPropertyChanged("TaskPriorityID");
                }
            }
        }

        [ColumnAttribute(Storage = "_TaskTypeID", DbType = "Int NOT NULL")]
        public int TaskTypeID
        {
            get { return this._TaskTypeID; }
            set
            {
                if ((this._TaskTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._TaskTypeID = value;
                    this.SendPropertyChanged("TaskTypeID");
                }
            }
        }

        /// <summary>
        /// Float in SQL Server maps to double. The setter enforces no range, and since NaN != NaN
        /// is true, assigning NaN raises both events every time even when the field already holds
        /// NaN.
        /// </summary>
        [ColumnAttribute(Storage = "_PercentComplete", DbType = "Float NOT NULL")]
        public double PercentComplete
        {
            get { return this._PercentComplete; }
            set
            {
                // For doubles, 0.0 and -0.0 compare equal, so switching between them raises no
                // events and leaves the stored sign unchanged.
                if ((this._PercentComplete != value))
                {
                    this.SendPropertyChanging();
                    this._PercentComplete = value;
                    this.SendPropertyChanged("PercentComplete");
                }
            }
        }

        /// <summary>
        /// NText values cannot be compared in a SQL WHERE clause. UpdateCheck.Never leaves this
        /// column, AdminComments and XmlData out of the optimistic-concurrency check, so concurrent
        /// edits to them alone are not detected on update.
        /// </summary>
        [ColumnAttribute(Storage = "_Comments", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Comments
        {
            get { return this._Comments; }
            set
            {
                if ((this._Comments != value))
                {
                    this.SendPropertyChanging();
                    this._Comments = value;
                    this.SendPropertyChanged("Comments");
                }
            }
        }

        [ColumnAttribute(Storage = "_AdminComments", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string AdminComments
        {
            get { return this._AdminComments; }
            set
            {
                if ((this._AdminComments != value))
                {
                    this.SendPropertyChanging();
                    this._AdminComments = value;
                    this.SendPropertyChanged("AdminComments");
                }
            }
        }

        [ColumnAttribute(Storage = "_Tags", DbType = "NVarChar(250)")]
        public string Tags
        {
            get { return this._Tags; }
            set
            {
                if ((this._Tags != value))
                {
                    this.SendPropertyChanging();
                    this._Tags = value;
                    this.SendPropertyChanged("Tags");
                }
            }
        }

        /// <summary>
        /// Nothing in this class links this flag to ReviewedBy or ReviewedDate. Any rule between
        /// them has to be kept by callers.
        /// </summary>
        [ColumnAttribute(Storage = "_ReviewBeforeClose", DbType = "Bit NOT NULL")]
        public bool ReviewBeforeClose
        {
            get { return this._ReviewBeforeClose; }
            set
            {
                if ((this._ReviewBeforeClose != value))
                {
                    this.SendPropertyChanging();
                    this._ReviewBeforeClose = value;
                    this.SendPropertyChanged("ReviewBeforeClose");
                }
            }
        }

        [ColumnAttribute(Storage = "_ReviewedBy", DbType = "NVarChar(100)")]
        public string ReviewedBy
        {
            get { return this._ReviewedBy; }
            set
            {
                if ((this._ReviewedBy != value))
                {
                    this.SendPropertyChanging();
                    this._ReviewedBy = value;
                    this.SendPropertyChanged("ReviewedBy");
                }
            }
        }

        [ColumnAttribute(Storage = "_ReviewedDate", DbType = "DateTime")]
        public System.DateTime? ReviewedDate
        {
            get { return this._ReviewedDate; }
            set
            {
                if ((this._ReviewedDate != value))
                {
                    this.SendPropertyChanging();
                    this._ReviewedDate = value;
                    this.SendPropertyChanged("ReviewedDate");
                }
            }
        }

        /// <summary>
        /// XmlDataType and XmlDataVersion sit beside XmlData, but the TaskData property neither
        /// reads nor writes them. Keeping them in step with the XML text is left to callers.
        /// </summary>
        [ColumnAttribute(Storage = "_XmlDataType", DbType = "NVarChar(50)")]
        public string XmlDataType
        {
            get { return this._XmlDataType; }
            set
            {
                if ((this._XmlDataType != value))
                {
                    this.SendPropertyChanging();
                    this._XmlDataType = value;
                    this.SendPropertyChanged("XmlDataType");
                }
            }
        }

        [ColumnAttribute(Storage = "_XmlDataVersion", DbType = "Float")]
        public double? XmlDataVersion
        {
            get { return this._XmlDataVersion; }
            set
            {
                // Nullable comparison treats two nulls as equal. Null to null raises nothing,
                // while null to 0.0 raises both events.
                if ((this._XmlDataVersion != value))
                {
                    this.SendPropertyChanging();
                    this._XmlDataVersion = value;
                    this.SendPropertyChanged("XmlDataVersion");
                }
            }
        }

        /// <summary>
        /// This holds the XML text behind the TaskData property. Setting TaskData replaces this
        /// whole value, so any other code writing here directly shares the same text.
        /// </summary>
        [ColumnAttribute(Storage = "_XmlData", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string XmlData
        {
            get { return this._XmlData; }
            set
            {
                if ((this._XmlData != value))
                {
                    this.SendPropertyChanging();
                    this._XmlData = value;
                    this.SendPropertyChanged("XmlData");
                }
            }
        }
    
        #region INotifyPropertyChanging Members

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Every setter, including those reached through the typed wrappers below, calls this
        /// before assigning. Nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after assigning, with the property's own name. A change made
        /// through a wrapper such as Status is therefore reported under the column name, e.g.
        /// TaskStatusID, not under the wrapper's name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// This property has no column attribute, so LINQ to SQL neither loads nor saves it
        /// directly. Its only storage is XmlData.
        /// </summary>
        public TaskData TaskData
        {
            get
            {
                // Null or empty XmlData yields a fresh default TaskData instead of a
                // deserialization attempt. Nothing read here is stored back, so edits to a
                // returned object reach the row only when it is assigned again, e.g. var d =
                // task.TaskData; change d; task.TaskData = d.
                if (string.IsNullOrEmpty(XmlData)) return new TaskData();
                return XmlData.ToObjectFromXml<TaskData>();
            }
            set
            {
                // The value is serialized and written through the XmlData property. Change events
                // fire only if the new text differs from the stored text, so assigning an equal
                // object marks nothing as changed.
                XmlData = value.ToXml();
            }
        }

        public TaskPriority Priority
        {
            // An enum cast does not validate. A stored ID that no member names, e.g. 99, comes
            // back as (TaskPriority)99 rather than causing an error.
            get { return (TaskPriority)TaskPriorityID; }
            // Writing through TaskPriorityID keeps the equality guard and both events. Setting the
            // current priority is therefore a no-op, and any other value is tracked and saved as a
            // column change.
            set { TaskPriorityID = (Int32)value; }
        }

        public TaskStatus Status
        {
            // Any integer in TaskStatusID converts, including ones no TaskStatus member names.
            // Callers that switch on Status need a default branch for those values.
            get { return (TaskStatus)TaskStatusID; }
            set { TaskStatusID = (Int32)value; }
        }

        public TaskType TaskType
        {
            // The getter reads TaskTypeID and the setter writes it through its own setter, so this
            // wrapper and the ID column are always in step and share one set of change events.
            get { return (TaskType)TaskTypeID; }
            set { TaskTypeID = (Int32)value; }
        }
    }
}
