/*
 * Holds six integer values as one protobuf-net message, each exposed both as a property and as a
 * getX/setX method pair over the same backing field. UpdateCSTradeQuery copies all six from
 * another instance, and _msgid supplies the id for this message type. Every field is marked
 * IsRequired, so protobuf-net writes each one even when it holds 0. TwosComplement encodes them as
 * plain varints.
 */
using System;
using ProtoBuf;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"CSTradeQuery")]
    public class CSTradeQuery : Utils.msg_base
    {

        /// <summary>
        /// The properties, the get/set methods and UpdateCSTradeQuery all read and write these
        /// fields directly, so all three routes see the same state.
        /// </summary>
        private  int _mtype;
        private  int _stype;
        private  int _level;
        private  int _color;
        private  int _sort;
        private  int _page;


        public CSTradeQuery() {
        }
        /// <summary>
        /// Overwrites every field with target's values unconditionally. Target must not be null,
        /// because its properties are read without a check. Passing this instance itself leaves it
        /// unchanged.
        /// </summary>
        public void  UpdateCSTradeQuery(msg.CSTradeQuery target)
        {
            _mtype = target.mtype;
            _stype = target.stype;
            _level = target.level;
            _color = target.color;
            _sort = target.sort;
            _page = target.page;
        }
        
        /// <summary>
        /// Tag 1 is the field's wire identity, so renumbering it breaks agreement with any peer
        /// using the current numbering. With TwosComplement, a negative value takes ten bytes on
        /// the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"mtype", DataFormat = DataFormat.TwosComplement)]
        public int mtype
        {
            get { return _mtype; }
            set { _mtype = value; }

        }
        
        public int getMtype() 
        {
            return _mtype;
        }
        
        public void setMtype( int value) 
        {
            _mtype = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"stype", DataFormat = DataFormat.TwosComplement)]
        public int stype
        {
            get { return _stype; }
            set { _stype = value; }

        }
        
        public int getStype() 
        {
            return _stype;
        }
        
        public void setStype( int value) 
        {
            _stype = value;
        }

        [ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }

        }
        
        public int getLevel() 
        {
            return _level;
        }
        
        public void setLevel( int value) 
        {
            _level = value;
        }

        [ProtoMember(4, IsRequired = true, Name=@"color", DataFormat = DataFormat.TwosComplement)]
        public int color
        {
            get { return _color; }
            set { _color = value; }

        }
        
        public int getColor() 
        {
            return _color;
        }
        
        public void setColor( int value) 
        {
            _color = value;
        }

        [ProtoMember(5, IsRequired = true, Name=@"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }

        }
        
        public int getSort() 
        {
            return _sort;
        }
        
        public void setSort( int value) 
        {
            _sort = value;
        }

        [ProtoMember(6, IsRequired = true, Name=@"page", DataFormat = DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }

        }
        
        public int getPage() 
        {
            return _page;
        }
        
        public void setPage( int value) 
        {
            _page = value;
        }

        // msgid

		public override int _msgid()
        {
		    // Overrides msg_base so this message reports its own MsgDef constant as its id.
		    return MsgDef.CSTradeQuery;
        }

    }
}
