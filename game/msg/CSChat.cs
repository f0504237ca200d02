/*
 * Client-to-server chat message with a required channel and content, an optional target key and
 * target name, and a repeated list of longs. The optional fields use nullable or null-able backing
 * fields, so "never set" can be told apart from 0 or "". The Specified properties and the
 * ShouldSerialize and Reset methods expose that state to the serializer, so unset fields are left
 * off the wire. UpdateCSChat merges another instance in: required fields always overwrite,
 * optional fields copy only when set, and the list is replaced only when the source list is
 * non-empty.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSChat")]
public class CSChat : msg_base
{
	private int _channel;
	private string _content;
	private long? _targetKey = default(long?);
	private string _targetName;
	private readonly List<long> _items = new List<long>();
    public CSChat(){}

	/// <summary>
	/// Channel and content are copied unconditionally, so a source with null content nulls ours. A
	/// target key or name that is unset in the source keeps our current value rather than clearing
	/// it.
	/// </summary>
	public void UpdateCSChat(CSChat target)
	{
		this._channel = target._channel;
		this._content = target._content;
		if (target.targetKeySpecified)
		{
			this._targetKey = target._targetKey;
		}
		if(target.targetNameSpecified)
		{
			this._targetName = target._targetName;
		}
		// An empty source list leaves ours as it is. With ours [1,2], a source of [] keeps [1,2],
		// while a source of [5,7] gives [5,7]. The values are longs, so the copy shares nothing
		// with the source.
		if(target.items.Count > 0)
		{
			this._items.Clear();
			for (int loop = 0; loop < target.items.Count; loop++)
			{
				this._items.Add(target.items[loop]);
			}
		}
	}
		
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
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long targetKey
        {
            // This reads 0 while unset, so use targetKeySpecified to tell "no target" apart from a
            // key that really is 0.
            get { return _targetKey ?? default(long); }
            set { _targetKey = value; }
        }

        public long getTargetKey()
        {
            return _targetKey ?? default(long);
        }

        public void setTargetKey(long value)
        {
            _targetKey = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool targetKeySpecified
        {
            get { return _targetKey != null; }
            set
            {
                // The branch runs only when the requested state differs from the current one.
                // Setting true while the field is null stores the getter's default (0), so the
                // field becomes present with value 0. Setting false while it is set nulls it. Any
                // other call changes nothing.
                if (value == (_targetKey == null))
                {
                    _targetKey = value
                        ? targetKey
                        : (long?)null;
                }
            }
        }

        /// <summary>
        /// The serializer calls this by naming convention, so targetKey is written only while
        /// _targetKey is non-null, even though the property itself never returns null.
        /// </summary>
        private bool ShouldSerializetargetKey()
        {
            return targetKeySpecified;
        }

        private void ResettargetKey()
        {
            targetKeySpecified = false;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"targetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string targetName
        {
            // This returns "" while unset, but only null counts as unset. Assigning "" makes the
            // name present and serialized, while assigning null removes it.
            get { return _targetName ?? ""; }
            set { _targetName = value; }
        }

        public string getTargetName()
        {
            return _targetName ?? "";
        }

        public void setTargetName(string value)
        {
            _targetName = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool targetNameSpecified
        {
            get { return _targetName != null; }
            set
            {
                if (value == (_targetName == null))
                {
                    _targetName = value
                        ? targetName
                        : (string)null;
                }
            }
        }

        private bool ShouldSerializetargetName()
        {
            return targetNameSpecified;
        }

        private void ResettargetName()
        {
            targetNameSpecified = false;
        }

		/// <summary>
		/// There is no setter, so deserialization and UpdateCSChat fill this same list instance,
		/// and callers add to the list rather than replace it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> items
		{
			get { return _items; }
		}
	public override int _msgid(){ return MsgDef.CSChat;}
} }
