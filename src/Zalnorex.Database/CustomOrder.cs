/*
 * Maps one row of the dbo.CustomOrders table for LINQ to SQL, each property reading and writing
 * the private field named in its Storage setting. Every setter compares first and acts only when
 * the value differs. It then raises PropertyChanging before storing and PropertyChanged with the
 * property's name after, which lets a DataContext learn which objects to update on SubmitChanges.
 * ID is filled in by the database, and every other column is set by callers.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomOrders")]
    public class CustomOrder : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// event, so listeners are not told which property is about to change. Only PropertyChanged
        /// carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;

        private string _Code;

        private string _Affiliate;

        private string _CompanyName;

        private string _DomainName;

        private string _Salesperson;

        private decimal _Deposit;

        private decimal _SetupFee;

        private decimal _DesignMaintenance;

        private decimal _ServiceMaintenance;

        private DateTime _CreatedDate;

        private DateTime? _UsedDate;

        /// <summary>
        /// IsDbGenerated means the database assigns the identity value. AutoSync.OnInsert copies it
        /// back into _ID once SubmitChanges inserts the row, so a new order reads 0 until then.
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
                // Setting the value it already holds raises no event, so the order is not marked
                // as changed.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL with CanBeNull=false, so an order needs a Code of at most 50
        /// characters before it can be inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if ((this._Code != value))
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        /// <summary>
        /// Affiliate, CompanyName and Salesperson are nullable columns; a null here is stored as
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Affiliate", DbType="NVarChar(50)")]
        public string Affiliate
        {
            get
            {
                return this._Affiliate;
            }
            set
            {
                if ((this._Affiliate != value))
                {
                    this.SendPropertyChanging();
                    this._Affiliate = value;
                    this.SendPropertyChanged("Affiliate");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesperson", DbType="NVarChar(100)")]
        public string Salesperson
        {
            get
            {
                return this._Salesperson;
            }
            set
            {
                if ((this._Salesperson != value))
                {
                    this.SendPropertyChanging();
                    this._Salesperson = value;
                    this.SendPropertyChanged("Salesperson");
                }
            }
        }

        /// <summary>
        /// The four Money columns are NOT NULL decimals, so a new order that never sets them is
        /// saved with 0, not NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deposit", DbType="Money NOT NULL")]
        public decimal Deposit
        {
            get
            {
                return this._Deposit;
            }
            set
            {
                if ((this._Deposit != value))
                {
                    this.SendPropertyChanging();
                    this._Deposit = value;
                    this.SendPropertyChanged("Deposit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetupFee", DbType="Money NOT NULL")]
        public decimal SetupFee
        {
            get
            {
                return this._SetupFee;
            }
            set
            {
                if ((this._SetupFee != value))
                {
                    this.SendPropertyChanging();
                    this._SetupFee = value;
                    this.SendPropertyChanged("SetupFee");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignMaintenance", DbType="Money NOT NULL")]
        public decimal DesignMaintenance
        {
            get
            {
                return this._DesignMaintenance;
            }
            set
            {
                if ((this._DesignMaintenance != value))
                {
                    this.SendPropertyChanging();
                    this._DesignMaintenance = value;
                    this.SendPropertyChanged("DesignMaintenance");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceMaintenance", DbType="Money NOT NULL")]
        public decimal ServiceMaintenance
        {
            get
            {
                return this._ServiceMaintenance;
            }
            set
            {
                if ((this._ServiceMaintenance != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceMaintenance = value;
                    this.SendPropertyChanged("ServiceMaintenance");
                }
            }
        }

        /// <summary>
        /// DateTime is not nullable here, so an unset CreatedDate holds DateTime.MinValue (year 1).
        /// SQL Server's DateTime type only starts at 1753, so this must be set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedDate", DbType="DateTime NOT NULL")]
        public DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsedDate", DbType="DateTime")]
        public DateTime? UsedDate
        {
            get
            {
                return this._UsedDate;
            }
            set
            {
                // The lifted != on nullable dates treats two nulls as equal, so setting null over
                // null raises no events.
                if ((this._UsedDate != value))
                {
                    this.SendPropertyChanging();
                    this._UsedDate = value;
                    this.SendPropertyChanged("UsedDate");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no one subscribes. It is virtual, so a derived class can change how
        /// changes are announced.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this builds new args on each call so the property's name is
        /// passed.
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
