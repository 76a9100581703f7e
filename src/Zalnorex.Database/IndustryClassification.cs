/*
 * Maps a row of dbo.IndustryClassifications for LINQ to SQL and holds the one-to-many link to
 * IndustryVertical rows whose IndustryID equals this ID. Scalar setters follow the compare,
 * notify-changing, write, notify-changed pattern. The IndustryVerticals collection is an EntitySet
 * whose attach and detach callbacks set each child's IndustryClassification reference to this
 * parent or clear it.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IndustryClassifications")]
    public class IndustryClassification : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _Name;

        private bool _IsDisabled;

        private EntitySet<IndustryVertical> _IndustryVerticals;

        public IndustryClassification()
        {
            // The set is created once, here, with both callbacks, so adding a vertical runs
            // attach_IndustryVerticals and removing one runs detach_IndustryVerticals.
            this._IndustryVerticals = new EntitySet<IndustryVertical>(new System.Action<IndustryVertical>(this.attach_IndustryVerticals), new System.Action<IndustryVertical>(this.detach_IndustryVerticals));
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// IsDisabled is a plain Bit column; nothing in this class reads it, so any filtering on it
        /// happens in callers.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="IndustryClassification_IndustryVertical", Storage="_IndustryVerticals", ThisKey="ID", OtherKey="IndustryID")]
        public EntitySet<IndustryVertical> IndustryVerticals
        {
            get
            {
                return this._IndustryVerticals;
            }
            set
            {
                // Assign replaces the contents of the existing set instead of swapping the
                // instance, so the callbacks wired in the constructor keep running for the
                // assigned items.
                this._IndustryVerticals.Assign(value);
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

        /// <summary>
        /// SendPropertyChanging runs first so the change tracker sees this parent as modified
        /// before the child's reference is pointed here.
        /// </summary>
        private void attach_IndustryVerticals(IndustryVertical entity)
        {
            this.SendPropertyChanging();
            entity.IndustryClassification = this;
        }

        /// <summary>
        /// Clears the child's reference rather than deleting the child; any effect on its
        /// IndustryID comes from the IndustryVertical setter.
        /// </summary>
        private void detach_IndustryVerticals(IndustryVertical entity)
        {
            this.SendPropertyChanging();
            entity.IndustryClassification = null;
        }
    }
}
