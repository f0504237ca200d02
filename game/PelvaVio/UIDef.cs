/*
 * Collects the prefab file names of the UI panels as compile-time string constants, plus an enum
 * for a UI resource's load state, so callers can reference a panel by constant rather than by a
 * literal file name.
 */
namespace PelvaVio
{
    /// <summary>
    /// Each member is a const string ending in .prefab; as consts, their values are substituted
    /// into the calling code at compile time.
    /// </summary>
    internal static class UIDef
    {
        public const string UI_GM = "UI-GMTips.prefab";

        public const string UI_LOADING = "UI-Loading.prefab";

        public const string UI_BUSY = "UI-Loadingturn.prefab";

        /// <summary>
        /// UI_LOGIN and UI_LOGIN_OLD name two separate prefabs, so switching the login screen means
        /// choosing which constant to reference.
        /// </summary>
        public const string UI_LOGIN = "UI-ASN-Login.prefab";
        
        public const string UI_LOGIN_OLD = "UI-LoginFrame.prefab";

        public const string UI_JUQINGFUBEN = "UI-ScenarioCampaign.prefab";

        public const string UI_DEBUG = "DebugScreen.prefab";

        /// <summary>
        /// UI_ALERT_RECONNECT and UI_ALERT hold the same file name, so both refer to one prefab
        /// file; renaming that prefab means updating both constants.
        /// </summary>
        public const string UI_ALERT_RECONNECT = "UI-Alert.prefab";

        public const string UI_ALERT = "UI-Alert.prefab";

        public const string UI_COMBAT_MAIN = "UI-Battle.prefab";

        public const string UI_MAIN = "UI-ASN-Main.prefab";

        public const string UI_CHAT = "UI-ASN-Chat.prefab";

        public const string UI_Quest = "UI-ASN-RenWu.prefab";

        public const string UI_GUIDE = "UI-ASN-YinDao.prefab";

        public const string UI_COMMON = "UI-CommonMenu.prefab";

        public const string UI_ITEMTIPS = "UI-DaoJuTips.prefab";

        public const string UI_SKILL = "UI-ASN-JiNeng.prefab";

        /// <summary>
        /// Separate from UI_CAMPAIGN_NEW below; the two constants name different prefab files and
        /// are not interchangeable.
        /// </summary>
        public const string UI_CAMPAIGN = "UI-FuBen.prefab";

        public const string UI_CAMPAIGN_NEW = "UI-ASN-FuBen.prefab";

        public const string UI_HUIJI = "UI-ASN-HuiJi.prefab";

        public const string UI_HAOYOU_UI = "UI-ASN-HaoYou.prefab";

        public const string UI_GoldMetallurgy = "UI-Upgrade.prefab";

        public const string UI_SHENGQI = "UI-ASN-ShengQi.prefab";

        public const string UI_MESSAGE_ITEM = "UI-MessageItem.prefab";
        
        public const string UI_MESSAGE = "UI-ASN-Message.prefab";

        public const string UI_BIGMESSAGE = "UI-BigMessage.prefab";

        public const string UI_BROADCAST = "UI-GuangBo.prefab";

        public const string UI_GONGGAO = "UI-GongGao.prefab";

        public const string UI_SCENARIODESC = "UI-ScenarioDesc.prefab";

        public const string UI_DIALOGUE = "UI-ASN-DuiHua.prefab";

        public const string UI_BLOODINES = "UI-Xuetong.prefab";

        public const string UI_SHEZHI = "UI-Shezhi.prefab";

        public const string UI_XIAOFEI = "UI-ASN-XiaoFei-Tips.prefab";
        
        public const string UI_SHOP = "UI-Shop.prefab";

        public const string UI_COMPANION = "UI-HuoBan.prefab";

        /// <summary>
        /// As with the campaign panels, the end screen has two distinct prefabs, and the second one
        /// adds the ASN prefix.
        /// </summary>
        public const string UI_CAMPAIGN_END = "UI-FuBenJieSuan.prefab";

        public const string UI_CAMPAIGN_END_NEW = "UI-ASN-FuBen-JieSuan.prefab";

        public const string UI_CAMPAIGN_FANPAI_NEW = "UI-ASN-FuBen-FanPai.prefab";

        public const string UI_CAMPAIGN_TASK_INFO = "UI-ASN-FuBen-TaskGuide.prefab";

        public const string UI_MAP = "UI-Map.prefab";

        public const string UI_SecMoney = "UI-ZiYuanLan.prefab";

        public const string UI_TEAM = "UI-ASN-ZuDui.prefab";

        public const string UI_TEAM_TOP = "UI-ASN-ZuDui-Tips.prefab";

        public const string UI_WORLDBOSS = "UI-ASN-ShiJieBOSS.prefab";

        public const string UI_BATTLEGROUP_REWARD = "UI-ZiYouJieSuan.prefab";

        public const string UI_ZHANLI = "UI-ASN-ZhanLiTiSheng.prefab";

        /// <summary>
        /// UI_Revive and UI_REVIVE_NEW name different files; note that the two constant names are
        /// capitalised differently when you reference them.
        /// </summary>
        public const string UI_Revive = "UI-Revive.prefab";

        public const string UI_REVIVE_NEW = "UI-ASN-SiWangFuHuo.prefab";

        public const string UI_FREEDAY_BATTLE = "UI-ZiYouYiRi.prefab";

        public const string UI_MONEYDETAIL = "UI-ZiYuanTips.prefab";

        public const string UI_BRONZE_CITY_REWARD = "UI-QingTongChengJieSuan.prefab";  
        
        public const string UI_EQUIP = "UI-ASN-ZhuangBei.prefab";
        
        public const string UI_MAIL = "UI-ASN-Mail.prefab";
        
        public const string UI_ROLEBAG = "UI-ASN-Bag.prefab";

        public const string UI_ROLEBAG_TIP = "UI-ASN-BagTips.prefab";

        public const string UI_PopupUI = "UI-PopupUI.prefab";

        public const string UI_CAMP = "UI-ASN-ZhenYing.prefab";
        
        public const string UI_DNA = "UI-ASN-XueMai.prefab";
        
        public const string UI_JUQINGWENZI = "UI-ASN-JuQing.prefab";

        public const string UI_STUFFCOMOUND = "UI-ASN-HeCheng.prefab";

        public const string UI_ACHIEVEMENT = "UI-ASN-ChengJiu.prefab";

        public const string UI_TIPS = "UI-ASN-Tips.prefab";
    }

    /// <summary>
    /// Load state of a UI resource, with implicit values 0, 1 and 2 in declaration order; Undifine
    /// is 0 and so is the default for an uninitialised field, and reordering the members changes
    /// any stored or compared values.
    /// </summary>
    public enum UI_RES_STATE
    {
        Undifine,
        Loading,
        Normal
    }
}
