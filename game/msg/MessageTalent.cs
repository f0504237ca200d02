/*
 * Defines the talent messages sent as Protocol Buffers: a query reply with a page, a count and a
 * talent list, a level-up request and its reply, and a page-change request and its reply. Each
 * class exposes its fields through properties tagged with wire field numbers, plus get/set method
 * pairs over the same backing field. Each class reports its message type through _msgid. The
 * Update methods copy another instance's values into this one, so a caller can keep one object and
 * refresh it from each newly decoded message.
 */
namespace msg
{
	// Talent Query
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTalentQuery")]
	public class SCTalentQuery: Utils.msg_base
	{
        public SCTalentQuery()
        {
        }
        // 复制SCTalentQuery信息
        public void UpdateSCTalentQuery(SCTalentQuery target)
        {
            // The two required scalars are always copied; target must be non-null or the first
            // access throws NullReferenceException.
            this._page = target.page;
            this._talentNum = target.talentNum;
            // The list is replaced only when target carries entries, so an empty incoming list
            // leaves the current entries as they are. Clearing first makes the result a copy
            // rather than an append: current [A,B] and target [C] end as [C].
            if (target.talentList.Count > 0)
            {
                this._talentList.Clear();
                for (int i = 0; i < target.talentList.Count; i++ )
                {
                    // Adds the same Talent references, so this list and target's list share the
                    // element objects.
                    this._talentList.Add(target.talentList[i]);
                }
            }
        }

		/// <summary>
		/// Required tag 1: the value is written even when it is zero. TwosComplement encodes it as
		/// a plain signed varint, so a negative page takes ten bytes.
		/// </summary>
		private int _page;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int page
		{
            get { return _page; }
			set { _page = value; }
		}

        // Java Get方法
        public int getPage() { return _page; }
        // Java Set方法
        public void setPage(int value) { _page = value; }
    
		private int _talentNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"talentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int talentNum
		{
            get { return _talentNum; }
			set { _talentNum = value; }
		}

        // Java Get方法
        public int getTalentNum() { return _talentNum; }
        // Java Set方法
        public void setTalentNum(int value) { _talentNum = value; }
    
		/// <summary>
		/// Read-only field behind a getter-only property: the list instance never changes, so
		/// decoding and callers fill it in place instead of swapping it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Talent> _talentList = new global::System.Collections.Generic.List<Talent>();
		[global::ProtoBuf.ProtoMember(3, Name=@"talentList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Talent> talentList
		{
            get { return _talentList; }
		}

        /// <summary>
        /// Returns this message type's own MsgDef constant as its identifier.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCTalentQuery;
        }
	}
	
	// 请求天赋升级
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTalentLevelUp")]
	public class CSTalentLevelUp: Utils.msg_base
	{
        public CSTalentLevelUp()
        {
        }
        // 复制CSTalentLevelUp信息
        public void UpdateCSTalentLevelUp(CSTalentLevelUp target)
        {
            // The only field, copied as is; target must not be null.
            this._talentId = target.talentId;
        }

		private int _talentId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"talentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int talentId
		{
            get { return _talentId; }
			set { _talentId = value; }
		}

        // Java Get方法
        public int getTalentId() { return _talentId; }
        // Java Set方法
        public void setTalentId(int value) { _talentId = value; }
    
        public override int _msgid()
        {
            return MsgDef.CSTalentLevelUp;
        }
	}
	
	// 天赋升级反馈
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTalentLevelUp")]
	public class SCTalentLevelUp: Utils.msg_base
	{
        public SCTalentLevelUp()
        {
        }
        // 复制SCTalentLevelUp信息
        public void UpdateSCTalentLevelUp(SCTalentLevelUp target)
        {
            // Merges rather than overwrites: an unset page in target leaves this page untouched,
            // and a null talent leaves this talent untouched.
            if (target.pageSpecified) this._page = target.page;
            if (target.talent != null)
            {
                // The talent is merged into an object owned by this message and created on first
                // use, so this message never aliases target's Talent.
                if (this._talent == null)
                {
                    this._talent = new Talent();
                }
                this._talent.UpdateTalent(target.talent);
            }
        }

