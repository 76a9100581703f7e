/*
 * Maps dbo.Multiboxes for LINQ to SQL: a database-generated long ID, a domain name and the owning
 * member's ID, each with a notifying setter. It also carries a list of MailboxInfo summaries that
 * is not mapped to any column. That list is therefore neither loaded nor saved by the DataContext
 * and stays null until code assigns it.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Multiboxes")]
    public class Multibox : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;

        private string _DomainName;

        private string _MemberID;

        private System.Collections.Generic.List<MailboxInfo> _MailboxInfos;

        /// <summary>
        /// The constructor leaves MailboxInfos null.
        /// </summary>
        public Multibox()
        {
        }

        /// <summary>
        /// The IDENTITY value is copied back into _ID after insert; before that it reads 0.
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

        /// <summary>
        /// Required and at most 100 characters per the column type; the setter itself checks
        /// neither length nor null.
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
        /// Has the same declared type as Member.MemberID, but no association is declared here, so
        /// no Member is loaded through this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                if ((this._MemberID != value))
                {
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        /// <summary>
        /// Has no ColumnAttribute, so LINQ to SQL ignores it. The setter stores the reference as
        /// given and raises no change events, so replacing the list does not mark the entity as
        /// modified.
        /// </summary>
        public System.Collections.Generic.List<MailboxInfo> MailboxInfos
        {
            get
            {
                return this._MailboxInfos;
            }
            set
            {
                this._MailboxInfos = value;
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
