/*
 * Maps dbo.PayPalIPNLog for LINQ to SQL with a single required string key, ShoppingCartID, of up
 * to 50 characters. Its setter follows the compare, PropertyChanging, store, PropertyChanged
 * sequence so a DataContext can track edits.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayPalIPNLog")]
    public class PayPalIPNLog : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _ShoppingCartID;

        /// <summary>
        /// The key is not database generated, so each row needs a caller-supplied value before
        /// insert, and inserting a duplicate violates the primary key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShoppingCartID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string ShoppingCartID
        {
            get
            {
                return this._ShoppingCartID;
            }
            set
            {
                // String != compares by value, so assigning an equal string fires no events.
                if ((this._ShoppingCartID != value))
                {
                    this.SendPropertyChanging();
                    this._ShoppingCartID = value;
                    this.SendPropertyChanged("ShoppingCartID");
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

        /// <summary>
        /// Raised only after the new key is stored.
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
