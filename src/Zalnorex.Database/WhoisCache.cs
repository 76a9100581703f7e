/*
 * Maps a cached WHOIS lookup result in dbo.WhoisCache for LINQ to SQL, keyed by the domain name
 * text. A row holds when it was cached and when it expires, two lookup flags, a short message and
 * unbounded detail text. Every setter raises PropertyChanging before and PropertyChanged after
 * writing its field, and only when the new value differs, so LINQ to SQL change tracking sees each
 * edit.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WhoisCache")]
    public class WhoisCache : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging event; its empty name tells handlers a change is coming
        /// but not on which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _DomainName;

        private System.DateTime _CacheCreationTime;

        private System.DateTime _CacheExpiryTime;

        private bool _LookupSuccessful;

        private bool _IsRegistered;

        private string _Message;

        private string _WhoisDetails;

        public WhoisCache()
        {
        }

        /// <summary>
        /// Set by the caller, not the database, and at most 100 characters; LINQ to SQL refuses to
        /// submit a changed primary key on a tracked entity, so a different domain needs a new row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
                    this.SendPropertyChanging();
                    this._DomainName = value;
                    this.SendPropertyChanged("DomainName");
                }
            }
        }

        /// <summary>
        /// Both times are plain DateTime stored in SQL DateTime columns, which keep no time zone
        /// and round to about 3 ms, so a value read back can differ slightly from the one set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CacheCreationTime", DbType="DateTime NOT NULL")]
        public System.DateTime CacheCreationTime
        {
            get
            {
                return this._CacheCreationTime;
            }
            set
            {
                if ((this._CacheCreationTime != value))
                {
                    this.SendPropertyChanging();
                    this._CacheCreationTime = value;
                    this.SendPropertyChanged("CacheCreationTime");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CacheExpiryTime", DbType="DateTime NOT NULL")]
        public System.DateTime CacheExpiryTime
        {
            get
            {
                return this._CacheExpiryTime;
            }
            set
            {
                if ((this._CacheExpiryTime != value))
                {
                    this.SendPropertyChanging();
                    this._CacheExpiryTime = value;
                    this.SendPropertyChanged("CacheExpiryTime");
                }
            }
        }

        /// <summary>
        /// Both bool flags start false in a new object, and an entity saved without setting them
        /// stores false in the Bit NOT NULL columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LookupSuccessful", DbType="Bit NOT NULL")]
        public bool LookupSuccessful
        {
            get
            {
                return this._LookupSuccessful;
            }
            set
            {
                if ((this._LookupSuccessful != value))
                {
                    this.SendPropertyChanging();
                    this._LookupSuccessful = value;
                    this.SendPropertyChanged("LookupSuccessful");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsRegistered", DbType="Bit NOT NULL")]
        public bool IsRegistered
        {
            get
            {
                return this._IsRegistered;
            }
            set
            {
                if ((this._IsRegistered != value))
                {
                    this.SendPropertyChanging();
                    this._IsRegistered = value;
                    this.SendPropertyChanged("IsRegistered");
                }
            }
        }

        /// <summary>
        /// Nullable text of at most 500 characters; a longer string makes the insert or update fail
        /// in the database when submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="NVarChar(500)")]
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                if ((this._Message != value))
                {
                    this.SendPropertyChanging();
                    this._Message = value;
                    this.SendPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this unbounded column out of the concurrency check on UPDATE
        /// and DELETE, so a change to it made elsewhere since the row was read does not make an
        /// update fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WhoisDetails", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        public string WhoisDetails
        {
            get
            {
                return this._WhoisDetails;
            }
            set
            {
                if ((this._WhoisDetails != value))
                {
                    this.SendPropertyChanging();
                    this._WhoisDetails = value;
                    this.SendPropertyChanged("WhoisDetails");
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
