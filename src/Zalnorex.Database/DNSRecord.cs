/*
 * Maps one row of dbo.DNSRecords for LINQ to SQL. Each setter changes its field only when the
 * value differs, raising PropertyChanging before and PropertyChanged with the name after, so a
 * DataContext can track the edit. Status is stored as a plain int, and DNSRecordStatus gives a
 * typed view of that same column. DomainName is an ordinary column here, with no association to a
 * domain object.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DNSRecords")]
    public class DNSRecord : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args, so PropertyChanging never says which property changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _DomainName;

        private string _NameServer;

        private int _RecordType;

        private int _Status;

        private System.DateTime _CreatedTimestamp;

        private System.Nullable<System.DateTime> _EditedTimestamp;

        public DNSRecord()
        {
        }

        /// <summary>
        /// Identity key assigned by the database and read back on insert by AutoSync.OnInsert; it
        /// is 0 before the row is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Required column of up to 100 characters. It is a bare string, so nothing in this class
        /// checks it against a stored domain.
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
                    this.SendPropertyChanging();
                    this._DomainName = value;
                    this.SendPropertyChanged("DomainName");
                }
            }
        }

        /// <summary>
        /// Nullable column; a record may have no name server.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameServer", DbType="NVarChar(100)")]
        public string NameServer
        {
            get
            {
                return this._NameServer;
            }
            set
            {
                if ((this._NameServer != value))
                {
                    this.SendPropertyChanging();
                    this._NameServer = value;
                    this.SendPropertyChanged("NameServer");
                }
            }
        }

        /// <summary>
        /// Stored as a raw int; this class gives it no typed meaning.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordType", DbType="Int NOT NULL")]
        public int RecordType
        {
            get
            {
                return this._RecordType;
            }
            set
            {
                if ((this._RecordType != value))
                {
                    this.SendPropertyChanging();
                    this._RecordType = value;
                    this.SendPropertyChanged("RecordType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Must be set before insert: an unset DateTime is year 1, below the 1753 start of SQL
        /// Server's DateTime range.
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

        /// <summary>
        /// Nullable, so a record that was never edited can keep NULL here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditedTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> EditedTimestamp
        {
            get
            {
                return this._EditedTimestamp;
            }
            set
            {
                if ((this._EditedTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._EditedTimestamp = value;
                    this.SendPropertyChanged("EditedTimestamp");
                }
            }
        }

        /// <summary>
        /// Has no Column attribute, so LINQ to SQL does not map it. It only casts Status both ways.
        /// The setter goes through Status, so events fire under the name "Status" and only when the
        /// number differs. C# casts any int to an enum, so a Status value with no named member
        /// still comes back as an enum value.
        /// </summary>
        public DNSRecordStatus DNSRecordStatus
        {
            get
            {
                return (DNSRecordStatus)this.Status;
            }
            set
            {
                this.Status = (int)value;
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No-op when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Raises the named change event, or does nothing without subscribers.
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
