/*
 * Server-to-client message with two required fields: an int bossSn and a bool start. Both are
 * copied unconditionally by UpdateSCBossMusic, and _msgid gives the id.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCBossMusic")]
public class SCBossMusic : msg_base
{
	private int _bossSn;
	private bool _start;
    public SCBossMusic(){}

	public void UpdateSCBossMusic(SCBossMusic target)
	{
		this._bossSn = target._bossSn;
		this._start = target._start;
	}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bossSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bossSn
		{
			get { return _bossSn; }
			set { _bossSn = value; }
		}

        public int getBossSn()
        {
            return _bossSn;
        }

        public void setBossSn(int value)
        {
            _bossSn = value;
        }
		/// <summary>
		/// Because this field is required, false is still written explicitly rather than omitted,
		/// so the receiver can tell off from missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool start
		{
			get { return _start; }
			set { _start = value; }
		}

        public bool getStart()
        {
            return _start;
        }

        public void setStart(bool value)
        {
            _start = value;
        }
	public override int _msgid(){ return MsgDef.SCBossMusic;}
} }
