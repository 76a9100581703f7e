/*
 * Maps a key/value row of the dbo.Settings table for LINQ to SQL, with the text key as primary key
 * and an unbounded text value. Setters compare first and, only on a change, raise PropertyChanging
 * before the field is written and PropertyChanged with the property name after it.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Settings")]
    public class Settings : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _Key;

        private string _Value;

        public Settings()
        {
        }

        /// <summary>
        /// Not database generated, so the caller supplies the key before insert; the column holds
        /// at most 100 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Key", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                // Strings compare by value here, so assigning an equal but separate string
                // instance raises no events.
                if ((this._Key != value))
                {
                    this.SendPropertyChanging();
                    this._Key = value;
                    this.SendPropertyChanged("Key");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this column out of the concurrency check LINQ to SQL adds to
        /// UPDATE and DELETE statements, so a change to Value made elsewhere since the row was read
        /// does not make the update fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if ((this._Value != value))
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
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
