/*
 * Maps each row of the dbo.EmailMessages table to an object that LINQ to SQL can query, insert and
 * update. Each object holds one message's addresses, content, send and retry state, bounce details
 * and member-facing flags. Every column setter compares the new value with the stored field and,
 * only on a real change, raises PropertyChanging, writes the field, then raises PropertyChanged
 * with the property's name. That order lets a tracking DataContext record the old state before it
 * changes. The Member association and the MemberID column share one foreign key, and the code
 * keeps them consistent: setting the reference overwrites the key, and editing the key is refused
 * once a reference is set.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace Zalnorex.Database
{
    /// <summary>
    /// Each instance stands for one row, and the TableAttribute names the table that queries and
    /// SubmitChanges read from and write to.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.EmailMessages")]
    public class EmailMessage : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty property name is passed on every PropertyChanging
        /// event. Handlers learn that the object is about to change but not which property, and no
        /// new args object is allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Each column's Storage names one of these fields, so LINQ to SQL fills them directly when
        /// it loads rows, without running the setters or raising change events.
        /// </summary>
        private long _ID;
        private string _MemberID;
        private string _Description;
        private System.DateTime _DateCreated;
        /// <summary>
        /// DateSent, DelayRetryUntilTimestamp and BouncedTimestamp are nullable because their
        /// columns allow NULL; a null here is written as NULL.
        /// </summary>
        private System.Nullable<System.DateTime> _DateSent;
        private string _To;
        private string _CCTo;
        private string _BCCTo;
        private string _From;
        private string _ReplyTo;
        private string _Subject;
        private string _Body;
        private bool _SendAsHtml;
        private bool _HasBeenSent;
        private int _Retries;
        private bool _SendFailed;
        private string _FailedReason;
        private System.Nullable<System.DateTime> _DelayRetryUntilTimestamp;
        private bool _ShowInMembersAnnouncements;
        private bool _HasBeenReadByMember;
        private bool _HasBeenDeletedByMember;
        private bool _HasBounced;
        private System.Nullable<System.DateTime> _BouncedTimestamp;
        private string _BouncedMessage;
        private string _SmtpData;

        /// <summary>
        /// Holds the Member row matched by MemberID. Its HasLoadedOrAssignedValue flag decides
        /// whether MemberID may still be changed directly.
        /// </summary>
        private EntityRef<Member> _Member;

        public EmailMessage()
        {
            // Starts the reference empty, with nothing loaded or assigned, so a new message can
            // have MemberID set directly before Member is ever touched.
            this._Member = default(EntityRef<Member>);
        }
        
        /// <summary>
        /// The database assigns the identity value on insert, and AutoSync.OnInsert copies it back
        /// into ID after SubmitChanges. Until then a new object shows 0, and a value set here is
        /// not the one inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Events fire only on a real change, so assigning the current value again raises
                // nothing.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// MemberID is both a column and the ThisKey of the Member association below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                // String != compares content, so assigning an equal string held in a different
                // instance is not a change.
                if ((this._MemberID != value))
                {
                    // Once Member has been loaded or assigned, changing only the key would leave
                    // the key and the referenced row disagreeing, so the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException. In that state, set Member
                    // instead.
                    if (this._Member.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// DateCreated is a non-nullable DateTime, so a new object holds DateTime.MinValue until
        /// set. SQL Server's DateTime type starts at 1753, so this must be set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateCreated", DbType = "DateTime NOT NULL")]
        public System.DateTime DateCreated
        {
            get
            {
                return this._DateCreated;
            }
            set
            {
                if ((this._DateCreated != value))
                {
                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateSent", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateSent
        {
            get
            {
                return this._DateSent;
            }
            set
            {
                if ((this._DateSent != value))
                {
                    this.SendPropertyChanging();
                    this._DateSent = value;
                    this.SendPropertyChanged("DateSent");
                }
            }
        }
        
        /// <summary>
        /// To and From are SQL reserved words, so Name supplies bracketed column names for the SQL
        /// that LINQ to SQL builds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[To]", Storage="_To", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string To
        {
            get
            {
                return this._To;
            }
            set
            {
                if ((this._To != value))
                {
                    this.SendPropertyChanging();
                    this._To = value;
                    this.SendPropertyChanged("To");
                }
            }
        }
        
        /// <summary>
        /// Unlike To, CCTo maps a nullable column with no CanBeNull=false, so null is a valid value
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCTo", DbType="NVarChar(200)")]
        public string CCTo
        {
            get
            {
                return this._CCTo;
            }
            set
            {
                if ((this._CCTo != value))
                {
                    this.SendPropertyChanging();
                    this._CCTo = value;
                    this.SendPropertyChanged("CCTo");
                }
            }
        }
        
        /// <summary>
        /// SQL Server cannot compare NText values with =, so UpdateCheck.Never leaves BCCTo out of
        /// the optimistic-concurrency WHERE clause used by updates and deletes. Columns without
        /// this setting keep the default check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCCTo", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string BCCTo
        {
            get
            {
                return this._BCCTo;
            }
            set
            {
                if ((this._BCCTo != value))
                {
                    this.SendPropertyChanging();
                    this._BCCTo = value;
                    this.SendPropertyChanged("BCCTo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[From]", Storage="_From", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string From
        {
            get
            {
                return this._From;
            }
            set
            {
                if ((this._From != value))
                {
                    this.SendPropertyChanging();
                    this._From = value;
                    this.SendPropertyChanged("From");
                }
            }
        }

        /// <summary>
        /// ReplyTo is required like To and From: CanBeNull=false matches the NOT NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReplyTo", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string ReplyTo
        {
            get
            {
                return this._ReplyTo;
            }
            set
            {
                if ((this._ReplyTo != value))
                {
                    this.SendPropertyChanging();
                    this._ReplyTo = value;
                    this.SendPropertyChanged("ReplyTo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subject", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string Subject
        {
            get
            {
                return this._Subject;
            }
            set
            {
                if ((this._Subject != value))
                {
                    this.SendPropertyChanging();
                    this._Subject = value;
                    this.SendPropertyChanged("Subject");
                }
            }
        }
        
        /// <summary>
        /// Body must hold a value on insert but, like the other NText columns, is excluded from
        /// concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Body", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string Body
        {
            get
            {
                return this._Body;
            }
            set
            {
                if ((this._Body != value))
                {
                    this.SendPropertyChanging();
                    this._Body = value;
                    this.SendPropertyChanged("Body");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendAsHtml", DbType="Bit NOT NULL")]
        public bool SendAsHtml
        {
            get
            {
                return this._SendAsHtml;
            }
            set
            {
                if ((this._SendAsHtml != value))
                {
                    this.SendPropertyChanging();
                    this._SendAsHtml = value;
                    this.SendPropertyChanged("SendAsHtml");
                }
            }
        }
        
        /// <summary>
        /// Bit NOT NULL columns map to plain bool, so a new object stores false for each of them
        /// until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasBeenSent", DbType="Bit NOT NULL")]
        public bool HasBeenSent
        {
            get
            {
                return this._HasBeenSent;
            }
            set
            {
                if ((this._HasBeenSent != value))
                {
                    this.SendPropertyChanging();
                    this._HasBeenSent = value;
                    this.SendPropertyChanged("HasBeenSent");
                }
            }
        }
        
        /// <summary>
        /// Int NOT NULL, so a new object starts at 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Retries", DbType="Int NOT NULL")]
        public int Retries
        {
            get
            {
                return this._Retries;
            }
            set
            {
                if ((this._Retries != value))
                {
                    this.SendPropertyChanging();
                    this._Retries = value;
                    this.SendPropertyChanged("Retries");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendFailed", DbType="Bit NOT NULL")]
        public bool SendFailed
        {
            get
            {
                return this._SendFailed;
            }
            set
            {
                if ((this._SendFailed != value))
                {
                    this.SendPropertyChanging();
                    this._SendFailed = value;
                    this.SendPropertyChanged("SendFailed");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedReason", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string FailedReason
        {
            get
            {
                return this._FailedReason;
            }
            set
            {
                if ((this._FailedReason != value))
                {
                    this.SendPropertyChanging();
                    this._FailedReason = value;
                    this.SendPropertyChanged("FailedReason");
                }
            }
        }
        
        /// <summary>
        /// A null here is written as NULL in the nullable DateTime column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DelayRetryUntilTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> DelayRetryUntilTimestamp
        {
            get
            {
                return this._DelayRetryUntilTimestamp;
            }
            set
            {
                if ((this._DelayRetryUntilTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._DelayRetryUntilTimestamp = value;
                    this.SendPropertyChanged("DelayRetryUntilTimestamp");
                }
            }
        }
        
        /// <summary>
        /// These flags and the bounce fields below keep the default update check. If another
        /// context changed one of them since this row was loaded, SubmitChanges raises a
        /// ChangeConflictException instead of overwriting it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowInMembersAnnouncements", DbType="Bit NOT NULL")]
        public bool ShowInMembersAnnouncements
        {
            get
            {
                return this._ShowInMembersAnnouncements;
            }
            set
            {
                if ((this._ShowInMembersAnnouncements != value))
                {
                    this.SendPropertyChanging();
                    this._ShowInMembersAnnouncements = value;
                    this.SendPropertyChanged("ShowInMembersAnnouncements");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasBeenReadByMember", DbType="Bit NOT NULL")]
        public bool HasBeenReadByMember
        {
            get
            {
                return this._HasBeenReadByMember;
            }
            set
            {
                if ((this._HasBeenReadByMember != value))
                {
                    this.SendPropertyChanging();
                    this._HasBeenReadByMember = value;
                    this.SendPropertyChanged("HasBeenReadByMember");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasBeenDeletedByMember", DbType="Bit NOT NULL")]
        public bool HasBeenDeletedByMember
        {
            get
            {
                return this._HasBeenDeletedByMember;
            }
            set
            {
                if ((this._HasBeenDeletedByMember != value))
                {
                    this.SendPropertyChanging();
                    this._HasBeenDeletedByMember = value;
                    this.SendPropertyChanged("HasBeenDeletedByMember");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasBounced", DbType="Bit NOT NULL")]
        public bool HasBounced
        {
            get
            {
                return this._HasBounced;
            }
            set
            {
                if ((this._HasBounced != value))
                {
                    this.SendPropertyChanging();
                    this._HasBounced = value;
                    this.SendPropertyChanged("HasBounced");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BouncedTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> BouncedTimestamp
        {
            get
            {
                return this._BouncedTimestamp;
            }
            set
            {
                if ((this._BouncedTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._BouncedTimestamp = value;
                    this.SendPropertyChanged("BouncedTimestamp");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BouncedMessage", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string BouncedMessage
        {
            get
            {
                return this._BouncedMessage;
            }
            set
            {
                if ((this._BouncedMessage != value))
                {
                    this.SendPropertyChanging();
                    this._BouncedMessage = value;
                    this.SendPropertyChanged("BouncedMessage");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmtpData", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string SmtpData
        {
            get
            {
                return this._SmtpData;
            }
            set
            {
                if ((this._SmtpData != value))
                {
                    this.SendPropertyChanging();
                    this._SmtpData = value;
                    this.SendPropertyChanged("SmtpData");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey marks this side as holding the key, and both ThisKey and OtherKey name
        /// MemberID. DeleteOnNull makes setting Member to null schedule this message for deletion
        /// on SubmitChanges. DeleteRule records a cascading delete on the database foreign key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_EmailMessage", Storage="_Member", ThisKey="MemberID", OtherKey="MemberID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]

        internal Member Member
        {
            get
            {
                return this._Member.Entity;
            }
            set
            {
                Member previousValue = this._Member.Entity;
                // The block also runs when the value is unchanged but nothing has been loaded or
                // assigned yet. Example: on a new message, assigning null still marks the
                // reference as assigned and sets MemberID to null.
                if (((previousValue != value) 
                            || (this._Member.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The reference is cleared before the old member's EmailMessages collection
                    // drops this message, so this message no longer points at that member while
                    // the collection is updated.
                    if ((previousValue != null))
                    {
                        this._Member.Entity = null;
                        previousValue.EmailMessages.Remove(this);
                    }
                    this._Member.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new member's collection keeps both sides of the
                        // association in step. The key is written straight into the field because
                        // the MemberID setter would throw now that the reference has an assigned
                        // value.
                        value.EmailMessages.Add(this);
                        this._MemberID = value.MemberID;
                    }
                    else
                    {
                        // Neither branch raises a MemberID change event; only the Member event
                        // below fires.
                        this._MemberID = default(string);
                    }
                    this.SendPropertyChanged("Member");
                }
            }
        }
        
        /// <summary>
        /// A tracking DataContext subscribes to PropertyChanging to copy original values before the
        /// first edit; UI binding can also use both events.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can intercept every change notification; with no subscribers
        /// nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this builds new args on each call because the property name
        /// differs.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
