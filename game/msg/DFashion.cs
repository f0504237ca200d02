/*
 * Holds one protobuf-net record of optional integers, an int list and a flag, using the same
 * presence tracking as the other messages: nullable backing fields that read 0 or false when
 * absent, Specified flags and ShouldSerialize hooks that keep absent values out of the output.
 * UpdateDFashion merges another instance into this one, taking only the values present in it.
 * Unlike the other msg_base subclasses shown, it does not override _msgid.
 */
using System;
using UnityEngine;

namespace msg
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DFashion")]
	public class DFashion : Utils.msg_base
	{
		public DFashion() {}

		/// <summary>
		/// Copies each scalar only when target has it, so absent values keep the current ones.
		/// Example: this holds outsideColour 2 and validTime 100, target has only validTime 50, and
		/// the result keeps outsideColour 2 with validTime 50.
		/// </summary>
		public void UpdateDFashion(DFashion target)
		{
		    if (target.snSpecified) {
		        _sn = target.sn;
		    }
		    if (target.opStatusSpecified) {
		        _opStatus = target.opStatus;
		    }
		    if (target.outsideColourSpecified) {
		        _outsideColour = target.outsideColour;
		    }
		    if (target.insideColourSpecified) {
		        _insideColour = target.insideColour;
		    }

		    // The list is replaced only when target's list is non-empty; an empty incoming list
		    // leaves current entries, and Clear keeps them from piling up across merges.
		    if (target.colourLockStatus.Count > 0) {
		        _colourLockStatus.Clear();
		        for (int i = 0; i < target.colourLockStatus.Count; i++) {
		            _colourLockStatus.Add(target.colourLockStatus[i]);
		        }
		    }
		    if (target.validTimeSpecified) {
		        _validTime = target.validTime;
		    }
		    if (target.redPointSpecified) {
		        _redPoint = target.redPoint;
		    }
		}

		private int? _sn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? 0; }
			set { _sn = value; }
		}

		public int getSn()
		{
			return _sn ?? 0;
		}

		public void setSn( int value )
		{
			_sn = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
		}

		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }

		/// <summary>
		/// opStatus, outsideColour, insideColour and validTime follow sn's pattern under tags 2, 3,
		/// 4 and 6.
		/// </summary>
		private int? _opStatus;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"opStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opStatus
		{
			get { return _opStatus ?? 0; }
			set { _opStatus = value; }
		}

		public int getOpStatus()
		{
			return _opStatus ?? 0;
		}

		public void setOpStatus( int value )
		{
			_opStatus = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool opStatusSpecified
		{
			get { return _opStatus != null; }
			// Example: with _opStatus null, setting opStatusSpecified to true stores 0 and marks
			// it present; setting it to false clears it to null; repeating either assignment
			// changes nothing.
			set { if (value == (_opStatus == null)) _opStatus = value ? opStatus : (int?)null; }
		}

		private bool ShouldSerializeopStatus() { return opStatusSpecified; }
		private void ResetopStatus() { opStatusSpecified = false; }

		private int? _outsideColour;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"outsideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int outsideColour
		{
			get { return _outsideColour ?? 0; }
			set { _outsideColour = value; }
		}

		public int getOutsideColour()
		{
			return _outsideColour ?? 0;
		}

		public void setOutsideColour( int value )
		{
			_outsideColour = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool outsideColourSpecified
		{
			get { return _outsideColour != null; }
			set { if (value == (_outsideColour == null)) _outsideColour = value ? outsideColour : (int?)null; }
		}

		private bool ShouldSerializeoutsideColour() { return outsideColourSpecified; }
		private void ResetoutsideColour() { outsideColourSpecified = false; }

		private int? _insideColour;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"insideColour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int insideColour
		{
			get { return _insideColour ?? 0; }
			set { _insideColour = value; }
		}

		public int getInsideColour()
		{
			return _insideColour ?? 0;
		}

		public void setInsideColour( int value )
		{
			_insideColour = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool insideColourSpecified
		{
			get { return _insideColour != null; }
			set { if (value == (_insideColour == null)) _insideColour = value ? insideColour : (int?)null; }
		}

		private bool ShouldSerializeinsideColour() { return insideColourSpecified; }
		private void ResetinsideColour() { insideColourSpecified = false; }

		/// <summary>
		/// Never null and never reassigned, so callers change it in place; IsPacked is not set, so
		/// each int goes out as its own tagged varint.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _colourLockStatus = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name = @"colourLockStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> colourLockStatus { get { return _colourLockStatus; } }

		private int? _validTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"validTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int validTime
		{
			get { return _validTime ?? 0; }
			set { _validTime = value; }
		}

		public int getValidTime()
		{
			return _validTime ?? 0;
		}

		public void setValidTime( int value )
		{
			_validTime = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool validTimeSpecified
		{
			get { return _validTime != null; }
			set { if (value == (_validTime == null)) _validTime = value ? validTime : (int?)null; }
		}

		private bool ShouldSerializevalidTime() { return validTimeSpecified; }
		private void ResetvalidTime() { validTimeSpecified = false; }

		/// <summary>
		/// Absent reads as false; only redPointSpecified tells a missing flag from an explicit
		/// false.
		/// </summary>
		private bool? _redPoint;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"redPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool redPoint
		{
			get { return _redPoint ?? false; }
			set { _redPoint = value; }
		}

		public bool getRedPoint()
		{
			return _redPoint ?? false;
		}

		public void setRedPoint( bool value )
		{
			_redPoint = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable( false )]
		public bool redPointSpecified
		{
			get { return _redPoint != null; }
			set { if (value == (_redPoint == null)) _redPoint = value ? redPoint : (bool?)null; }
		}

		private bool ShouldSerializeredPoint() { return redPointSpecified; }
		private void ResetredPoint() { redPointSpecified = false; }
	}
}
