/*
 * Maps one row of the dbo.Agencies table to an object that LINQ to SQL can load, track and save.
 * Each property is tied to a private field through its column attribute. Every setter follows the
 * same sequence: skip equal values, raise PropertyChanging, assign the field, then raise
 * PropertyChanged with the property's name. A change tracker or a data-bound view learns of edits
 * only through these two events, so any property added later must repeat that sequence to be saved
 * and shown.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Zalnorex.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Agencies")]
    public class Agency : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so setters allocate nothing before a change. A listener cannot tell from it which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// These are the Storage fields named in the column attributes. LINQ to SQL writes them
        /// directly when it loads a row, so setters and their events do not run during loading.
        /// </summary>
        private long _ID;
        private long _AccountID;
        private int _PricingLevelID;
        private string _BusinessName;
        private string _BusinessRegistrationType;
        private string _BusinessRegistrationNumber;
        private string _BusinessAddress;
        private bool _PaysGST;
        private bool _IncludeGST;
        private string _LogoImageLink;
        private System.DateTime _DateCreated;
        private long _CreatedByID;
        private System.DateTime? _DateEdited;
        private long? _EditedByID;
        private bool _IsDisabled;
        private string _Notes;

        /// <summary>
        /// The database assigns this identity value. AutoSync.OnInsert makes LINQ to SQL read it
        /// back into _ID after the insert is submitted. Until then a new object keeps 0 here unless
        /// code sets it.
        /// </summary>
        [ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long ID
        {
            get { return this._ID; }
            set
            {
                // An equal value returns early. Assigning the current value therefore raises no
                // events and does not mark the object as changed.
                if ((this._ID != value))
                {
                    // This is raised before the field changes, so a listener can still read the
                    // old value. LINQ to SQL change tracking relies on this to keep the original
                    // values for the later update.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The string must match the property name exactly. Bindings that listen for
                    // that name would otherwise not refresh.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [ColumnAttribute(Storage = "_AccountID", DbType = "BigInt NOT NULL")]
        public long AccountID
        {
            get { return this._AccountID; }
            set
            {
                if ((this._AccountID != value))
                {
                    this.SendPropertyChanging();
                    this._AccountID = value;
                    this.SendPropertyChanged("AccountID");
                }
            }
        }

        [ColumnAttribute(Storage = "_PricingLevelID", DbType = "Int NOT NULL")]
        public int PricingLevelID
        {
            get { return this._PricingLevelID; }
            set
            {
                if ((this._PricingLevelID != value))
                {
                    this.SendPropertyChanging();
                    this._PricingLevelID = value;
                    this.SendPropertyChanged("PricingLevelID");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false declares the column non-nullable to LINQ to SQL, and NVarChar(100)
        /// gives its length. The setter itself checks neither, and the other required text columns
        /// below behave the same way.
        /// </summary>
        [ColumnAttribute(Storage = "_BusinessName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string BusinessName
        {
            get { return this._BusinessName; }
            set
            {
                if ((this._BusinessName != value))
                {
                    this.SendPropertyChanging();
                    this._BusinessName = value;
                    this.SendPropertyChanged("BusinessName");
                }
            }
        }

        [ColumnAttribute(Storage = "_BusinessRegistrationType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string BusinessRegistrationType
        {
            get { return this._BusinessRegistrationType; }
            set
            {
                if ((this._BusinessRegistrationType != value))
                {
                    this.SendPropertyChanging();
                    this._BusinessRegistrationType = value;
                    this.SendPropertyChanged("BusinessRegistrationType");
                }
            }
        }

        [ColumnAttribute(Storage = "_BusinessRegistrationNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string BusinessRegistrationNumber
        {
            get { return this._BusinessRegistrationNumber; }
            set
            {
                if ((this._BusinessRegistrationNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BusinessRegistrationNumber = value;
                    this.SendPropertyChanged("BusinessRegistrationNumber");
                }
            }
        }

        [ColumnAttribute(Storage = "_BusinessAddress", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string BusinessAddress
        {
            get { return this._BusinessAddress; }
            set
            {
                if ((this._BusinessAddress != value))
                {
                    this.SendPropertyChanging();
                    this._BusinessAddress = value;
                    this.SendPropertyChanged("BusinessAddress");
                }
            }
        }

        [ColumnAttribute(Storage = "_PaysGST", DbType = "Bit NOT NULL")]
        public bool PaysGST
        {
            get { return this._PaysGST; }
            set
            {
                if ((this._PaysGST != value))
                {
                    this.SendPropertyChanging();
                    this._PaysGST = value;
                    this.SendPropertyChanged("PaysGST");
                }
            }
        }

        [ColumnAttribute(Storage = "_IncludeGST", DbType = "Bit NOT NULL")]
        public bool IncludeGST
        {
            get { return this._IncludeGST; }
            set
            {
                if ((this._IncludeGST != value))
                {
                    this.SendPropertyChanging();
                    this._IncludeGST = value;
                    this.SendPropertyChanged("IncludeGST");
                }
            }
        }

        /// <summary>
        /// Unlike the other text columns except Notes, this column allows null, so an agency may
        /// have no logo link stored.
        /// </summary>
        [ColumnAttribute(Storage = "_LogoImageLink", DbType = "NVarChar(200)")]
        public string LogoImageLink
        {
            get { return this._LogoImageLink; }
            set
            {
                if ((this._LogoImageLink != value))
                {
                    this.SendPropertyChanging();
                    this._LogoImageLink = value;
                    this.SendPropertyChanged("LogoImageLink");
                }
            }
        }

        [ColumnAttribute(Storage = "_DateCreated", DbType = "DateTime NOT NULL")]
        public System.DateTime DateCreated
        {
            get { return this._DateCreated; }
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

        [ColumnAttribute(Storage = "_CreatedByID", DbType = "BigInt NOT NULL")]
        public long CreatedByID
        {
            get { return this._CreatedByID; }
            set
            {
                if ((this._CreatedByID != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedByID = value;
                    this.SendPropertyChanged("CreatedByID");
                }
            }
        }

        /// <summary>
        /// DateEdited and EditedByID are both nullable, so a row with no edit recorded can hold
        /// null in each. DateCreated and CreatedByID are required. Nothing here sets the edit
        /// fields together.
        /// </summary>
        [ColumnAttribute(Storage = "_DateEdited", DbType = "DateTime")]
        public System.DateTime? DateEdited
        {
            get { return this._DateEdited; }
            set
            {
                if ((this._DateEdited != value))
                {
                    this.SendPropertyChanging();
                    this._DateEdited = value;
                    this.SendPropertyChanged("DateEdited");
                }
            }
        }

        [ColumnAttribute(Storage = "_EditedByID", DbType = "BigInt")]
        public long? EditedByID
        {
            get { return this._EditedByID; }
            set
            {
                if ((this._EditedByID != value))
                {
                    this.SendPropertyChanging();
                    this._EditedByID = value;
                    this.SendPropertyChanged("EditedByID");
                }
            }
        }

        [ColumnAttribute(Storage = "_IsDisabled", DbType = "Bit NOT NULL")]
        public bool IsDisabled
        {
            get { return this._IsDisabled; }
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

        /// <summary>
        /// NText values cannot be compared in a SQL WHERE clause. UpdateCheck.Never therefore
        /// leaves Notes out of the optimistic-concurrency check on update, and a concurrent change
        /// to Notes alone is not detected.
        /// </summary>
        [ColumnAttribute(Storage = "_Notes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Notes
        {
            get { return this._Notes; }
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

        #region INotifyPropertyChanging Members

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Every setter calls this before assigning, passing the shared empty-name arguments.
        /// Nothing is raised when no handler is attached.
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
        /// Every setter calls this after assigning, with a new arguments object carrying the
        /// property's name. Nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
