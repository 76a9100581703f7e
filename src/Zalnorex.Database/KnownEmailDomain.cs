/*
 * Maps dbo.KnownEmailDomains, a one-column table keyed by Domain, so each domain is listed at most
 * once. The setter raises change events only when the value differs.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KnownEmailDomains")]
    public class KnownEmailDomain : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _Domain;

        public KnownEmailDomain()
        {
        }

        /// <summary>
        /// Domain is the row's identity. A tracked row's key cannot be changed, so to rename one,
        /// delete it and insert a new row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Domain", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Domain
        {
            get
            {
                return this._Domain;
            }
            set
            {
                if ((this._Domain != value))
                {
                    this.SendPropertyChanging();
                    this._Domain = value;
                    this.SendPropertyChanged("Domain");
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
