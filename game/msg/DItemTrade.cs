/*
 * Describes one trade listing as a nested protobuf-net message: a DItem plus three integers, each
 * reachable through a property and a getX/setX pair. It has no _msgid override, and in this code
 * it appears as the element type of the result messages' items lists. UpdateDItemTrade merges
 * another listing into this one.
 */
using System;
using ProtoBuf;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"DItemTrade")]
    public class DItemTrade : Utils.msg_base
    {
        
        private  msg.DItem _item;
        private  int _pricePer;
        private  int _numLeft;
        private  int _timeLeft;


        public DItemTrade() {
        }
        /// <summary>
        /// A null target.item leaves the current _item untouched rather than clearing it. Otherwise
        /// the data goes into this object's own DItem, created here on first use, so target's DItem
        /// instance is never stored in this object.
        /// </summary>
        public void  UpdateDItemTrade(msg.DItemTrade target)
        {
            if(target.item != null)
            {
                if (_item == null) 
                {
                    _item = new msg.DItem();
                }
                
                _item.UpdateDItem(target.item );
            }
            _pricePer = target.pricePer;
            _numLeft = target.numLeft;
            _timeLeft = target.timeLeft;
        }
        
        /// <summary>
        /// The item is a sub-message encoded with DataFormat.Default under tag 1. The property and
        /// the getItem/setItem pair hand out and store the reference itself.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"item", DataFormat = DataFormat.Default)]
        public msg.DItem item
        {
            get { return _item; }
            set { _item = value; }

        }
        
        public msg.DItem getItem() 
        {
            return _item;
        }
        
        public void setItem( msg.DItem value) 
        {
            _item = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"pricePer", DataFormat = DataFormat.TwosComplement)]
        public int pricePer
        {
            get { return _pricePer; }
            set { _pricePer = value; }

        }
        
        public int getPricePer() 
        {
            return _pricePer;
        }
        
        public void setPricePer( int value) 
        {
            _pricePer = value;
        }

        [ProtoMember(3, IsRequired = true, Name=@"numLeft", DataFormat = DataFormat.TwosComplement)]
        public int numLeft
        {
            get { return _numLeft; }
            set { _numLeft = value; }

        }
        
        public int getNumLeft() 
        {
            return _numLeft;
        }
        
        public void setNumLeft( int value) 
        {
            _numLeft = value;
        }

        [ProtoMember(4, IsRequired = true, Name=@"timeLeft", DataFormat = DataFormat.TwosComplement)]
        public int timeLeft
        {
            get { return _timeLeft; }
            set { _timeLeft = value; }

        }
        
        public int getTimeLeft() 
        {
            return _timeLeft;
        }
        
        public void setTimeLeft( int value) 
        {
            _timeLeft = value;
        }
    }
}
