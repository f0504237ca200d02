/*
 * Declares a reply carrying one required success flag, identified by MsgDef.SCAcquireAward.
 */
using System;
using UnityEngine;

namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCAcquireAward")]
	public class SCAcquireAward : Utils.msg_base
	{
		public SCAcquireAward()
		{
		}

		public void UpdateSCAcquireAward(SCAcquireAward target)
		{
            _isSuccess = target.isSuccess;
		}

		/// <summary>
		/// A plain bool has no absent state, so the merge always copies it, and IsRequired = true
		/// makes tag 1 mandatory on the wire.
		/// </summary>
		private bool _isSuccess;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess; }
			set { _isSuccess = value; }
		}

		public bool getIsSuccess()
		{
			return _isSuccess;
		}

		public void setIsSuccess( bool value )
		{
			_isSuccess = value;
		}


		public override int _msgid()
		{
			return MsgDef.SCAcquireAward;
		}

	}
}
