/*
 * Carries the server's answer to a login as a protobuf-net contract: an integer result code, a
 * reason string and three bool flags, all optional. Each value sits in a nullable field where null
 * means unset, and the getters fall back to 0, string.Empty or false. The Specified properties and
 * ShouldSerialize methods keep unset members out of the serialized output. UpdateSCLoginResult
 * merges only present values, and _msgid reports the id from MsgDef.
 */
using System;
using ProtoBuf;
using Utils;


namespace msg
{
	//登录返回
	[Serializable, ProtoContract(Name = "SCLoginResult")]
    public class SCLoginResult : Utils.msg_base
	{
		public SCLoginResult () {}
	
		/// <summary>
		/// A null code is unset; an explicit 0 is present and serialized, though resultCode reads 0
		/// in both cases.
		/// </summary>
		private int? _resultCode;
		private string _resultReason;
		private bool? _keyActivate;
		private bool? _isServerFull;
		private bool? _isNeedUpdate;
		/// <summary>
		/// Copies only the members target has set. A target with just isServerFull = true
		/// overwrites that flag and keeps the existing code and reason. A null target throws
		/// NullReferenceException.
		/// </summary>
		public void UpdateSCLoginResult(SCLoginResult target)
		{
			if(target.resultCodeSpecified)
			{
				this._resultCode = target.resultCode;
			}
			if(target.resultReasonSpecified)
			{
				this._resultReason = target.resultReason;
			}
			if(target.keyActivateSpecified)
			{
				this._keyActivate = target.keyActivate;
			}
			if(target.isServerFullSpecified)
			{
				this._isServerFull = target.isServerFull;
			}
			if(target.isNeedUpdateSpecified)
			{
				this._isNeedUpdate = target.isNeedUpdate;
			}
		}
	
		/// <summary>
		/// TwosComplement writes the int as a plain varint rather than zigzag, so a negative code
		/// takes ten bytes while small positive ones take one.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "resultCode", DataFormat = DataFormat.TwosComplement)]
		public int resultCode
		{
			get { return this._resultCode ?? default(int); }
			set { this._resultCode = value; }
		}
		public int getResultCode()
		{
			return this._resultCode ?? default(int);
		}
		public void setResultCode(int value)
		{
			this._resultCode = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool resultCodeSpecified
		{
			get { return this._resultCode != null; }
			set
			{
				// Setting true on an unset code stores 0. Setting false drops it to null. Nothing
				// changes if the state already matches.
				if(value == (this._resultCode == null))
				{
					this._resultCode = value ? resultCode : (int?)null;
				}
			}
		}
		private bool ShouldSerializeresultCode()
		{
			return resultCodeSpecified;
		}
		private void ResetresultCode()
		{
			resultCodeSpecified = false;
		}
		/// <summary>
		/// Presence depends only on null, so an empty reason string counts as set once assigned and
		/// is serialized.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "resultReason", DataFormat = DataFormat.Default)]
		public string resultReason
		{
			get { return this._resultReason ?? string.Empty; }
			set { this._resultReason = value; }
		}
		public string getResultReason()
		{
			return this._resultReason ?? string.Empty;
		}
		public void setResultReason(string value)
		{
			this._resultReason = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool resultReasonSpecified
		{
			get { return this._resultReason != null; }
			set
			{
				if(value == (this._resultReason == null))
				{
					this._resultReason = value ? resultReason : (string)null;
				}
			}
		}
		/// <summary>
		/// Found by name by the serializer, keeping an unset reason out of the output.
		/// </summary>
		private bool ShouldSerializeresultReason()
		{
			return resultReasonSpecified;
		}
		private void ResetresultReason()
		{
			resultReasonSpecified = false;
		}
		/// <summary>
		/// Field 3 reads false when unset; check keyActivateSpecified to tell that apart from an
		/// explicit false.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "keyActivate", DataFormat = DataFormat.Default)]
		public bool keyActivate
		{
			get { return this._keyActivate ?? false; }
			set { this._keyActivate = value; }
		}
		public bool getKeyActivate()
		{
			return this._keyActivate ?? false;
		}
		public void setKeyActivate(bool value)
		{
			this._keyActivate = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool keyActivateSpecified
		{
			get { return this._keyActivate != null; }
			set
			{
				if(value == (this._keyActivate == null))
				{
					this._keyActivate = value ? keyActivate : (bool?)null;
				}
			}
		}
		private bool ShouldSerializekeyActivate()
		{
			return keyActivateSpecified;
		}
		private void ResetkeyActivate()
		{
			keyActivateSpecified = false;
		}
		/// <summary>
		/// Field 4, same pattern and false fallback.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "isServerFull", DataFormat = DataFormat.Default)]
		public bool isServerFull
		{
			get { return this._isServerFull ?? false; }
			set { this._isServerFull = value; }
		}
		public bool getIsServerFull()
		{
			return this._isServerFull ?? false;
		}
		public void setIsServerFull(bool value)
		{
			this._isServerFull = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isServerFullSpecified
		{
			get { return this._isServerFull != null; }
			set
			{
				if(value == (this._isServerFull == null))
				{
					this._isServerFull = value ? isServerFull : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisServerFull()
		{
			return isServerFullSpecified;
		}
		private void ResetisServerFull()
		{
			isServerFullSpecified = false;
		}
		/// <summary>
		/// Field 5, the last member of this contract.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "isNeedUpdate", DataFormat = DataFormat.Default)]
		public bool isNeedUpdate
		{
			get { return this._isNeedUpdate ?? false; }
			set { this._isNeedUpdate = value; }
		}
		public bool getIsNeedUpdate()
		{
			return this._isNeedUpdate ?? false;
		}
		public void setIsNeedUpdate(bool value)
		{
			this._isNeedUpdate = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isNeedUpdateSpecified
		{
			get { return this._isNeedUpdate != null; }
			set
			{
				if(value == (this._isNeedUpdate == null))
				{
					this._isNeedUpdate = value ? isNeedUpdate : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisNeedUpdate()
		{
			return isNeedUpdateSpecified;
		}
		private void ResetisNeedUpdate()
		{
			isNeedUpdateSpecified = false;
		}
		/// <summary>
		/// Returns the id MsgDef assigns to this response type.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.SCLoginResult;
		}
	}
}
