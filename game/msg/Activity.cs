/*
 * Declares four protobuf-net message classes for activity data, each tied to a MsgDef id through
 * its _msgid override. CSActivityFlag carries no fields, SCActivityFlag a single bool,
 * CSDetailActive a single int, and SCDetailActive two strings plus a list of DActivityGoal
 * entries. Every scalar here is a plain field marked IsRequired, with no presence tracking. Each
 * Update method therefore copies the scalars from the source without checking them, while the goal
 * list is replaced only when the source actually holds entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSActivityFlag")]
    public class CSActivityFlag : Utils.msg_base
    {
        /// <summary>
        /// The message has no fields, so there is nothing to copy and the instance is left as it
        /// was.
        /// </summary>
        public void UpdateCSActivityFlag(CSActivityFlag target)
        {
        }
        public override int _msgid() { return MsgDef.CSActivityFlag; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCActivityFlag")]
    public class SCActivityFlag : Utils.msg_base
    {
        private bool _canObtain;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it holds false, so the
        /// receiver always gets an explicit value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"canObtain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool canObtain
        {
            get { return _canObtain; }
            set { _canObtain = value; }
        }
        public bool getCanObtain() { return _canObtain; }
        public void setCanObtain(bool value) { _canObtain = value; }
        /// <summary>
        /// Copies without a presence check, because a required bool has no absent state. A null
        /// target throws NullReferenceException when canObtain is read.
        /// </summary>
        public void UpdateSCActivityFlag(SCActivityFlag target)
        {
            _canObtain = target.canObtain;
        }
        public override int _msgid() { return MsgDef.SCActivityFlag; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSDetailActive")]
    public class CSDetailActive : Utils.msg_base
    {
        private int _activitySN;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activitySN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activitySN
        {
            get { return _activitySN; }
            set { _activitySN = value; }
        }
        public int getActivitySN() { return _activitySN; }
        public void setActivitySN(int value) { _activitySN = value; }
        /// <summary>
        /// Overwrites activitySN with the source's value, including 0.
        /// </summary>
        public void UpdateCSDetailActive(CSDetailActive target)
        {
            _activitySN = target.activitySN;
        }
        public override int _msgid() { return MsgDef.CSDetailActive; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCDetailActive")]
    public class SCDetailActive : Utils.msg_base
    {
        private string _activeTile2;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activeTile2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activeTile2
        {
            get { return _activeTile2; }
            set { _activeTile2 = value; }
        }
        public string getActiveTile2() { return _activeTile2; }
        public void setActiveTile2(string value) { _activeTile2 = value; }
        private string _activeContent;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activeContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activeContent
        {
            get { return _activeContent; }
            set { _activeContent = value; }
        }
        public string getActiveContent() { return _activeContent; }
        public void setActiveContent(string value) { _activeContent = value; }
        /// <summary>
        /// The list is readonly and exposed only through a getter, so deserialization and the
        /// update method fill this one instance in place rather than swapping in a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DActivityGoal> _allActivityGoals = new global::System.Collections.Generic.List<DActivityGoal>();
        [global::ProtoBuf.ProtoMember(3, Name=@"allActivityGoals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DActivityGoal> allActivityGoals
        {
            get { return _allActivityGoals; }
        }
        /// <summary>
        /// Both strings are overwritten even when the source holds null, unlike the goal list
        /// below.
        /// </summary>
        public void UpdateSCDetailActive(SCDetailActive target)
        {
            _activeTile2 = target.activeTile2;
            _activeContent = target.activeContent;
            // An empty source list leaves the current goals untouched. With 3 stored goals and 0
            // in the target, 3 remain. With 2 in the target, the list is cleared and ends with
            // those 2. The same DActivityGoal references are added, so both messages then share
            // the goal objects.
            if (target.allActivityGoals.Count > 0)
            {
                _allActivityGoals.Clear();
                for (int i = 0; i < target.allActivityGoals.Count; ++i)
                {
                    _allActivityGoals.Add(target.allActivityGoals[i]);
                }
            }
        }
        public override int _msgid() { return MsgDef.SCDetailActive; }
    }
}
