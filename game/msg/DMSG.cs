/*
 * Chat record with six required fields (channel, content, sender id, name, VIP level and model
 * value) and three optional ones (sender union position, receiver id and receiver name). SCChat
 * carries it as its payload. The optional fields keep nullable or null-able backing values, and
 * the Specified, ShouldSerialize and Reset members let the serializer omit the ones that are
 * unset. UpdateDMSG overwrites required fields outright and copies optional ones only when the
 * source has them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
/// <summary>
/// This type has no _msgid override of its own here. In this code it travels only inside
/// SCChat.msg.
/// </summary>
[Serializable, ProtoContract(Name=@"DMSG")]
public class DMSG : msg_base
{
	private int _channel;
	private string _content;
	private long _sendHumanId;
	private string _sendHumanName;
	private int _sendHumanVipLevel;
	private string _sendHumanModelSn;
	private int? _sendHumanUnionPos = default(int?);
	private long? _receiveHumanId = default(long?);
	private string _receiveHumanName;
    public DMSG(){}

	/// <summary>
	/// SCChat's merge calls this to fold a received record into its existing DMSG, so the rules
	/// here decide what survives when a chat message is updated.
	/// </summary>
	public void UpdateDMSG(DMSG target)
	{
		// These six required fields are copied even when the source holds null strings or zeros,
		// so the source fully defines them.
		this._channel = target._channel;
		this._content = target._content;
		this._sendHumanId = target._sendHumanId;
		this._sendHumanName = target._sendHumanName;
		this._sendHumanVipLevel = target._sendHumanVipLevel;
		this._sendHumanModelSn = target._sendHumanModelSn;
		// If the source lacks a union position, receiver id or receiver name, the previous values
		// stay. A reused DMSG can therefore keep an old receiver from an earlier update.
		if (target.sendHumanUnionPosSpecified)
		{
			this._sendHumanUnionPos = target._sendHumanUnionPos;
		}
		if(target.receiveHumanIdSpecified)
		{
			this._receiveHumanId = target._receiveHumanId;
		}
		if(target.receiveHumanNameSpecified)
		{
			this._receiveHumanName = target._receiveHumanName;
		}
	}
		
		/// <summary>
		/// IsRequired means channel is written even when it is 0, so it always appears in the
		/// encoded record.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int channel
		{
			get { return _channel; }
			set { _channel = value; }
		}

        public int getChannel()
        {
            return _channel;
        }

        public void setChannel(int value)
        {
            _channel = value;
        }
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

        public string getContent()
        {
            return _content;
        }

        public void setContent(string value)
        {
            _content = value;
        }
		/// <summary>
		/// This is an int64 varint. A negative sender id would be encoded with ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sendHumanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long sendHumanId
		{
			get { return _sendHumanId; }
			set { _sendHumanId = value; }
		}

        public long getSendHumanId()
        {
            return _sendHumanId;
        }

        public void setSendHumanId(long value)
        {
            _sendHumanId = value;
        }
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sendHumanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sendHumanName
		{
			get { return _sendHumanName; }
			set { _sendHumanName = value; }
		}

        public string getSendHumanName()
        {
            return _sendHumanName;
        }

        public void setSendHumanName(string value)
        {
            _sendHumanName = value;
        }
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sendHumanVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sendHumanVipLevel
		{
			get { return _sendHumanVipLevel; }
			set { _sendHumanVipLevel = value; }
		}

        public int getSendHumanVipLevel()
        {
            return _sendHumanVipLevel;
        }

        public void setSendHumanVipLevel(int value)
        {
            _sendHumanVipLevel = value;
        }
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sendHumanModelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sendHumanModelSn
		{
			get { return _sendHumanModelSn; }
			set { _sendHumanModelSn = value; }
		}

        public string getSendHumanModelSn()
        {
            return _sendHumanModelSn;
        }

        public void setSendHumanModelSn(string value)
        {
            _sendHumanModelSn = value;
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sendHumanUnionPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sendHumanUnionPos
        {
            // This returns 0 while unset. Check sendHumanUnionPosSpecified before treating 0 as a
            // real position.
            get { return _sendHumanUnionPos ?? default(int); }
            set { _sendHumanUnionPos = value; }
        }

        public int getSendHumanUnionPos()
        {
            return _sendHumanUnionPos ?? default(int);
        }

        public void setSendHumanUnionPos(int value)
        {
            _sendHumanUnionPos = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sendHumanUnionPosSpecified
        {
            get { return _sendHumanUnionPos != null; }
            set
            {
                // Setting true on an unset field stores 0 and marks it present. Setting false on a
                // set field nulls it. Requests that match the current state do nothing.
                if (value == (_sendHumanUnionPos == null))
                {
                    _sendHumanUnionPos = value
                        ? sendHumanUnionPos
                        : (int?)null;
                }
            }
        }

        /// <summary>
        /// This naming convention makes the serializer skip field 7 while _sendHumanUnionPos is
        /// null.
        /// </summary>
        private bool ShouldSerializesendHumanUnionPos()
        {
            return sendHumanUnionPosSpecified;
        }

        /// <summary>
        /// This goes through the Specified setter, so resetting an already-null field is a no-op.
        /// </summary>
        private void ResetsendHumanUnionPos()
        {
            sendHumanUnionPosSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"receiveHumanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long receiveHumanId
        {
            get { return _receiveHumanId ?? default(long); }
            set { _receiveHumanId = value; }
        }

        public long getReceiveHumanId()
        {
            return _receiveHumanId ?? default(long);
        }

        public void setReceiveHumanId(long value)
        {
            _receiveHumanId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool receiveHumanIdSpecified
        {
            get { return _receiveHumanId != null; }
            set
            {
                if (value == (_receiveHumanId == null))
                {
                    _receiveHumanId = value
                        ? receiveHumanId
                        : (long?)null;
                }
            }
        }

        private bool ShouldSerializereceiveHumanId()
        {
            return receiveHumanIdSpecified;
        }

        private void ResetreceiveHumanId()
        {
            receiveHumanIdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"receiveHumanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string receiveHumanName
        {
            // This returns "" when unset, but only null counts as absent. An explicit "" is still
            // written as field 9.
            get { return _receiveHumanName ?? ""; }
            set { _receiveHumanName = value; }
        }

        public string getReceiveHumanName()
        {
            return _receiveHumanName ?? "";
        }

        public void setReceiveHumanName(string value)
        {
            _receiveHumanName = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool receiveHumanNameSpecified
        {
            get { return _receiveHumanName != null; }
            set
            {
                if (value == (_receiveHumanName == null))
                {
                    // Turning this on for a missing name stores "", which makes the field present
                    // with an empty string.
                    _receiveHumanName = value
                        ? receiveHumanName
                        : (string)null;
                }
            }
        }

        private bool ShouldSerializereceiveHumanName()
        {
            return receiveHumanNameSpecified;
        }

        private void ResetreceiveHumanName()
        {
            receiveHumanNameSpecified = false;
        }
} }
