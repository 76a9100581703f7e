/*
 * Maps a payment row of dbo.ShoppingCartPayments for LINQ to SQL: a database-generated 64-bit key,
 * a transaction date, status text, a gross amount and an optional refund flag. Each property keeps
 * its value in the private field named by its column attribute and raises PropertyChanging, then
 * PropertyChanged, only when the assigned value differs. No constructor is declared, so the
 * default one leaves every field at its type's default.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ShoppingCartPayments")]
    public class ShoppingCartPayment : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;

        private DateTime _TransactionDate;

        private string _PaymentStatus;

        /// <summary>
        /// decimal carries the Money column's four decimal places exactly.
        /// </summary>
        private decimal _PaymentGross;

        /// <summary>
        /// Nullable because the Bit column allows NULL, giving a third state next to true and
        /// false.
        /// </summary>
        private bool? _IsRefunded;

        /// <summary>
        /// long matches the BigInt identity; the database assigns it and AutoSync.OnInsert copies
        /// it back into _ID after the insert, replacing any value set beforehand.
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
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL")]
        public DateTime TransactionDate
        {
            get
            {
                return this._TransactionDate;
            }
            set
            {
                if ((this._TransactionDate != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionDate = value;
                    this.SendPropertyChanged("TransactionDate");
                }
            }
        }

        /// <summary>
        /// No NOT NULL and no CanBeNull=false, so null is a valid status; a non-null value has at
        /// most 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentStatus", DbType="NVarChar(50)")]
        public string PaymentStatus
        {
            get
            {
                return this._PaymentStatus;
            }
            set
            {
                if ((this._PaymentStatus != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentStatus = value;
                    this.SendPropertyChanged("PaymentStatus");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentGross", DbType="Money NOT NULL")]
        public decimal PaymentGross
        {
            get
            {
                return this._PaymentGross;
            }
            set
            {
                if ((this._PaymentGross != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentGross = value;
                    this.SendPropertyChanged("PaymentGross");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsRefunded", DbType="Bit")]
        public bool? IsRefunded
        {
            get
            {
                return this._IsRefunded;
            }
            set
            {
                // Lifted bool? comparison: null != false is true, so going from null to false or
                // back raises both events, while null to null raises none.
                if ((this._IsRefunded != value))
                {
                    this.SendPropertyChanging();
                    this._IsRefunded = value;
                    this.SendPropertyChanged("IsRefunded");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs before the field is written so a tracking DataContext can keep the original values;
        /// the shared empty args name no property.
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
    }
}
