/*
 * Maps rows of the dbo.WhoisLookups table to objects that LINQ to SQL can query and update. Each
 * row holds a TLD with an optional country code and mask, a priority, a minimum registration
 * duration and two flags. Every setter compares the new value with the stored field and, only on a
 * real change, raises PropertyChanging, writes the field, then raises PropertyChanged. This lets a
 * tracking DataContext snapshot original values before the first edit.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;

namespace Zalnorex.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WhoisLookups")]
	public class WhoisLookup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty name is reused for every PropertyChanging event, so
		/// handlers cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Column Storage names these fields, so loading rows fills them without running setters or
		/// raising events.
		/// </summary>
		private int _ID;
		
		private string _CountryCode;
		
		private string _TLD;
		
		private int _Priority;
		
		private string _Mask;
		
		private int _MinRegistrationDuration;
		
		private bool _IsMultiBoxMask;

		private bool _IsEnabled;
		
		public WhoisLookup()
		{
		}
		
		/// <summary>
		/// The database generates ID on insert, and AutoSync copies it back after SubmitChanges, so
		/// new objects show 0 until then.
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
		/// CountryCode and Mask map nullable columns, so null is valid for both. CountryCode holds
		/// at most two characters in the database and Mask at most 50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryCode", DbType="NVarChar(2)")]
		public string CountryCode
		{
			get
			{
				return this._CountryCode;
			}
			set
			{
				if ((this._CountryCode != value))
				{
					this.SendPropertyChanging();
					this._CountryCode = value;
					this.SendPropertyChanged("CountryCode");
				}
			}
		}
		
		/// <summary>
		/// TLD is required: CanBeNull=false matches the NOT NULL column, which allows up to 50
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TLD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TLD
		{
			get
			{
				return this._TLD;
			}
			set
			{
				if ((this._TLD != value))
				{
					this.SendPropertyChanging();
					this._TLD = value;
					this.SendPropertyChanged("TLD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="Int NOT NULL")]
		public int Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mask", DbType="NVarChar(50)")]
		public string Mask
		{
			get
			{
				return this._Mask;
			}
			set
			{
				if ((this._Mask != value))
				{
					this.SendPropertyChanging();
					this._Mask = value;
					this.SendPropertyChanged("Mask");
				}
			}
		}
		
		/// <summary>
		/// The Int and Bit NOT NULL columns map to non-nullable int and bool, so an unset Priority,
		/// duration or flag is stored as 0 or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinRegistrationDuration", DbType="Int NOT NULL")]
		public int MinRegistrationDuration
		{
			get
			{
				return this._MinRegistrationDuration;
			}
			set
			{
				if ((this._MinRegistrationDuration != value))
				{
					this.SendPropertyChanging();
					this._MinRegistrationDuration = value;
					this.SendPropertyChanged("MinRegistrationDuration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMultiBoxMask", DbType="Bit NOT NULL")]
		public bool IsMultiBoxMask
		{
			get
			{
				return this._IsMultiBoxMask;
			}
			set
			{
				if ((this._IsMultiBoxMask != value))
				{
					this.SendPropertyChanging();
					this._IsMultiBoxMask = value;
					this.SendPropertyChanged("IsMultiBoxMask");
				}
			}
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEnabled", DbType="Bit NOT NULL")]
		public bool IsEnabled
		{
			get
			{
				return this._IsEnabled;
			}
			set
			{
				if ((this._IsEnabled != value))
				{
					this.SendPropertyChanging();
					this._IsEnabled = value;
					this.SendPropertyChanged("IsEnabled");
				}
			}
		}

		/// <summary>
		/// With no subscribers the Send methods below raise nothing, and changes then go unreported
		/// to any listener.
		/// </summary>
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
