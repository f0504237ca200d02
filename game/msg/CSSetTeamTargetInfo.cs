/*
 * Holds a protobuf-serialized request that sets a team target id and a minimum and maximum level.
 * Each value is reachable through a property, which ProtoBuf uses via field numbers 1 to 3, and
 * through a get/set method pair, and both write the same backing field.
 */
using System;
using ProtoBuf;
namespace msg
{
    /// <summary>
    /// 设置队伍目标
    /// </summary>

    [Serializable, ProtoContract(Name = @"CSSetTeamTargetInfo")]
    public  class CSSetTeamTargetInfo : Utils.msg_base
    {
    
    
        private int _targetId = default(int);
        private int _minLv = default(int);
        private int _maxLv = default(int);
      public CSSetTeamTargetInfo(){}
      /// <summary>
      /// Copies the three values field by field from target, reading its properties directly, so
      /// target must not be null.
      /// </summary>
      public void UpdateCSSetTeamTargetInfo(CSSetTeamTargetInfo target)
      {
        _targetId = target.targetId;
        _minLv = target.minLv;
        _maxLv = target.maxLv;
      }
    /// <summary>
    /// IsRequired makes the serializer write this field even when it is zero, and the field numbers
    /// must stay fixed for the wire format.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"targetId", DataFormat = DataFormat.TwosComplement)]
		public int targetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        public int getTargetId(){ return _targetId;}
		public void setTargetId(int value)
		{
		    _targetId = value;
		}
    [ProtoMember(2, IsRequired = true, Name = @"minLv", DataFormat = DataFormat.TwosComplement)]
		public int minLv
        {
            get { return _minLv; }
            set { _minLv = value; }
        }

        public int getMinLv(){ return _minLv;}
		public void setMinLv(int value)
		{
		    _minLv = value;
		}
    [ProtoMember(3, IsRequired = true, Name = @"maxLv", DataFormat = DataFormat.TwosComplement)]
		public int maxLv
        {
            get { return _maxLv; }
            set { _maxLv = value; }
        }

        public int getMaxLv(){ return _maxLv;}
		public void setMaxLv(int value)
		{
		    _maxLv = value;
		}
    
    /// <summary>
    /// Ties this class to its message id constant in MsgDef.
    /// </summary>
    public override int _msgid()
    {
        return MsgDef.CSSetTeamTargetInfo;
    }}
}
