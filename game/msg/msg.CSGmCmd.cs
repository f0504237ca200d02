/*
 * Protobuf message with one required string field, command, tagged 1. The property,
 * getCommand/setCommand and UpdateCSGmCmd all share one backing field, and _msgid returns the
 * MsgDef identifier.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmCmd")]
	public class CSGmCmd : Utils.msg_base
	{
        private string _command;
		public CSGmCmd() {}
        /// <summary>
        /// Copies the reference itself, so a null command in target becomes null here.
        /// </summary>
        public void UpdateCSGmCmd(CSGmCmd target)
        {
            _command = target.command;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string command
		{
			get { return _command;}
			set { _command = value;}
		}

        public string getCommand()
        {
            return _command;
        }

        public void setCommand(string value)
        {
            _command = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmCmd;
        }

	}
}
