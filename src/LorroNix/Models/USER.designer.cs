#pragma warning disable 1591

namespace LorroNix.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[USER]")]
	public class USER : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ID;
		
		private string _FULLNAME;
		
		private string _EMAIL;
		
		private string _PHONE;
		
		private string _STUDENT;
		
		private string _SCHOOL;
		
		private string _CLASS;
		
		private string _CITY;
		
		private System.Nullable<System.DateTime> _DOB;
		
		private int _NO;

		private string _GoogleId;

        private string _PictureUrl;

        private System.Nullable<bool> _IsEmailSent;
		
		private System.Nullable<System.DateTime> _EmailSentDate;
		
		private string _EmailError;
		
		private EntitySet<REGIST> _REGISTs;
		public USER()
		{
			this._REGISTs = new EntitySet<REGIST>(new Action<REGIST>(this.attach_REGISTs), new Action<REGIST>(this.detach_REGISTs));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="NChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ID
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FULLNAME", DbType="NVarChar(300)")]
		public string FULLNAME
		{
			get
			{
				return this._FULLNAME;
			}
			set
			{
				if ((this._FULLNAME != value))
				{
					this.SendPropertyChanging();
					this._FULLNAME = value;
					this.SendPropertyChanged("FULLNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMAIL", DbType="NChar(50)")]
		public string EMAIL
		{
			get
			{
				return this._EMAIL;
			}
			set
			{
				if ((this._EMAIL != value))
				{
					this.SendPropertyChanging();
					this._EMAIL = value;
					this.SendPropertyChanged("EMAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PHONE", DbType="NChar(20)")]
		public string PHONE
		{
			get
			{
				return this._PHONE;
			}
			set
			{
				if ((this._PHONE != value))
				{
					this.SendPropertyChanging();
					this._PHONE = value;
					this.SendPropertyChanged("PHONE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STUDENT", DbType="NVarChar(100)")]
		public string STUDENT
		{
			get
			{
				return this._STUDENT;
			}
			set
			{
				if ((this._STUDENT != value))
				{
					this.SendPropertyChanging();
					this._STUDENT = value;
					this.SendPropertyChanged("STUDENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCHOOL", DbType="NVarChar(150)")]
		public string SCHOOL
		{
			get
			{
				return this._SCHOOL;
			}
			set
			{
				if ((this._SCHOOL != value))
				{
					this.SendPropertyChanging();
					this._SCHOOL = value;
					this.SendPropertyChanged("SCHOOL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS", DbType="NVarChar(100)")]
		public string CLASS
		{
			get
			{
				return this._CLASS;
			}
			set
			{
				if ((this._CLASS != value))
				{
					this.SendPropertyChanging();
					this._CLASS = value;
					this.SendPropertyChanged("CLASS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITY", DbType="NVarChar(100)")]
		public string CITY
		{
			get
			{
				return this._CITY;
			}
			set
			{
				if ((this._CITY != value))
				{
					this.SendPropertyChanging();
					this._CITY = value;
					this.SendPropertyChanged("CITY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOB", DbType="Date")]
		public System.Nullable<System.DateTime> DOB
		{
			get
			{
				return this._DOB;
			}
			set
			{
				if ((this._DOB != value))
				{
					this.SendPropertyChanging();
					this._DOB = value;
					this.SendPropertyChanged("DOB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NO", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NO
		{
			get
			{
				return this._NO;
			}
			set
			{
				if ((this._NO != value))
				{
					this.SendPropertyChanging();
					this._NO = value;
					this.SendPropertyChanged("NO");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoogleId", DbType="NVarChar(255)")]
		public string GoogleId
		{
			get
			{
				return this._GoogleId;
			}
			set
			{
				if ((this._GoogleId != value))
				{
					this.SendPropertyChanging();
					this._GoogleId = value;
					this.SendPropertyChanged("GoogleId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PictureUrl", DbType="NVarChar(MAX)")]
		public string PictureUrl
		{
			get
			{
				return this._PictureUrl;
			}
			set
			{
				if ((this._PictureUrl != value))
				{
					this.SendPropertyChanging();
					this._PictureUrl = value;
					this.SendPropertyChanged("PictureUrl");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEmailSent", DbType="Bit")]
		public System.Nullable<bool> IsEmailSent
		{
			get
			{
				return this._IsEmailSent;
			}
			set
			{
				if ((this._IsEmailSent != value))
				{
					this.SendPropertyChanging();
					this._IsEmailSent = value;
					this.SendPropertyChanged("IsEmailSent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSentDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EmailSentDate
		{
			get
			{
				return this._EmailSentDate;
			}
			set
			{
				if ((this._EmailSentDate != value))
				{
					this.SendPropertyChanging();
					this._EmailSentDate = value;
					this.SendPropertyChanged("EmailSentDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailError", DbType="NVarChar(MAX)")]
		public string EmailError
		{
			get
			{
				return this._EmailError;
			}
			set
			{
				if ((this._EmailError != value))
				{
					this.SendPropertyChanging();
					this._EmailError = value;
					this.SendPropertyChanged("EmailError");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="USER_REGIST", Storage="_REGISTs", ThisKey="ID", OtherKey="USER_ID")]
		public EntitySet<REGIST> REGISTs
		{
			get
			{
				return this._REGISTs;
			}
			set
			{
				this._REGISTs.Assign(value);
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
		
		private void attach_REGISTs(REGIST entity)
		{
			this.SendPropertyChanging();
			entity.USER = this;
		}
		
		private void detach_REGISTs(REGIST entity)
		{
			this.SendPropertyChanging();
			entity.USER = null;
		}
	}
}
#pragma warning restore 1591
