#pragma warning disable 1591

namespace LorroNix.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OpenDay")]
	public partial class ODdataDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public ODdataDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<USER> USERs
		{
			get
			{
				return this.GetTable<USER>();
			}
		}
		
		public System.Data.Linq.Table<CLASS> CLASSes
		{
			get
			{
				return this.GetTable<CLASS>();
			}
		}
		
		public System.Data.Linq.Table<CLASSTYPE> CLASSTYPEs
		{
			get
			{
				return this.GetTable<CLASSTYPE>();
			}
		}
		
		public System.Data.Linq.Table<REGIST> REGISTs
		{
			get
			{
				return this.GetTable<REGIST>();
			}
		}
		
		public System.Data.Linq.Table<CHECKIN> CHECKINs
		{
			get
			{
				return this.GetTable<CHECKIN>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CLASS")]
	public partial class CLASS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ClassId;
		
		private int _ClassTypeId;
		
		private string _ClassName;
		
		private System.DateTime _StartTime;
		
		private System.DateTime _EndTime;
		
		private int _Capacity;
		
		private string _LecturerName;
		
		private string _RoomNumber;
		
		private string _Description;
		
		private System.Nullable<bool> _IsActive;
		
		private string _TargetAudience;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ClassId
		{
			get
			{
				return this._ClassId;
			}
			set
			{
				if ((this._ClassId != value))
				{
					this.SendPropertyChanging();
					this._ClassId = value;
					this.SendPropertyChanged("ClassId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassTypeId", DbType="Int NOT NULL")]
		public int ClassTypeId
		{
			get
			{
				return this._ClassTypeId;
			}
			set
			{
				if ((this._ClassTypeId != value))
				{
					this.SendPropertyChanging();
					this._ClassTypeId = value;
					this.SendPropertyChanged("ClassTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassName", DbType="NVarChar(300)")]
		public string ClassName
		{
			get
			{
				return this._ClassName;
			}
			set
			{
				if ((this._ClassName != value))
				{
					this.SendPropertyChanging();
					this._ClassName = value;
					this.SendPropertyChanged("ClassName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL")]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="DateTime NOT NULL")]
		public System.DateTime EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					this.SendPropertyChanging();
					this._EndTime = value;
					this.SendPropertyChanged("EndTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Capacity", DbType="Int NOT NULL")]
		public int Capacity
		{
			get
			{
				return this._Capacity;
			}
			set
			{
				if ((this._Capacity != value))
				{
					this.SendPropertyChanging();
					this._Capacity = value;
					this.SendPropertyChanged("Capacity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LecturerName", DbType="NVarChar(300)")]
		public string LecturerName
		{
			get
			{
				return this._LecturerName;
			}
			set
			{
				if ((this._LecturerName != value))
				{
					this.SendPropertyChanging();
					this._LecturerName = value;
					this.SendPropertyChanged("LecturerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomNumber", DbType="NVarChar(50)")]
		public string RoomNumber
		{
			get
			{
				return this._RoomNumber;
			}
			set
			{
				if ((this._RoomNumber != value))
				{
					this.SendPropertyChanging();
					this._RoomNumber = value;
					this.SendPropertyChanged("RoomNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
		public System.Nullable<bool> IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetAudience", DbType="NVarChar(100)")]
		public string TargetAudience
		{
			get
			{
				return this._TargetAudience;
			}
			set
			{
				if ((this._TargetAudience != value))
				{
					this.SendPropertyChanging();
					this._TargetAudience = value;
					this.SendPropertyChanged("TargetAudience");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CLASSTYPE")]
	public partial class CLASSTYPE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ClassTypeId;
		
		private string _TypeName;
		
		private string _IconName;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassTypeId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ClassTypeId
		{
			get
			{
				return this._ClassTypeId;
			}
			set
			{
				if ((this._ClassTypeId != value))
				{
					this.SendPropertyChanging();
					this._ClassTypeId = value;
					this.SendPropertyChanged("ClassTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="NVarChar(200)")]
		public string TypeName
		{
			get
			{
				return this._TypeName;
			}
			set
			{
				if ((this._TypeName != value))
				{
					this.SendPropertyChanging();
					this._TypeName = value;
					this.SendPropertyChanged("TypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IconName", DbType="NVarChar(100)")]
		public string IconName
		{
			get
			{
				return this._IconName;
			}
			set
			{
				if ((this._IconName != value))
				{
					this.SendPropertyChanging();
					this._IconName = value;
					this.SendPropertyChanged("IconName");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.REGIST")]
	public partial class REGIST : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USER_ID;
		
		private int _CLASS_ID;
		
		private System.Nullable<System.DateTime> _DATE_REG;
		
		private System.Nullable<bool> _CHECKIN;
		
		private EntityRef<CLASS> _CLASS;
		
		private EntityRef<USER> _USER;
		
		public REGIST()
		{
			this._CLASS = default(EntityRef<CLASS>);
			this._USER = default(EntityRef<USER>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USER_ID", DbType="NChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string USER_ID
		{
			get
			{
				return this._USER_ID;
			}
			set
			{
				if ((this._USER_ID != value))
				{
					this.SendPropertyChanging();
					this._USER_ID = value;
					this.SendPropertyChanged("USER_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CLASS_ID
		{
			get
			{
				return this._CLASS_ID;
			}
			set
			{
				if ((this._CLASS_ID != value))
				{
					this.SendPropertyChanging();
					this._CLASS_ID = value;
					this.SendPropertyChanged("CLASS_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_REG", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATE_REG
		{
			get
			{
				return this._DATE_REG;
			}
			set
			{
				if ((this._DATE_REG != value))
				{
					this.SendPropertyChanging();
					this._DATE_REG = value;
					this.SendPropertyChanged("DATE_REG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHECKIN", DbType="Bit")]
		public System.Nullable<bool> CHECKIN
		{
			get
			{
				return this._CHECKIN;
			}
			set
			{
				if ((this._CHECKIN != value))
				{
					this.SendPropertyChanging();
					this._CHECKIN = value;
					this.SendPropertyChanged("CHECKIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CLASS_REGIST", Storage="_CLASS", ThisKey="CLASS_ID", OtherKey="ClassId", IsForeignKey=true)]
		public CLASS CLASS
		{
			get
			{
				return this._CLASS.Entity;
			}
			set
			{
				if ((this._CLASS.Entity != value))
				{
					this.SendPropertyChanging();
					this._CLASS.Entity = value;
					this._CLASS_ID = ((value != null) ? value.ClassId : default(int));
					this.SendPropertyChanged("CLASS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="USER_REGIST", Storage="_USER", ThisKey="USER_ID", OtherKey="ID", IsForeignKey=true)]
		public USER USER
		{
			get
			{
				return this._USER.Entity;
			}
			set
			{
				USER previousValue = this._USER.Entity;
				if (((previousValue != value) 
							|| (this._USER.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._USER.Entity = null;
						previousValue.REGISTs.Remove(this);
					}
					this._USER.Entity = value;
					if ((value != null))
					{
						value.REGISTs.Add(this);
						this._USER_ID = value.ID;
					}
					else
					{
						this._USER_ID = default(string);
					}
					this.SendPropertyChanged("USER");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CHECKIN")]
	public partial class CHECKIN : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USER_ID;
		
		private int _CLASS_ID;
		
		private System.DateTime _CHECKIN_TIME;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USER_ID", DbType="NChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string USER_ID
		{
			get
			{
				return this._USER_ID;
			}
			set
			{
				if ((this._USER_ID != value))
				{
					this.SendPropertyChanging();
					this._USER_ID = value;
					this.SendPropertyChanged("USER_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CLASS_ID
		{
			get
			{
				return this._CLASS_ID;
			}
			set
			{
				if ((this._CLASS_ID != value))
				{
					this.SendPropertyChanging();
					this._CLASS_ID = value;
					this.SendPropertyChanged("CLASS_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHECKIN_TIME", DbType="DateTime NOT NULL")]
		public System.DateTime CHECKIN_TIME
		{
			get
			{
				return this._CHECKIN_TIME;
			}
			set
			{
				if ((this._CHECKIN_TIME != value))
				{
					this.SendPropertyChanging();
					this._CHECKIN_TIME = value;
					this.SendPropertyChanged("CHECKIN_TIME");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
