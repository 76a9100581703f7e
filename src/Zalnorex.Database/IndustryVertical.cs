/*
 * Maps dbo.IndustryVerticals, rows that each belong to one IndustryClassification through
 * IndustryID. The raw IndustryID column and the internal IndustryClassification object reference
 * are kept in step. Assigning the object sets the ID and updates the classification's
 * IndustryVerticals collection. Once the object is loaded or assigned, the ID can no longer be set
 * directly. Change events let a DataContext track edits.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IndustryVerticals")]
    public class IndustryVertical : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private int _IndustryID;

        /// <summary>
        /// Holds the classification once loaded or assigned; its default holds no entity and has
        /// HasLoadedOrAssignedValue false.
        /// </summary>
        private EntityRef<IndustryClassification> _IndustryClassification;

        public IndustryVertical()
        {
            this._IndustryClassification = default(EntityRef<IndustryClassification>);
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndustryID", DbType="Int NOT NULL")]
        public int IndustryID
        {
            get
            {
                return this._IndustryID;
            }
            set
            {
                if ((this._IndustryID != value))
                {
                    // After the classification object is loaded or assigned, changing the raw ID
                    // throws ForeignKeyReferenceAlreadyHasValueException, so the ID and the object
                    // cannot disagree. Set IndustryClassification instead.
                    if (this._IndustryClassification.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IndustryID = value;
                    this.SendPropertyChanged("IndustryID");
                }
            }
        }

        /// <summary>
        /// IndustryID matches IndustryClassification.ID. DeleteOnNull makes setting this to null
        /// delete the vertical on SubmitChanges, and the CASCADE rule removes verticals in the
        /// database when their classification row is deleted. It is internal, so only this assembly
        /// can move a vertical.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="IndustryClassification_IndustryVertical", Storage="_IndustryClassification", ThisKey="IndustryID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        internal IndustryClassification IndustryClassification
        {
            get
            {
                return this._IndustryClassification.Entity;
            }
            set
            {
                IndustryClassification previousValue = this._IndustryClassification.Entity;
                // Runs when the target differs or nothing was loaded yet, so even a first
                // assignment of null is recorded.
                if (((previousValue != value) 
                            || (this._IndustryClassification.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove, so a nested set to null during removal
                        // meets the check above as no change.
                        this._IndustryClassification.Entity = null;
                        previousValue.IndustryVerticals.Remove(this);
                    }
                    this._IndustryClassification.Entity = value;
                    if ((value != null))
                    {
                        value.IndustryVerticals.Add(this);
                        // The ID is copied straight into the field, bypassing the guarded setter.
                        // For example, assigning a classification with ID 7 makes IndustryID 7
                        // with no throw and no separate IndustryID event.
                        this._IndustryID = value.ID;
                    }
                    else
                    {
                        // Null leaves IndustryID at 0. With DeleteOnNull, this row is then deleted
                        // on submit.
                        this._IndustryID = default(int);
                    }
                    this.SendPropertyChanged("IndustryClassification");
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
        /// Passes the changed property's name to subscribers.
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