		/// <summary>
		/// Nullable backing field, where null means optional tag 1 was absent. The page property
		/// reads absent as 0, so only pageSpecified tells an absent page from a page of 0.
		/// </summary>
		private int? _page;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int page
		{
            get { return _page ?? default(int); }
			set { _page = value; }
		}

        // Java Get方法
        public int getPage() { return _page ?? default(int); }
        // Java Set方法
        public void setPage(int value) { _page = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageSpecified
        {
            get { return _page != null; }
            set
            {
                // Acts only when the requested state differs from the current one. With _page
                // null, setting true stores page, which is 0. With _page 5, setting false clears
                // it to null. Setting true on 5 changes nothing.
                if (value == (_page == null))
                    _page = value ? page : (int?)null;
            }
        }
        /// <summary>
        /// Private helpers named in the ShouldSerialize/Reset pattern, which protobuf-net finds by
        /// reflection; they keep an absent page off the wire.
        /// </summary>
        private bool ShouldSerializepage() { return pageSpecified; }
        private void Resetpage() { pageSpecified = false; }
    
		/// <summary>
		/// Optional tag 2; null means no talent was sent.
		/// </summary>
		private Talent _talent = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"talent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Talent talent
		{
            get { return _talent; }
			set { _talent = value; }
		}

        // Java Get方法
        public Talent getTalent() { return _talent; }
        // Java Set方法
        public void setTalent(Talent value) { _talent = value; }
    
        public override int _msgid() 
        {
            return MsgDef.SCTalentLevelUp;
        }
	}

    // 请求翻页
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTalentChangePage")]
    public class CSTalentChangePage: Utils.msg_base
    {
        public CSTalentChangePage()
        {
        }
        // 复制CSTalentChangePage信息
        public void UpdateCSTalentChangePage(CSTalentChangePage target)
        {
            // target must be non-null.
            this._page = target.page;
        }

        private int _page;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        // Java Get方法
        public int getPage() { return _page; }
        // Java Set方法
        public void setPage(int value) { _page = value; }
    
        public override int _msgid()
        {
            return MsgDef.CSTalentChangePage;
        }
    }

    // Talent ChangePage
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTalentChangePage")]
    public class SCTalentChangePage: Utils.msg_base
    {
        public SCTalentChangePage()
        {
        }
        // 复制SCTalentChangePage信息
        public void UpdateSCTalentChangePage(SCTalentChangePage target)
        {
            // Follows the same rules as the SCTalentQuery copy: scalars are always copied, the
            // list is replaced only when target's list is non-empty, and elements are shared by
            // reference.
            this._page = target.page;
            this._talentNum = target.talentNum;
            if (target.talentList.Count > 0)
            {
                this._talentList.Clear();
                for (int i = 0; i < target.talentList.Count; i++ )
                {
                    this._talentList.Add(target.talentList[i]);
                }
            }
        }

        private int _page;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        // Java Get方法
        public int getPage() { return _page; }
        // Java Set方法
        public void setPage(int value) { _page = value; }
    
        private int _talentNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"talentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int talentNum
        {
            get { return _talentNum; }
            set { _talentNum = value; }
        }

        // Java Get方法
        public int getTalentNum() { return _talentNum; }
        // Java Set方法
        public void setTalentNum(int value) { _talentNum = value; }
    
        private readonly global::System.Collections.Generic.List<Talent> _talentList = new global::System.Collections.Generic.List<Talent>();
        [global::ProtoBuf.ProtoMember(3, Name=@"talentList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Talent> talentList
        {
            get { return _talentList; }
        }

        public override int _msgid()
        {
            return MsgDef.SCTalentChangePage;
        }
    }
}
