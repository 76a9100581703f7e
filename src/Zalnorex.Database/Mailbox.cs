/*
 * Maps one row of dbo.Mailboxes for LINQ to SQL, keyed by EmailAddress. The row has two foreign
 * keys, each kept both as a raw column and as an internal object reference: DomainName to
 * Domain.DomainName and OwnedByMemberID to Member.MemberID. Assigning Domain or Member moves the
 * mailbox between the parents' Mailboxes collections and copies the key. Once a parent is loaded
 * or assigned, its raw key column can no longer be set directly. Only the member link deletes the
 * mailbox when cleared or when the member row is deleted.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Mailboxes")]
    public class Mailbox : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args, so PropertyChanging never names the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _EmailAddress;

        private string _DomainName;

        private string _OwnedByMemberID;

        private string _OwnedByMemberName;

        private string _FirstName;

        private string _LastName;

        /// <summary>
        /// Plain nullable number; no association is declared for it here.
        /// </summary>
        private System.Nullable<long> _MultiboxID;

        private bool _IsPaidAccount;

        private System.DateTime _CreatedTimestamp;

        private System.Nullable<System.DateTime> _RegisteredDate;

        private bool _ProcessedManually;

        private int _ProvisioningStatus;

        private System.Nullable<System.DateTime> _DelayProvisioningUntil;

        /// <summary>
        /// Each EntityRef starts empty, with HasLoadedOrAssignedValue false, until the parent is
        /// loaded or assigned.
        /// </summary>
        private EntityRef<Domain> _Domain;

        private EntityRef<Member> _Member;

        public Mailbox()
        {
            this._Domain = default(EntityRef<Domain>);
            this._Member = default(EntityRef<Member>);
        }

        /// <summary>
        /// The email address is the primary key and the mailbox's identity, up to 200 characters.
        /// It cannot change once the object is tracked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }
            set
            {
                if ((this._EmailAddress != value))
                {
                    this.SendPropertyChanging();
                    this._EmailAddress = value;
                    this.SendPropertyChanged("EmailAddress");
                }
            }
        }

        /// <summary>
        /// Required, up to 100 characters, and must match a Domain.DomainName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string DomainName
        {
            get
            {
                return this._DomainName;
            }
            set
            {
                if ((this._DomainName != value))
                {
                    // Once the Domain object is loaded or assigned, changing the name directly
                    // throws ForeignKeyReferenceAlreadyHasValueException. Reassign Domain instead.
                    if (this._Domain.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._DomainName = value;
                    this.SendPropertyChanged("DomainName");
                }
            }
        }

        /// <summary>
        /// Required key of the owning member, up to 200 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnedByMemberID", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string OwnedByMemberID
        {
            get
            {
                return this._OwnedByMemberID;
            }
            set
            {
                if ((this._OwnedByMemberID != value))
                {
                    // Throws once the Member object is loaded or assigned, so the ID and the
                    // object stay in step.
                    if (this._Member.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OwnedByMemberID = value;
                    this.SendPropertyChanged("OwnedByMemberID");
                }
            }
        }

        /// <summary>
        /// A separate required column that this class never fills from Member. The example builds
        /// it from the member's first and last names, so it stays as given even if the member's
        /// names change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnedByMemberName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string OwnedByMemberName
        {
            get
            {
                return this._OwnedByMemberName;
            }
            set
            {
                if ((this._OwnedByMemberName != value))
                {
                    this.SendPropertyChanging();
                    this._OwnedByMemberName = value;
                    this.SendPropertyChanged("OwnedByMemberName");
                }
            }
        }

        /// <summary>
        /// FirstName and LastName are optional columns of up to 50 characters each.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(50)")]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50)")]
        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                if ((this._LastName != value))
                {
                    this.SendPropertyChanging();
                    this._LastName = value;
                    this.SendPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// The nullable long maps to BigInt; null stores NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiboxID", DbType="BigInt")]
        public System.Nullable<long> MultiboxID
        {
            get
            {
                return this._MultiboxID;
            }
            set
            {
                if ((this._MultiboxID != value))
                {
                    this.SendPropertyChanging();
                    this._MultiboxID = value;
                    this.SendPropertyChanged("MultiboxID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPaidAccount", DbType="Bit NOT NULL")]
        public bool IsPaidAccount
        {
            get
            {
                return this._IsPaidAccount;
            }
            set
            {
                if ((this._IsPaidAccount != value))
                {
                    this.SendPropertyChanging();
                    this._IsPaidAccount = value;
                    this.SendPropertyChanged("IsPaidAccount");
                }
            }
        }

        /// <summary>
        /// Must be set before insert, since an unset DateTime (year 1) is below SQL Server's
        /// DateTime range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTimestamp", DbType="DateTime NOT NULL")]
        public System.DateTime CreatedTimestamp
        {
            get
            {
                return this._CreatedTimestamp;
            }
            set
            {
                if ((this._CreatedTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedTimestamp = value;
                    this.SendPropertyChanged("CreatedTimestamp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> RegisteredDate
        {
            get
            {
                return this._RegisteredDate;
            }
            set
            {
                // The lifted comparison treats null and null as equal, so no event fires.
                if ((this._RegisteredDate != value))
                {
                    this.SendPropertyChanging();
                    this._RegisteredDate = value;
                    this.SendPropertyChanged("RegisteredDate");
                }
            }
        }

        /// <summary>
        /// NOT NULL bit; new mailboxes save false unless this is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedManually", DbType="Bit NOT NULL")]
        public bool ProcessedManually
        {
            get
            {
                return this._ProcessedManually;
            }
            set
            {
                if ((this._ProcessedManually != value))
                {
                    this.SendPropertyChanging();
                    this._ProcessedManually = value;
                    this.SendPropertyChanged("ProcessedManually");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int and defaults to 0 when never set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningStatus", DbType="Int NOT NULL")]
        public int ProvisioningStatus
        {
            get
            {
                return this._ProvisioningStatus;
            }
            set
            {
                if ((this._ProvisioningStatus != value))
                {
                    this.SendPropertyChanging();
                    this._ProvisioningStatus = value;
                    this.SendPropertyChanged("ProvisioningStatus");
                }
            }
        }

        /// <summary>
        /// Nullable; null stores NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DelayProvisioningUntil", DbType="DateTime")]
        public System.Nullable<System.DateTime> DelayProvisioningUntil
        {
            get
            {
                return this._DelayProvisioningUntil;
            }
            set
            {
                if ((this._DelayProvisioningUntil != value))
                {
                    this.SendPropertyChanging();
                    this._DelayProvisioningUntil = value;
                    this.SendPropertyChanged("DelayProvisioningUntil");
                }
            }
        }

        /// <summary>
        /// No DeleteOnNull here. Setting Domain to null only clears DomainName, which the NOT NULL
        /// column cannot store, so a mailbox needs a domain to be saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Domain_Mailbox", Storage="_Domain", ThisKey="DomainName", OtherKey="DomainName", IsForeignKey=true)]
        internal Domain Domain
        {
            get
            {
                return this._Domain.Entity;
            }
            set
            {
                Domain previousValue = this._Domain.Entity;
                // Acts when the target differs or nothing was loaded yet, so a first assignment is
                // always recorded.
                if (((previousValue != value) 
                            || (this._Domain.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove, so a nested set to null during removal
                        // is seen as no change by the check above.
                        this._Domain.Entity = null;
                        previousValue.Mailboxes.Remove(this);
                    }
                    this._Domain.Entity = value;
                    if ((value != null))
                    {
                        value.Mailboxes.Add(this);
                        // The key is copied into the field directly, bypassing the throwing
                        // setter. Assigning a domain whose name is example.com makes DomainName
                        // example.com.
                        this._DomainName = value.DomainName;
                    }
                    else
                    {
                        this._DomainName = default(string);
                    }
                    this.SendPropertyChanged("Domain");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull makes setting Member to null delete this mailbox on SubmitChanges, and the
        /// CASCADE rule deletes a member's mailboxes in the database when the member row is
        /// deleted.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_Mailbox", Storage="_Member", ThisKey="OwnedByMemberID", OtherKey="MemberID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        internal Member Member
        {
            get
            {
                return this._Member.Entity;
            }
            set
            {
                Member previousValue = this._Member.Entity;
                // Same guard as Domain: runs on a real change or the first assignment.
                if (((previousValue != value) 
                            || (this._Member.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Detach from the old member before attaching to the new one, clearing
                        // Entity first so a nested reset finds nothing to change.
                        this._Member.Entity = null;
                        previousValue.Mailboxes.Remove(this);
                    }
                    this._Member.Entity = value;
                    if ((value != null))
                    {
                        value.Mailboxes.Add(this);
                        // Copies the member's key so the raw column matches the object without
                        // going through the guarded setter.
                        this._OwnedByMemberID = value.MemberID;
                    }
                    else
                    {
                        // Null leaves OwnedByMemberID null; with DeleteOnNull, this mailbox is
                        // deleted on submit.
                        this._OwnedByMemberID = default(string);
                    }
                    this.SendPropertyChanged("Member");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No-op when there are no subscribers; it is virtual, so a derived class can override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new args with the property's name for each change.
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
