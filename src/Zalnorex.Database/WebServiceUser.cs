/*
 * Maps a row of dbo.WebServiceUsers for LINQ to SQL: a database-generated integer key plus
 * username, password and user group, all three required text of at most 50 characters. Setters
 * write the private storage field only when the value differs, raising PropertyChanging before and
 * PropertyChanged after, which LINQ to SQL change tracking uses to notice edits.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WebServiceUsers")]
    public class WebServiceUser : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _Username;

        private string _Password;

        private string _UserGroup;

        public WebServiceUser()
        {
        }

        /// <summary>
        /// The database assigns ID on insert and AutoSync.OnInsert copies it back into _ID; a value
        /// set on a new object is not sent and gets replaced.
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
        /// Like Password and UserGroup this column is NOT NULL, so a new object needs all three
        /// strings set before SubmitChanges, or the insert fails in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Username
        {
            get
            {
                return this._Username;
            }
            set
            {
                // String inequality is by value, so assigning an equal string is a no-op without
                // events.
                if ((this._Username != value))
                {
                    this.SendPropertyChanging();
                    this._Username = value;
                    this.SendPropertyChanged("Username");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string UserGroup
        {
            get
            {
                return this._UserGroup;
            }
            set
            {
                if ((this._UserGroup != value))
                {
                    this.SendPropertyChanging();
                    this._UserGroup = value;
                    this.SendPropertyChanged("UserGroup");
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
        /// A new PropertyChangedEventArgs is made per call because, unlike the changing event, it
        /// carries the property name.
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
