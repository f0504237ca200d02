/*
 * Carries a client login request as a protobuf-net contract with one required string and four
 * optional strings. Each optional value lives in a nullable field where null means unset, and its
 * property reads back string.Empty instead. The paired Specified flag and ShouldSerialize method
 * let the serializer write only the fields that were set. UpdateCSLogin merges another instance
 * into this one, and _msgid ties the type to its message id.
 */
using System;
using ProtoBuf;
using Utils;


namespace msg
{
	//登录
	[Serializable, ProtoContract(Name = "CSLogin")]
    public class CSLogin : Utils.msg_base
	{
		public CSLogin () {}
	
		/// <summary>
		/// Backs the required field; unlike the optional ones it has no null fallback, so an unset
		/// account reads back as null, through both the property and getAccount.
		/// </summary>
		private string _account;
		/// <summary>
		/// Null in this and the next three fields means the member was never set and is left out of
		/// serialization.
		/// </summary>
		private string _password;
		private string _token;
		private string _serviceid;
		private string _version;
		/// <summary>
		/// Merges target into this instance. account is copied as is, even when null, while each
		/// optional field is copied only when target has it set, so unset members of target never
		/// erase values here. A null target throws NullReferenceException.
		/// </summary>
		public void UpdateCSLogin(CSLogin target)
		{
			this._account = target.account;
			if(target.passwordSpecified)
			{
				this._password = target.password;
			}
			if(target.tokenSpecified)
			{
				this._token = target.token;
			}
			if(target.serviceidSpecified)
			{
				this._serviceid = target.serviceid;
			}
			if(target.versionSpecified)
			{
				this._version = target.version;
			}
		}
	
		/// <summary>
		/// Field 1 is marked required, so it has no Specified flag or ShouldSerialize companion
		/// like fields 2 to 5.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "account", DataFormat = DataFormat.Default)]
		public string account
		{
			get { return this._account; }
			set { this._account = value; }
		}
		public string getAccount()
		{
			return this._account;
		}
		public void setAccount(string value)
		{
			this._account = value;
		}
		[ProtoMember(2, IsRequired = false, Name = "password", DataFormat = DataFormat.Default)]
		public string password
		{
			get { return this._password ?? string.Empty; }
			set { this._password = value; }
		}
		public string getPassword()
		{
			return this._password ?? string.Empty;
		}
		public void setPassword(string value)
		{
			this._password = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool passwordSpecified
		{
			get { return this._password != null; }
			set
			{
				// Setting true on an unset field stores string.Empty, the getter's fallback.
				// Setting false clears it to null. Setting the state it already has changes
				// nothing, so a stored password is never overwritten here.
				if(value == (this._password == null))
				{
					this._password = value ? password : (string)null;
				}
			}
		}
		/// <summary>
		/// Found by name by the serializer, so password is written only while non-null; an explicit
		/// empty string still counts as set.
		/// </summary>
		private bool ShouldSerializepassword()
		{
			return passwordSpecified;
		}
		private void Resetpassword()
		{
			passwordSpecified = false;
		}
		[ProtoMember(3, IsRequired = false, Name = "token", DataFormat = DataFormat.Default)]
		public string token
		{
			get { return this._token ?? string.Empty; }
			set { this._token = value; }
		}
		public string getToken()
		{
			return this._token ?? string.Empty;
		}
		public void setToken(string value)
		{
			this._token = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool tokenSpecified
		{
			get { return this._token != null; }
			set
			{
				if(value == (this._token == null))
				{
					this._token = value ? token : (string)null;
				}
			}
		}
		private bool ShouldSerializetoken()
		{
			return tokenSpecified;
		}
		private void Resettoken()
		{
			tokenSpecified = false;
		}
		[ProtoMember(4, IsRequired = false, Name = "serviceid", DataFormat = DataFormat.Default)]
		public string serviceid
		{
			get { return this._serviceid ?? string.Empty; }
			set { this._serviceid = value; }
		}
		public string getServiceid()
		{
			return this._serviceid ?? string.Empty;
		}
		public void setServiceid(string value)
		{
			this._serviceid = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool serviceidSpecified
		{
			get { return this._serviceid != null; }
			set
			{
				if(value == (this._serviceid == null))
				{
					this._serviceid = value ? serviceid : (string)null;
				}
			}
		}
		private bool ShouldSerializeserviceid()
		{
			return serviceidSpecified;
		}
		private void Resetserviceid()
		{
			serviceidSpecified = false;
		}
		[ProtoMember(5, IsRequired = false, Name = "version", DataFormat = DataFormat.Default)]
		public string version
		{
			get { return this._version ?? string.Empty; }
			set { this._version = value; }
		}
		public string getVersion()
		{
			return this._version ?? string.Empty;
		}
		public void setVersion(string value)
		{
			this._version = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool versionSpecified
		{
			get { return this._version != null; }
			set
			{
				if(value == (this._version == null))
				{
					this._version = value ? version : (string)null;
				}
			}
		}
		private bool ShouldSerializeversion()
		{
			return versionSpecified;
		}
		private void Resetversion()
		{
			versionSpecified = false;
		}
		/// <summary>
		/// Returns the id MsgDef assigns to this request type, overriding the base class.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.CSLogin;
		}
	}
}
