/*
 * Defines the protobuf-net contracts for removing a friend, pushing a relationship list, and
 * asking for and reporting players' online status. Each optional scalar is kept as a nullable
 * field; its Specified property reports presence, and the ShouldSerialize and Reset methods let
 * protobuf-net skip absent fields. Repeated fields are getter-only readonly lists that are filled
 * in place. Each Update method merges another instance into this one: scalars are copied only when
 * set, and lists are copied only when non-empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace msg
{
				/// <summary>
				/// Request to remove a friend, message id 3530. humanId unset is sent as absent,
				/// not as 0.
				/// </summary>
				[Serializable, ProtoContract(Name = @"CSRemoveFriend")]
				public  class CSRemoveFriend : Utils.msg_base
				{			
					private long? _humanId;
					private bool? _confirm;

					public CSRemoveFriend () {}

					/// <summary>
					/// A null target throws on the first Specified check. A specified false confirm
					/// in target overwrites a true one here, because presence is checked, not the
					/// value.
					/// </summary>
					public void UpdateCSRemoveFriend(CSRemoveFriend target) {
						if (target.humanIdSpecified) {
							_humanId = target.humanId;
						}
						if (target.confirmSpecified) {
							_confirm = target.confirm;
						}
					}
		
					[ProtoMember(1, IsRequired=false, Name=@"humanId", DataFormat = DataFormat.TwosComplement)]
					public long humanId
					{
						// Unset reads as 0, which the server cannot tell from a real id 0 unless
						// humanIdSpecified is also checked.
						get { return _humanId ?? default(long); }
						set { _humanId = value; }
					}
					public long getHumanId()
					{
						return _humanId ?? default(long);
					}
					public void setHumanId(long value) {
						_humanId = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool humanIdSpecified
					{
						get { return _humanId != null; }
						// Trace: with _humanId null, setting true makes value equal (null ==
						// null), so it stores this.humanId, which is 0. With _humanId 42, setting
						// true compares true with false and does nothing, so 42 is kept.
						set { if (value == (_humanId == null)) _humanId = value ? this.humanId : (long?)null; }
					}
					/// <summary>
					/// protobuf-net finds these two methods by name, so each must be spelled
					/// ShouldSerialize or Reset plus the exact member name, or the field is always
					/// written.
					/// </summary>
					private bool ShouldSerializehumanId() { return humanIdSpecified; }
					private void ResethumanId() { humanIdSpecified = false; }
		
					[ProtoMember(2, IsRequired=false, Name=@"confirm", DataFormat = DataFormat.Default)]
					public bool confirm
					{
						get { return _confirm ?? default(bool); }
						set { _confirm = value; }
					}
					public bool getConfirm()
					{
						return _confirm ?? default(bool);
					}
					public void setConfirm(bool value) {
						_confirm = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool confirmSpecified
					{
						get { return _confirm != null; }
						set { if (value == (_confirm == null)) _confirm = value ? this.confirm : (bool?)null; }
					}
					private bool ShouldSerializeconfirm() { return confirmSpecified; }
					private void Resetconfirm() { confirmSpecified = false; }
		
				/// <summary>
				/// Each message type returns its own MsgDef constant here; the item type
				/// DOnlineStatus has no such override.
				/// </summary>
				public override int _msgid()
				{
					return MsgDef.CSRemoveFriend;
				}
	}
				/// <summary>
				/// Server push of a relationship list, message id 3531.
				/// </summary>
				[Serializable, ProtoContract(Name = @"SCSyncRelationship")]
				public  class SCSyncRelationship : Utils.msg_base
				{			
					/// <summary>
					/// Both enums are nullable, so "absent" is kept apart from the value the
					/// getters fall back to.
					/// </summary>
					private ESyncRelationshipType? _syncType;
					private ERelationshipType? _type;
					private readonly List<msg.DRelationshipInfo> _list = new List<msg.DRelationshipInfo>();

					public SCSyncRelationship () {}

					public void UpdateSCSyncRelationship(SCSyncRelationship target) {
						if (target.syncTypeSpecified) {
							_syncType = target.syncType;
						}
						if (target.typeSpecified) {
							_type = target.type;
						}
						// The list is replaced only when target has items. An empty list in target
						// leaves this list untouched, so Update can never clear it.
						if (target.list.Count > 0) {
							_list.Clear();
							// The count is read once before the loop, and items are added in
							// target's order.
							for (int i = 0, count = target.list.Count; i < count; i++) {
								_list.Add(target.list[i]);
							}
						}
					}
		
					[ProtoMember(1, IsRequired=false, Name=@"syncType", DataFormat = DataFormat.TwosComplement)]
					public ESyncRelationshipType syncType
					{
						// An unset syncType reads as ALL, so a missing field and an explicit ALL
						// look the same unless syncTypeSpecified is checked.
						get { return _syncType ?? ESyncRelationshipType.ALL; }
						set { _syncType = value; }
					}
					public ESyncRelationshipType getSyncType()
					{
						return _syncType ?? ESyncRelationshipType.ALL;
					}
					public void setSyncType(ESyncRelationshipType value) {
						_syncType = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool syncTypeSpecified
					{
						get { return _syncType != null; }
						// Setting true on an unset syncType stores ALL, so the field is then
						// written as ALL rather than staying absent.
						set { if (value == (_syncType == null)) _syncType = value ? this.syncType : (ESyncRelationshipType?)null; }
					}
					private bool ShouldSerializesyncType() { return syncTypeSpecified; }
					private void ResetsyncType() { syncTypeSpecified = false; }
		
					[ProtoMember(2, IsRequired=false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
					public ERelationshipType type
					{
						// An unset type reads as FRIEND. Check typeSpecified before trusting it.
						get { return _type ?? ERelationshipType.FRIEND; }
						set { _type = value; }
					}
					public ERelationshipType getType()
					{
						return _type ?? ERelationshipType.FRIEND;
					}
					public void setType(ERelationshipType value) {
						_type = value;
					}
					[XmlIgnore, Browsable(false)]
					public bool typeSpecified
					{
						get { return _type != null; }
						// Setting true on an unset type stores FRIEND, and the field is then
						// written with that value.
						set { if (value == (_type == null)) _type = value ? this.type : (ERelationshipType?)null; }
					}
					private bool ShouldSerializetype() { return typeSpecified; }
					private void Resettype() { typeSpecified = false; }
		
					/// <summary>
					/// Repeated field: no Specified flag, and the getter-only readonly list is
					/// never null. protobuf-net adds decoded items to this existing list, so
					/// reading into a reused instance appends to old entries.
					/// </summary>
					[ProtoMember(3, Name=@"list", DataFormat = DataFormat.Default)]
					public List<msg.DRelationshipInfo> list
					{
						get { return _list; }
					}
		
				public override int _msgid()
				{
					return MsgDef.SCSyncRelationship;
				}
	}
				/// <summary>
				/// Request carrying only a list of player ids. It has no scalar fields and so no
				/// Specified flags.
				/// </summary>
				[Serializable, ProtoContract(Name = @"CSGetOnlineStatus")]
				public  class CSGetOnlineStatus : Utils.msg_base
				{			
					/// <summary>
					/// Ids are written one tag each, not packed. Duplicates are kept as sent.
					/// </summary>
					private readonly List<long> _human_ids = new List<long>();

					public CSGetOnlineStatus () {}

					public void UpdateCSGetOnlineStatus(CSGetOnlineStatus target) {
						// An empty target leaves the current ids in place. To send an empty
						// request, clear human_ids directly rather than merging an empty message.
						if (target.human_ids.Count > 0) {
							_human_ids.Clear();
							for (int i = 0, count = target.human_ids.Count; i < count; i++) {
								_human_ids.Add(target.human_ids[i]);
							}
						}
					}
		
					/// <summary>
					/// TwosComplement writes each long as a plain varint, so a negative id takes
					/// ten bytes per entry.
					/// </summary>
					[ProtoMember(1, Name=@"human_ids", DataFormat = DataFormat.TwosComplement)]
					public List<long> human_ids
					{
						get { return _human_ids; }
					}
		
				public override int _msgid()
				{
					return MsgDef.CSGetOnlineStatus;
				}
	}
						/// <summary>
						/// Item of SCSyncOnlineStatus.list. It has no _msgid override of its own.
						/// </summary>
						[Serializable, ProtoContract(Name = @"DOnlineStatus")]
						public  class DOnlineStatus: Utils.msg_base 
						{
					
							/// <summary>
							/// Same nullable scheme as the messages: null means not received or not
							/// set.
							/// </summary>
							private long? _human_id;
							private bool? _isOnline;

							public DOnlineStatus () {}

							/// <summary>
							/// Copies human_id and isOnline independently, so a target carrying
							/// only isOnline updates the status and keeps this entry's id.
							/// </summary>
							public void UpdateDOnlineStatus(DOnlineStatus target) {
								if (target.human_idSpecified) {
									_human_id = target.human_id;
								}
								if (target.isOnlineSpecified) {
									_isOnline = target.isOnline;
								}
							}
			
							[ProtoMember(1, IsRequired=false, Name=@"human_id", DataFormat = DataFormat.TwosComplement)]
							public long human_id
							{
								get { return _human_id ?? default(long); }
								set { _human_id = value; }
							}
							public long getHuman_id()
							{
								return _human_id ?? default(long);
							}
							public void setHuman_id(long value) {
								_human_id = value;
							}
							[XmlIgnore, Browsable(false)]
							public bool human_idSpecified
							{
								get { return _human_id != null; }
								// Setting true on an unset human_id stores 0, so the entry then
								// goes out with id 0.
								set { if (value == (_human_id == null)) _human_id = value ? this.human_id : (long?)null; }
							}
							private bool ShouldSerializehuman_id() { return human_idSpecified; }
							private void Resethuman_id() { human_idSpecified = false; }
				
							[ProtoMember(2, IsRequired=false, Name=@"isOnline", DataFormat = DataFormat.Default)]
							public bool isOnline
							{
								// Unset isOnline reads as false, the same as offline.
								// isOnlineSpecified tells the two apart.
								get { return _isOnline ?? default(bool); }
								set { _isOnline = value; }
							}
							public bool getIsOnline()
							{
								return _isOnline ?? default(bool);
							}
							public void setIsOnline(bool value) {
								_isOnline = value;
							}
							[XmlIgnore, Browsable(false)]
							public bool isOnlineSpecified
							{
								get { return _isOnline != null; }
								set { if (value == (_isOnline == null)) _isOnline = value ? this.isOnline : (bool?)null; }
							}
							private bool ShouldSerializeisOnline() { return isOnlineSpecified; }
							private void ResetisOnline() { isOnlineSpecified = false; }
				}
				[Serializable, ProtoContract(Name = @"SCSyncOnlineStatus")]
				public  class SCSyncOnlineStatus : Utils.msg_base
				{			
					/// <summary>
					/// Each DOnlineStatus is written as a nested message under field 1; entries are
					/// kept in the order received.
					/// </summary>
					private readonly List<msg.DOnlineStatus> _list = new List<msg.DOnlineStatus>();

					public SCSyncOnlineStatus () {}

					/// <summary>
					/// As with SCSyncRelationship, an empty target list leaves this list unchanged.
					/// </summary>
					public void UpdateSCSyncOnlineStatus(SCSyncOnlineStatus target) {
						// Clear runs before the copy so the result mirrors target's entries
						// instead of adding them after the old ones.
						if (target.list.Count > 0) {
							_list.Clear();
							for (int i = 0, count = target.list.Count; i < count; i++) {
								_list.Add(target.list[i]);
							}
						}
					}
		
					[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
					public List<msg.DOnlineStatus> list
					{
						get { return _list; }
					}
		
				public override int _msgid()
				{
					return MsgDef.SCSyncOnlineStatus;
				}
	}
}
