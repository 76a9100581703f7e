/*
 * Maps dbo.DissallowedWords, a one-column table whose Word is also the primary key, so each word
 * is stored at most once. The property raises change events only when the value differs, which
 * lets a DataContext track it.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DissallowedWords")]
    public class DissallowedWord : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _Word;

        public DissallowedWord()
        {
        }

        /// <summary>
        /// Word is the row's identity. LINQ to SQL does not allow changing the key of a tracked
        /// object, so to replace a word, delete the row and insert a new one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Word", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Word
        {
            get
            {
                return this._Word;
            }
            set
            {
                if ((this._Word != value))
                {
                    this.SendPropertyChanging();
                    this._Word = value;
                    this.SendPropertyChanged("Word");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared empty-name args, and only when someone is subscribed.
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
