/*
 * Maps one row of dbo.Members for LINQ to SQL, keyed by a string MemberID that the caller
 * supplies. It links the member to its websites, email messages, mailboxes and one credit card.
 * Column setters compare, raise PropertyChanging, store, then raise PropertyChanged. The three
 * collections are EntitySets built in the constructor with attach and detach callbacks, so adding
 * or removing a child both notifies this member and sets or clears the child's Member
 * back-reference. The credit card is a one-to-one EntityRef whose setter unlinks the old card and
 * links the new one from both sides.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Members")]
    public class Member : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every PropertyChanging raise, including those from the attach and detach
        /// callbacks, so none of them allocates.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _MemberID;

        private string _Password;

        private string _FirstName;

        private string _LastName;

        private string _CompanyName;

        private string _LanguageCode;

        private System.DateTime _JoinedDate;

        private EntitySet<Website> _Websites;

        private EntitySet<EmailMessage> _EmailMessages;

        private EntitySet<Mailbox> _Mailboxes;

        private EntityRef<MemberCreditCard> _MemberCreditCard;

        /// <summary>
        /// The sets are created here with callbacks bound to this instance before any child can be
        /// added. The credit card reference starts empty and unloaded.
        /// </summary>
        public Member()
        {
            this._Websites = new EntitySet<Website>(new System.Action<Website>(this.attach_Websites), new System.Action<Website>(this.detach_Websites));
            this._EmailMessages = new EntitySet<EmailMessage>(new System.Action<EmailMessage>(this.attach_EmailMessages), new System.Action<EmailMessage>(this.detach_EmailMessages));
            this._Mailboxes = new EntitySet<Mailbox>(new System.Action<Mailbox>(this.attach_Mailboxes), new System.Action<Mailbox>(this.detach_Mailboxes));
            this._MemberCreditCard = default(EntityRef<MemberCreditCard>);
        }

        /// <summary>
        /// Primary key and not database generated, so it must be set before insert; all three child
        /// collections and the credit card join on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                if ((this._MemberID != value))
                {
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(100)")]
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                if ((this._CompanyName != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LanguageCode", DbType="NVarChar(10)")]
        public string LanguageCode
        {
            get
            {
                return this._LanguageCode;
            }
            set
            {
                if ((this._LanguageCode != value))
                {
                    this.SendPropertyChanging();
                    this._LanguageCode = value;
                    this.SendPropertyChanged("LanguageCode");
                }
            }
        }

        /// <summary>
        /// Non-nullable column; the field holds DateTime.MinValue until assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JoinedDate", DbType="DateTime NOT NULL")]
        public System.DateTime JoinedDate
        {
            get
            {
                return this._JoinedDate;
            }
            set
            {
                if ((this._JoinedDate != value))
                {
                    this.SendPropertyChanging();
                    this._JoinedDate = value;
                    this.SendPropertyChanged("JoinedDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_Website", Storage="_Websites", ThisKey="MemberID", OtherKey="MemberID")]
        public EntitySet<Website> Websites
        {
            get
            {
                return this._Websites;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object, so
                // the callbacks wired in the constructor keep running for the new items.
                this._Websites.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_EmailMessage", Storage="_EmailMessages", ThisKey="MemberID", OtherKey="MemberID")]
        public EntitySet<EmailMessage> EmailMessages
        {
            get
            {
                return this._EmailMessages;
            }
            set
            {
                this._EmailMessages.Assign(value);
            }
        }

        /// <summary>
        /// Unlike the other sets, this one joins MemberID to the child's OwnedByMemberID rather
        /// than to a MemberID column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_Mailbox", Storage="_Mailboxes", ThisKey="MemberID", OtherKey="OwnedByMemberID")]
        public EntitySet<Mailbox> Mailboxes
        {
            get
            {
                return this._Mailboxes;
            }
            set
            {
                this._Mailboxes.Assign(value);
            }
        }

        /// <summary>
        /// IsUnique makes this one-to-one, and IsForeignKey=false places the key on the credit
        /// card's side, whose MemberID matches this member's.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_MemberCreditCard", Storage="_MemberCreditCard", ThisKey="MemberID", OtherKey="MemberID", IsUnique=true, IsForeignKey=false)]
        public MemberCreditCard MemberCreditCard
        {
            get
            {
                // Under deferred loading, reading Entity on an attached member can load the card
                // on first access.
                return this._MemberCreditCard.Entity;
            }
            set
            {
                MemberCreditCard previousValue = this._MemberCreditCard.Entity;
                // The update runs when the card differs or when the reference has not yet been
                // loaded or assigned. So even assigning null to an untouched reference marks it as
                // assigned.
                if (((previousValue != value) 
                            || (this._MemberCreditCard.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // This side is cleared before the old card's Member is reset, so during
                        // that reset this member no longer points at the old card.
                        this._MemberCreditCard.Entity = null;
                        previousValue.Member = null;
                    }
                    this._MemberCreditCard.Entity = value;
                    if ((value != null))
                    {
                        // Pointing the new card back at this member keeps both ends of the pair in
                        // step; with null, only this side is cleared.
                        value.Member = this;
                    }
                    this.SendPropertyChanged("MemberCreditCard");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires before any field or association change with an empty property name, so listeners
        /// cannot tell which property is changing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a website is added to Websites, including through Assign. It raises
        /// PropertyChanging on this member, then points the website at it.
        /// </summary>
        private void attach_Websites(Website entity)
        {
            this.SendPropertyChanging();
            entity.Member = this;
        }

        /// <summary>
        /// Runs when a website is removed from the set and clears the website's Member so the pair
        /// stays consistent.
        /// </summary>
        private void detach_Websites(Website entity)
        {
            this.SendPropertyChanging();
            entity.Member = null;
        }

        /// <summary>
        /// Same pattern as the website callbacks, for messages added to EmailMessages.
        /// </summary>
        private void attach_EmailMessages(EmailMessage entity)
        {
            this.SendPropertyChanging();
            entity.Member = this;
        }

        private void detach_EmailMessages(EmailMessage entity)
        {
            this.SendPropertyChanging();
            entity.Member = null;
        }

        /// <summary>
        /// Mailboxes added here get this member as their Member, although the key they join on is
        /// OwnedByMemberID.
        /// </summary>
        private void attach_Mailboxes(Mailbox entity)
        {
            this.SendPropertyChanging();
            entity.Member = this;
        }

        /// <summary>
        /// Clearing Member on a removed mailbox detaches it from this owner in memory.
        /// </summary>
        private void detach_Mailboxes(Mailbox entity)
        {
            this.SendPropertyChanging();
            entity.Member = null;
        }
    }
}
