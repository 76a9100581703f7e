/*
 * Maps one row of dbo.MailboxPrices for LINQ to SQL. Each column property has its own private
 * field. Each setter compares the new value with the stored one, raises PropertyChanging, stores
 * the value, then raises PropertyChanged with the property's name. A DataContext's change tracker
 * relies on that order to see the entity before it is modified. The ID is generated by the
 * database and copied back after insert; the other columns are plain values whose SQL types are
 * given in the attributes.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MailboxPrices")]
    public class MailboxPrice : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument with an empty property name is passed to every PropertyChanging
        /// call, so no allocation happens per change. Listeners learn only that something on this
        /// entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;

        private string _AppliesToWebsiteName;

        private string _MailProvider;

        private int _Mailboxes;

        private string _CurrencyCode;

        private int _DurationType;

        private bool _IsDisabled;

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert leaves the value to the IDENTITY column and reads
        /// it back into _ID after the insert is submitted, so a new price reads 0 until then.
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
                // Assigning the same value does nothing: no events fire and the entity is not
                // marked changed.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// This is the only nullable string column here; the other two carry CanBeNull=false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToWebsiteName", DbType="NVarChar(50)")]
        public string AppliesToWebsiteName
        {
            get
            {
                return this._AppliesToWebsiteName;
            }
            set
            {
                if ((this._AppliesToWebsiteName != value))
                {
                    this.SendPropertyChanging();
                    this._AppliesToWebsiteName = value;
                    this.SendPropertyChanged("AppliesToWebsiteName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailProvider", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string MailProvider
        {
            get
            {
                return this._MailProvider;
            }
            set
            {
                if ((this._MailProvider != value))
                {
                    this.SendPropertyChanging();
                    this._MailProvider = value;
                    this.SendPropertyChanged("MailProvider");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mailboxes", DbType="Int NOT NULL")]
        public int Mailboxes
        {
            get
            {
                return this._Mailboxes;
            }
            set
            {
                if ((this._Mailboxes != value))
                {
                    this.SendPropertyChanging();
                    this._Mailboxes = value;
                    this.SendPropertyChanged("Mailboxes");
                }
            }
        }

        /// <summary>
        /// The three-character limit comes from the column type and is enforced by the database on
        /// submit, not by this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyCode", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
        public string CurrencyCode
        {
            get
            {
                return this._CurrencyCode;
            }
            set
            {
                if ((this._CurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyCode = value;
                    this.SendPropertyChanged("CurrencyCode");
                }
            }
        }

        /// <summary>
        /// Stored as a raw int; nothing here limits which values are valid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DurationType", DbType="Int NOT NULL")]
        public int DurationType
        {
            get
            {
                return this._DurationType;
            }
            set
            {
                if ((this._DurationType != value))
                {
                    this.SendPropertyChanging();
                    this._DurationType = value;
                    this.SendPropertyChanged("DurationType");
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the field is written; if no handler is subscribed, the call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates a fresh argument carrying the property name on each call, and is raised only
        /// after the new value is stored.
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
