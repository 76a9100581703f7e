/*
 * Maps one row of dbo.MemberCreditCards for LINQ to SQL. MemberID is both the primary key and the
 * foreign key to a Member. Scalar columns use the same guarded setters that raise PropertyChanging
 * before and PropertyChanged after each write. The Member property is the one-to-one link. Setting
 * it detaches the old Member, points the new Member's MemberCreditCard back at this card and
 * copies its MemberID into the key. Once that reference has been loaded or assigned, the MemberID
 * setter refuses changes, so the key and the reference cannot disagree.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MemberCreditCards")]
    public class MemberCreditCard : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _MemberID;

        private string _CardHolderName;

        private string _CardType;

        private string _CardNumber;

        private string _CVV2;

        private int _ExpiryMonth;

        private int _ExpiryYear;

        private bool _IsDisabled;

        private bool _IsBlacklisted;

        private string _Notes;

        /// <summary>
        /// Holds the referenced Member; its HasLoadedOrAssignedValue flag is what both the MemberID
        /// and Member setters test.
        /// </summary>
        private EntityRef<Member> _Member;

        public MemberCreditCard()
        {
            // Starts as an empty reference with nothing loaded or assigned, so MemberID can be set
            // freely until Member is set or loaded.
            this._Member = default(EntityRef<Member>);
        }

        /// <summary>
        /// IsPrimaryKey without IsDbGenerated means the database never produces this key; it must
        /// come from setting MemberID or assigning Member before insert.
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
                    // Once the Member reference is loaded or assigned, changing the key directly
                    // would make it disagree with that Member, so the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException and callers must change Member
                    // instead. Assigning the same value still succeeds, because the equality check
                    // comes first.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardHolderName", DbType="NVarChar(100)")]
        public string CardHolderName
        {
            get
            {
                return this._CardHolderName;
            }
            set
            {
                if ((this._CardHolderName != value))
                {
                    this.SendPropertyChanging();
                    this._CardHolderName = value;
                    this.SendPropertyChanged("CardHolderName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string CardType
        {
            get
            {
                return this._CardType;
            }
            set
            {
                if ((this._CardType != value))
                {
                    this.SendPropertyChanging();
                    this._CardType = value;
                    this.SendPropertyChanged("CardType");
                }
            }
        }

        /// <summary>
        /// CardNumber and CardType are NOT NULL with a 20-character limit declared in DbType; the
        /// setter checks neither.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string CardNumber
        {
            get
            {
                return this._CardNumber;
            }
            set
            {
                if ((this._CardNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CardNumber = value;
                    this.SendPropertyChanged("CardNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CVV2", DbType="NVarChar(10)")]
        public string CVV2
        {
            get
            {
                return this._CVV2;
            }
            set
            {
                if ((this._CVV2 != value))
                {
                    this.SendPropertyChanging();
                    this._CVV2 = value;
                    this.SendPropertyChanged("CVV2");
                }
            }
        }

        /// <summary>
        /// Month and year are separate int columns stored exactly as given; nothing here combines
        /// them into a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryMonth", DbType="Int NOT NULL")]
        public int ExpiryMonth
        {
            get
            {
                return this._ExpiryMonth;
            }
            set
            {
                if ((this._ExpiryMonth != value))
                {
                    this.SendPropertyChanging();
                    this._ExpiryMonth = value;
                    this.SendPropertyChanged("ExpiryMonth");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryYear", DbType="Int NOT NULL")]
        public int ExpiryYear
        {
            get
            {
                return this._ExpiryYear;
            }
            set
            {
                if ((this._ExpiryYear != value))
                {
                    this.SendPropertyChanging();
                    this._ExpiryYear = value;
                    this.SendPropertyChanged("ExpiryYear");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDisabled", DbType="Bit NOT NULL")]
        public bool IsDisabled
        {
            get
            {
                return this._IsDisabled;
            }
            set
            {
                if ((this._IsDisabled != value))
                {
                    this.SendPropertyChanging();
                    this._IsDisabled = value;
                    this.SendPropertyChanged("IsDisabled");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBlacklisted", DbType="Bit NOT NULL")]
        public bool IsBlacklisted
        {
            get
            {
                return this._IsBlacklisted;
            }
            set
            {
                if ((this._IsBlacklisted != value))
                {
                    this.SendPropertyChanging();
                    this._IsBlacklisted = value;
                    this.SendPropertyChanged("IsBlacklisted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull=true makes LINQ to SQL delete this card on SubmitChanges when Member is set
        /// to null. DeleteRule CASCADE is the rule written into a database schema created from this
        /// mapping. The property is internal, so code outside this assembly sees the owner only
        /// through MemberID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_MemberCreditCard", Storage="_Member", ThisKey="MemberID", OtherKey="MemberID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        internal Member Member
        {
            get
            {
                return this._Member.Entity;
            }
            set
            {
                Member previousValue = this._Member.Entity;
                // The second condition lets the first assignment through even when the value
                // equals the current one, such as null on a fresh card, so the reference becomes
                // marked as assigned.
                if (((previousValue != value) 
                            || (this._Member.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old link is cleared on this side before the old Member is told. If its
                    // setter calls back into this property, it then finds no previous value, and
                    // the condition above stops the recursion.
                    if ((previousValue != null))
                    {
                        this._Member.Entity = null;
                        previousValue.MemberCreditCard = null;
                    }
                    this._Member.Entity = value;
                    if ((value != null))
                    {
                        value.MemberCreditCard = this;
                        // Written to the field rather than through MemberID, because the reference
                        // is now assigned and that setter would throw; no separate MemberID change
                        // notification is raised.
                        this._MemberID = value.MemberID;
                    }
                    else
                    {
                        // Clearing Member also resets the key to null, so the card no longer
                        // points at any Member.
                        this._MemberID = default(string);
                    }
                    this.SendPropertyChanged("Member");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
    }
}
