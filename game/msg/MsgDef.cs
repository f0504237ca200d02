/*
 * Gives names to the integer numbers that the group comments call message numbers, as public
 * constants of one static class in the msg namespace, so other code can use a name instead of a
 * raw number. The constants are grouped by feature into numeric blocks, many of them a hundred
 * wide: the 1200s for stage, the 1300s for fight, the 1900s for trade, and so on. Each block opens
 * with a short label. Names starting CS and SC mostly come in pairs where the SC number is the CS
 * number plus one, but several pairs break that pattern. The class has no state and no methods,
 * and is only read.
 */
namespace msg
{
    /// <summary>
    /// Because the class is static and holds only const fields, it cannot be instantiated. The C#
    /// compiler copies each value into every place that uses it, so an assembly built against an
    /// old value keeps the old number until it is rebuilt.
    /// </summary>
    public static class MsgDef
    {
        /// <summary>
        /// At 101 this is the lowest number in the class. It comes before the login block that
        /// starts at 111, and no CS constant shares its stem.
        /// </summary>
        public const int SCMsgFill = 101;
        /// <summary>
        /// 登录服消息号
        /// </summary>
        public const int CSLogin = 111;
        /// <summary>
        /// Login requests step by tens (111, 121, 141, 151), and each matching SC name is one
        /// above. For example, CSLogin 111 pairs with SCLoginResult 112, and CSAccountReconnect 121
        /// pairs with SCAccountReconnectResult 122.
        /// </summary>
        public const int SCLoginResult = 112;
        public const int CSAccountReconnect = 121;
        public const int SCAccountReconnectResult = 122;
        public const int CSChangeModel = 141;
        public const int SCChangeModel = 142;
        public const int CSAccountRandomName = 151;
        public const int SCAccountRandomName = 152;
        /// <summary>
        /// SCAccountLoginQueue at 153 has no CS counterpart. The next pair, CSKeyActivate and
        /// SCKeyActivate, takes 154 and 155 and keeps the plus-one rule.
        /// </summary>
        public const int SCAccountLoginQueue = 153;
        public const int CSKeyActivate = 154;
        public const int SCKeyActivate = 155;
        /// <summary>
        /// 登录服消息号
        /// </summary>
        public const int CSQueryCharacters = 1003;
        /// <summary>
        /// The character block jumps to 1003 and uses odd CS and even SC numbers throughout: query
        /// 1003/1004, create 1005/1006, delete 1007/1008, login 1009/1010 and cancel-delete
        /// 1011/1012.
        /// </summary>
        public const int SCQueryCharactersResult = 1004;
        public const int CSCharacterCreate = 1005;
        public const int SCCharacterCreateResult = 1006;
        public const int CSCharacterDelete = 1007;
        public const int SCCharacterDeleteResult = 1008;
        /// <summary>
        /// 进入游戏服
        /// </summary>
        public const int CSCharacterLogin = 1009;
        /// <summary>
        /// The character-login pair carries the game-server label, yet it stays in the 1000s
        /// character range. The game-server block itself starts at 1101.
        /// </summary>
        public const int SCCharacterLoginResult = 1010;
        public const int CSCharacterCancelDelete = 1011;
        public const int SCCharacterCancelDeleteResult = 1012;
        /// <summary>
        /// 游戏服主角相关消息
        /// </summary>
        public const int CSInitData = 1102;
        /// <summary>
        /// This pair is reversed from the usual pattern: SCInitData is 1101 and CSInitData is 1102.
        /// Code that gets a reply number by adding one to a CS number would reach 1103, which is
        /// not defined here.
        /// </summary>
        public const int SCInitData = 1101;
        /// <summary>
        /// SCHumanInfoChange (1108) and SCServerConfig (1112) stand alone, with no CS name sharing
        /// their stem. The numbers between them are not assigned.
        /// </summary>
        public const int SCHumanInfoChange = 1108;
        public const int SCServerConfig = 1112;
        public const int CSGetPlayerInfo = 1113;
        public const int SCGetPlayerInfo = 1114;
        /// <summary>
        /// The ping pair 1116/1117 and the weather query pair 1120/1121 follow the plus-one rule.
        /// SCWeatherUpdate at 1122 is a separate SC-only number placed right after the query
        /// result.
        /// </summary>
        public const int CSPing = 1116;
        public const int SCPing = 1117;
        public const int CSWeatherQuery = 1120;
        public const int SCWeatherQueryResult = 1121;
        public const int SCWeatherUpdate = 1122;
        /// <summary>
        /// The charge-callback pair takes 1156/1157 under identical stems, even though the charge
        /// block proper sits far away in the 3800s.
        /// </summary>
        public const int CSChargeCallbackUrl = 1156;
        public const int SCChargeCallbackUrl = 1157;
        /// <summary>
        /// SCLog 1158 and SCError 1160 have no CS partner, and 1159 is not used between them.
        /// </summary>
        public const int SCLog = 1158;
        public const int SCError = 1160;

        /// <summary>
        /// 游戏服场景相关
        /// </summary>
        public const int SCHumanKick = 1200;
        /// <summary>
        /// SCHumanKick at 1200 opens the stage block as an SC-only number. Pairs then follow at
        /// 1201/1202, 1204/1205, 1207/1208 and 1209/1210, with the SC-only numbers 1203 and 1206
        /// placed between them. Parity alone therefore cannot tell the two prefixes apart in this
        /// block.
        /// </summary>
        public const int CSStageEnter = 1201;
        public const int SCStageEnterResult = 1202;
        public const int SCStageEnterEnd = 1203;
        public const int CSStageSwitch = 1204;
        public const int SCStageSwitch = 1205;
        public const int SCStageSwitchPrepare = 1206;
        public const int CSStageMove = 1207;
        public const int SCStageMove = 1208;
        public const int CSStageMoveStop = 1209;
        public const int SCStageMoveStop = 1210;
        /// <summary>
        /// SCStageObjectAppear 1216 and SCStageObjectDisappear 1217 sit side by side with no CS
        /// counterparts. 1211 through 1215 are not assigned.
        /// </summary>
        public const int SCStageObjectAppear = 1216;
        public const int SCStageObjectDisappear = 1217;
        /// <summary>
        /// SCStagePullTo 1226 and SCUnitobjStatusChange 1227 continue the SC-only run. The motion
        /// group under the next label starts directly at 1228.
        /// </summary>
        public const int SCStagePullTo = 1226;
        public const int SCUnitobjStatusChange = 1227;

        /// <summary>
        /// 游戏服动作相关
        /// </summary>
        public const int SCStageMotionStart = 1228;
        /// <summary>
        /// Start and stop come as adjacent SC numbers, 1228/1229 for motion and 1230/1231 for step,
        /// rather than as CS/SC pairs.
        /// </summary>
        public const int SCStageMotionStop = 1229;
        public const int SCStageStepStart = 1230;
        public const int SCStageStepStop = 1231;
        /// <summary>
        /// CSChangeDir at 1232 has no SC number of its own. The next number, 1233, begins the
        /// pick-up group.
        /// </summary>
        public const int CSChangeDir = 1232;

        /// <summary>
        /// The two pick-up requests follow plus-one pairing at 1233/1234 and 1236/1237, and 1235 is
        /// left unused. CSOpenBoxObject at 1238 has no SC partner, and 1239 is also unused before
        /// SCStageObjectInfoChange at 1240.
        /// </summary>
        public const int CSPickUpDropObject = 1233;
        public const int SCPickUpDropObjectResult = 1234;
        public const int CSPickUpPickObject = 1236;
        public const int SCPickUpPickObjectResult = 1237;
        public const int CSOpenBoxObject = 1238;


        /// <summary>
        /// Model,Anim,NameDisplay
        /// </summary>
        public const int SCStageObjectInfoChange = 1240;

        /// <summary>
        /// 冒泡信息基类
        /// </summary>
        public const int SCInfoBubbling = 1249;

        /// <summary>
        /// 潜行相关
        /// </summary>
        public const int CSSneakUpdate = 1250;
        /// <summary>
        /// The sneak pair 1250/1251 follows directly after the SC-only SCInfoBubbling at 1249 and
        /// keeps the plus-one rule.
        /// </summary>
        public const int SCSneakUpdate = 1251;


        /// <summary>
        /// 获得掉落拾取相关
        /// </summary>
        public const int CSPickUpTouch = 1252;
        /// <summary>
        /// Pick-up touch (1252/1253) and treasure-box begin and end (1254/1255, 1256/1257) all pair
        /// CS with the next SC number.
        /// </summary>
        public const int SCPickUpTouch = 1253;
        public const int CSTreasureBoxBegin = 1254;
        public const int SCTreasureBoxBegin = 1255;
        public const int CSTreasureBoxEnd = 1256;
        public const int SCTreasureBoxEnd = 1257;
        /// <summary>
        /// CSPickupInterrupt jumps to 1259, which leaves 1258 unused. It has no SC counterpart.
        /// </summary>
        public const int CSPickupInterrupt = 1259;


        /// <summary>
        /// The move-type pair 1260/1261 sits between the pick-up group and the mark group with no
        /// label of its own.
        /// </summary>
        public const int CSChangeMoveType = 1260;
        public const int SCChangeMoveType = 1261;

        /// <summary>
        /// 移动目标点
        /// </summary>
        public const int CSMarkObjUpdate = 1262;
        /// <summary>
        /// Mark-object (1262/1263) and mark-direction (1264/1265) are plus-one pairs.
        /// SCMonsterActionSync at 1266 is SC-only.
        /// </summary>
        public const int SCMarkObjUpdate = 1263;
        public const int CSMarkDirUpdate = 1264;
        public const int SCMarkDirUpdate = 1265;
        public const int SCMonsterActionSync = 1266;

        /// <summary>
        /// 切地图
        /// </summary>
        public const int CSConfirmTransfer = 1270;
        /// <summary>
        /// CSConfirmTransfer 1270 has no SC partner. CSGetDynamicBlock 1271 and
        /// SCDynamicBlockUpdate 1272 are adjacent numbers but do not share a name stem.
        /// </summary>
        public const int CSGetDynamicBlock = 1271;
        public const int SCDynamicBlockUpdate = 1272;
        

        /// <summary>
        /// 普攻
        /// </summary>
        public const int CSFightAtk = 1301;
        /// <summary>
        /// The basic attack pair is 1301/1302. SCFightSkill at 1303 is SC-only, as is
        /// SCFightHpChange at 1304 below.
        /// </summary>
        public const int SCFightAtkResult = 1302;
        public const int SCFightSkill = 1303;

        /// <summary>
        /// 如果伤害为0，则说明是闪避
        /// 如果未造成伤害，则表现为闪避，
        /// 如果没有闪避，则为伤害
        /// </summary>
        public const int SCFightHpChange = 1304;
        /// <summary>
        /// CSFightChargeEnd 1305 has no SC partner. The SC number after it, 1306, belongs to the
        /// differently named SCFightEmbrace.
        /// </summary>
        public const int CSFightChargeEnd = 1305;
        /// <summary>
        /// 环抱结果
        /// </summary>
        public const int SCFightEmbrace = 1306;
        /// <summary>
        /// CSFightRevive 1310 is a different number from CSRevive 4801 in the revive block. Both
        /// names exist, and they must not be used interchangeably.
        /// </summary>
        public const int CSFightRevive = 1310;
        public const int SCFightBulletMove = 1317;
        /// <summary>
        /// The skill-interrupt pair 1318/1319 comes right after the SC-only SCFightBulletMove at
        /// 1317.
        /// </summary>
        public const int CSSkillInterrupt = 1318;
        public const int SCSkillInterrupt = 1319;

        /// <summary>
        /// 联合回合
        /// </summary>
        public const int CSUnionFightStart = 1323;
        /// <summary>
        /// The union-round group starts with the plus-one pair 1323/1324. Its remaining numbers do
        /// not pair by position: CSRoundSkillList is 1325, while SCRoundSkillList is 1330.
        /// </summary>
        public const int SCUnionFightStartResult = 1324;
        public const int CSRoundSkillList = 1325;
        public const int SCFightRoundTime = 1326;
        public const int SCFightRoundBattleSkill = 1327;
        public const int CSFightHandShake = 1328;
        public const int SCFightHandShake = 1329;
        /// <summary>
        /// SCRoundSkillList at 1330 is five above CSRoundSkillList 1325. The numbers in between
        /// belong to other names, so a plus-one lookup would land on SCFightRoundTime 1326.
        /// </summary>
        public const int SCRoundSkillList = 1330;
        public const int CSFightHumanPlayEnd = 1331;
        /// <summary>
        /// SCFightRoundEnd 1332 and SCFightBattleEnd 1333 are SC-only. CSFightBattleLeave 1334 is
        /// CS-only.
        /// </summary>
        public const int SCFightRoundEnd = 1332;
        public const int SCFightBattleEnd = 1333;
        public const int CSFightBattleLeave = 1334;
        /// <summary>
        /// The auto pair 1335/1336 and the set-skill pair 1337/1338 close the union-round group and
        /// return to the plus-one rule.
        /// </summary>
        public const int CSUnionFightAuto = 1335;
        public const int SCUnionFightAuto = 1336;
        public const int CSRoundSetSkill = 1337;
        public const int SCRoundSetSkill = 1338;

        /// <summary>
        /// 玩家升级
        /// </summary>
        public const int SCLevelup = 1401;
        /// <summary>
        /// The 1400s hold only two numbers, SCLevelup 1401 and this one at 1402. Both are SC-only.
        /// </summary>
        public const int SCBossMusic = 1402;

        /// <summary>
        /// 聊天相关
        /// </summary>
        public const int SCChat = 1501;
        /// <summary>
        /// The chat pair is reversed like the init-data pair: SCChat is 1501 and CSChat is 1502.
        /// </summary>
        public const int CSChat = 1502;
        /// <summary>
        /// SCChatPack 1504, CSGetWorldChatBuffer 1505 and SCHint 1507 are unpaired. 1503 and 1506
        /// are not assigned.
        /// </summary>
        public const int SCChatPack = 1504;
        public const int CSGetWorldChatBuffer = 1505;
        public const int SCHint = 1507;
        /// <summary>
        /// Item-meta is a plus-one pair at 1508/1509, and 1510 is unused. CSOpenRedPacket 1511 and
        /// CSChangeChatSettings 1512 are CS-only. The history pair 1513/1514 ends the chat group.
        /// </summary>
        public const int CSRequestItemMeta = 1508;
        public const int SCRequestItemMetaResult = 1509;
        public const int CSOpenRedPacket = 1511;
        public const int CSChangeChatSettings = 1512;
        public const int CSGetChatHistory = 1513;
        public const int SCGetChatHistoryResult = 1514;


        /// <summary>
        /// 装备消息号
        /// </summary>
        public const int CSItemEquipPutOn = 1601;
        /// <summary>
        /// The equip group pairs put-on at 1601/1602 and take-off at 1603/1604.
        /// </summary>
        public const int SCItemEquipPutOn = 1602;
        public const int CSItemEquipTakeOff = 1603;
        public const int SCItemEquipTakeOff = 1604;
        /// <summary>
        /// 物品消息号
        /// </summary>
        public const int SCItemChange = 1605;
        /// <summary>
        /// SCItemChange 1605 has no CS partner, so it shifts the item group. Use is CS 1606 with SC
        /// 1607, which makes the CS number even here.
        /// </summary>
        public const int CSItemUse = 1606;
        public const int SCItemUse = 1607;
        /// <summary>
        /// CSItemBagSell 1608 is followed by CSAutoSell 1621. Numbers 1609 through 1620 are not
        /// assigned.
        /// </summary>
        public const int CSItemBagSell = 1608;
        public const int CSAutoSell = 1621;
        /// <summary>
        /// This GM item pair sits inside the item range at 1622/1623. It is separate from the CSGm
        /// numbers in the 9900s at the end of the class.
        /// </summary>
        public const int CSGmAddItem = 1622;
        public const int SCGmAddItem = 1623;
        /// <summary>
        /// SCItemNotifyNewEquipment 1626 is SC-only. The add-bag pair at 1627/1628 follows the
        /// plus-one rule.
        /// </summary>
        public const int SCItemNotifyNewEquipment = 1626;
        public const int CSAddItemBag = 1627;
        public const int SCAddItemBagResult = 1628;

        /// <summary>
        /// 展示道具的
        /// </summary>
        public const int SCItemShow = 1643;

        /// <summary>
        /// SCItemUseCDUpdate 1646 and SCItemShow 1643 are the last item numbers, and both are
        /// SC-only.
        /// </summary>
        public const int SCItemUseCDUpdate = 1646;

        /// <summary>
        /// 飞行消息号
        /// </summary>
        public const int CSFlyUp = 1701;
        /// <summary>
        /// Fly-up is 1701/1702, and 1703 and 1704 are unused. The end pair is 1705/1706 and the
        /// immediate-down pair is 1707/1708. SCFlyTimeChange 1709 and SCFlyInterrupt 1710 are
        /// SC-only.
        /// </summary>
        public const int SCFlyUpResult = 1702;
        public const int CSFlyEnd = 1705;
        public const int SCFlyEndResult = 1706;
        public const int CSFlyDownImmediate = 1707;
        public const int SCFlyDownImmediateResult = 1708;
        public const int SCFlyTimeChange = 1709;
        public const int SCFlyInterrupt = 1710;

        /// <summary>
        /// 跳跃消息
        /// </summary>
        public const int CSJumpBegin = 1720;
        /// <summary>
        /// The jump group starts at 1720 with two plus-one pairs, begin at 1720/1721 and end at
        /// 1722/1723.
        /// </summary>
        public const int SCJumpBeginResult = 1721;
        public const int CSJumpEnd = 1722;
        public const int SCJumpEndResult = 1723;


        /// <summary>
        /// Buff消息
        /// </summary>
        public const int SCBuffAdd = 1802;
        /// <summary>
        /// The buff block begins at 1802, so 1801 is unused. Its SC numbers run 1802 to 1804, and
        /// CSBuffDispelByHuman 1805 has no SC partner.
        /// </summary>
        public const int SCBuffUpdate = 1803;
        public const int SCBuffDispel = 1804;
        public const int CSBuffDispelByHuman = 1805;
        
        /// <summary>
        /// 交易消息号
        /// </summary>
        public const int CSTradeQueryAll = 1901;
        /// <summary>
        /// The trade block is fully regular. It has eleven pairs from 1901 to 1922, each with an
        /// odd CS number and the SC number right after it.
        /// </summary>
        public const int SCTradeQueryAllResult = 1902;
        public const int CSTradeQuery = 1903;
        public const int SCTradeQueryResult = 1904;
        public const int CSTradeSearch = 1905;
        public const int SCTradeSearchResult = 1906;
        public const int CSTradeBuy = 1907;
        public const int SCTradeBuyResult = 1908;
        public const int CSTradeStallQuery = 1909;
        public const int SCTradeStallQueryResult = 1910;
        public const int CSTradeStallUnlock = 1911;
        public const int SCTradeStallUnlockResult = 1912;
        public const int CSTradeTakeDown = 1913;
        public const int SCTradeTakeDownResult = 1914;
        public const int CSTradeWithdraw = 1915;
        public const int SCTradeWithdrawResult = 1916;
        public const int CSTradePutOnAgain = 1917;
        public const int SCTradePutOnAgainResult = 1918;
        public const int CSTradeWithdrawAll = 1919;
        public const int SCTradeWithdrawAllResult = 1920;
        public const int CSTradePutOn = 1921;
        public const int SCTradePutOnResult = 1922;

        /// <summary>
        /// 任务消息
        /// </summary>
        public const int CSAcceptQuest = 2001;
        /// <summary>
        /// Accept, commit and give-up quest pair at 2001/2002, 2003/2004 and 2005/2006. After that,
        /// the block stops pairing by stem.
        /// </summary>
        public const int SCAcceptQuest = 2002;
        public const int CSCommitQuest = 2003;
        public const int SCCommitQuest = 2004;
        public const int CSGiveUpQuest = 2005;
        public const int SCGiveUpQuest = 2006;
        public const int SCQuestInfo = 2007;
        public const int CSQuestProgress = 2008;
        public const int SCQuestChange = 2009;
        /// <summary>
        /// CSQuestInfo at 2010 comes three above SCQuestInfo at 2007. Between them sit
        /// CSQuestProgress 2008 and SCQuestChange 2009, which have different stems.
        /// </summary>
        public const int CSQuestInfo = 2010;
        /// <summary>
        /// CSEscortRefresh jumps to 2083. The rest of the quest block runs 2089 to 2093, and each
        /// of those numbers is unpaired.
        /// </summary>
        public const int CSEscortRefresh = 2083;
        public const int SCEscortBindingSync = 2089;
        public const int SCMainQuestNotice = 2090;
        public const int SCEnterQuestArea = 2091;
        public const int SCLeaveQuestArea = 2092;
        public const int CSBehaviorFinished = 2093;


        /// <summary>
        /// 商城
        /// </summary>
        public const int CSShopQuery = 2101;
        /// <summary>
        /// The shop block has two plus-one pairs, query at 2101/2102 and buy at 2103/2104.
        /// </summary>
        public const int SCShopQueryResult = 2102;
        public const int CSShopBuy = 2103;
        public const int SCShopBuyResult = 2104;

        #region 副本消息

        /// <summary>
        /// The instance block opens with drama at 2201/2202 and activity at 2203/2204. CSInstEnter
        /// at 2205 is answered by name at 2231, not 2206, and 2206 is not assigned.
        /// </summary>
        public const int CSInstDrama = 2201;
        public const int SCInstDrama = 2202;
        public const int CSInstActivity = 2203;
        public const int SCInstActivity = 2204;
        public const int CSInstEnter = 2205;
        public const int CSInstEnd = 2207;
        public const int SCInstEnd = 2208;
        /// <summary>
        /// In this group the order of lines is not numeric order. CSInstCard is 2209 with
        /// SCInstCard at 2226, and CSInstAuto is 2211 with SCInstAuto at 2229.
        /// </summary>
        public const int CSInstCard = 2209;
        public const int SCInstCard = 2226;
        public const int CSInstAuto = 2211;
        public const int SCInstAuto = 2229;
        /// <summary>
        /// The chapter-box pair 2212/2213 is one of the few plus-one pairs in this group.
        /// </summary>
        public const int CSInstChapterBox = 2212;
        public const int SCInstChapterBox = 2213;
        /// <summary>
        /// SCInstRepEnd 2230 and SCInstanceRepEnd 2223 differ only in the spelled-out stem but
        /// carry different numbers, so the exact name decides which value is used.
        /// </summary>
        public const int SCInstRepEnd = 2230;
        public const int SCInstTar = 2227;
        public const int SCInstEnter = 2231;
        /// <summary>
        /// CSInstanceNumAdd 2210 is listed last but fills the gap between CSInstCard 2209 and
        /// CSInstAuto 2211.
        /// </summary>
        public const int CSInstanceNumAdd = 2210;

        /// <summary>
        /// 2214 is unused. Chapter-80 add is 2215/2216, chapter is 2217/2218, and
        /// SCChapterProgressNum 2219 is SC-only.
        /// </summary>
        public const int CSInstanceChapter80NumAdd = 2215;
        public const int SCInstanceChapter80NumAddResult=2216;
        public const int CSChapter = 2217;
        public const int SCChapterResult = 2218;
        public const int SCChapterProgressNum = 2219;

        /// <summary>
        /// Numbers 2220 to 2225 cover random-map enter, open-box (2221/2222) and three SC-only
        /// instance numbers.
        /// </summary>
        public const int CSRandomMapEnter = 2220;
        public const int CSInstanceOpenBox = 2221;
        public const int SCInstanceOpenBox = 2222;
        public const int SCInstanceRepEnd = 2223;
        public const int SCInstanceDelay = 2224;
        public const int SCInstanceRemainTime = 2225;
        #endregion

        /// <summary>
        /// 改名相关
        /// </summary>
        public const int CSChangeName = 2301;
        /// <summary>
        /// The rename block pairs name change at 2301/2302 and random name at 2304/2305.
        /// SCChangeNameQuestFinish 2303 is SC-only and sits between them.
        /// </summary>
        public const int SCChangeNameResult = 2302;
        public const int SCChangeNameQuestFinish = 2303;
        public const int CSChangeNameRandom = 2304;
        public const int SCChangeNameRandomResult = 2305;

        /// <summary>
        /// 游泳
        /// </summary>
        public const int CSSwimStart = 2401;
        /// <summary>
        /// Swim start is 2401/2402 and stop is 2403/2404, both plus-one pairs.
        /// </summary>
        public const int SCSwimStart = 2402;
        public const int CSSwimStop = 2403;
        public const int SCSwimStop = 2404;

        /// <summary>
        /// 天赋
        /// </summary>
        public const int CSTalentQuery = 2501;
        /// <summary>
        /// The talent block has three plus-one pairs: query at 2501/2502, level-up at 2503/2504 and
        /// change-page at 2505/2506.
        /// </summary>
        public const int SCTalentQuery = 2502;
        public const int CSTalentLevelUp = 2503;
        public const int SCTalentLevelUp = 2504;
        public const int CSTalentChangePage = 2505;
        public const int SCTalentChangePage = 2506;

        /// <summary>
        /// 公会
        /// </summary>
        public const int CSCreateUnion = 2701;
        /// <summary>
        /// The union block uses 2701 to 2730. Create, apply and approve pair with odd CS numbers.
        /// </summary>
        public const int SCCreateUnion = 2702;
        public const int CSUnionApply = 2703;
        public const int SCUnionApply = 2704;
        public const int CSApproveUnionApply = 2705;
        public const int SCApproveUnionApply = 2706;
        /// <summary>
        /// CSRefuseUnionApply 2707 has no SC partner, so the following pairs 2708/2709 and
        /// 2710/2711 have even CS numbers. CSQuitUnion 2712 then restores odd CS numbers from 2713.
        /// </summary>
        public const int CSRefuseUnionApply = 2707;
        public const int CSGetUnionApplyList = 2708;
        public const int SCGetUnionApplyList = 2709;
        public const int CSUnionInfo = 2710;
        public const int SCUnionInfo = 2711;
        public const int CSQuitUnion = 2712;
        public const int CSGetUnionList = 2713;
        public const int SCGetUnionList = 2714;
        public const int CSInviteIntoUnion = 2715;
        public const int SCInviteIntoUnion = 2716;
        public const int CSRemoveFromUnion = 2717;
        public const int SCRemoveFromUnion = 2718;
        public const int CSDutyDesignate = 2719;           // 职务指派
        public const int SCDutyDesignate = 2720;
        public const int CSAlterNotice = 2721;               // 编辑公告
        public const int SCAlterNotice = 2722;
        public const int CSUnionContribution = 2723;   // 提交公会财富
        public const int SCUnionContribution = 2724;
        public const int CSSearchUnionList = 2725;           // 搜索公会列表
        public const int SCSearchUnionList = 2726;
        public const int CSDutyList = 2727;                       // 获取职位表
        public const int SCDutyList = 2728;
        public const int CSContributionUI = 2729;                  // 打开贡献榜界面
        public const int SCContributionUI = 2730;

        /// <summary>
        /// 宠物
        /// </summary>
        public const int CSGetInitialPetInfoList = 2731;
        /// <summary>
        /// A pet group shares the 2700s with the union block. It starts at 2731, right after
        /// SCContributionUI 2730.
        /// </summary>
        public const int SCGetInitialPetInfoList = 2732;
        public const int CSStudyInnerPellet = 2733;    // 学习内丹
        /// <summary>
        /// SCUpdatePetInfo 2734 follows CSStudyInnerPellet 2733 but has a different stem.
        /// </summary>
        public const int SCUpdatePetInfo = 2734;             // 宠物信息更新
        public const int CSGetAddPointInfo = 2735;                // 获取宠物加点信息
        public const int SCGetAddPointInfo = 2736;                // 返回宠物加点信息
        public const int CSChangeAddPointScheme = 2737;           // 更改宠物加点方案
        public const int SCChangeAddPointScheme = 2738;           // 宠物方案更改返回
        public const int CSResetAddPointProperty = 2739;          // 重置宠物加点信息
        /// <summary>
        /// Numbers 2739 to 2745 are all CS-only. Only the foster-info pair 2746/2747 has an SC
        /// number before CSFosterPet 2748 ends the group.
        /// </summary>
        public const int CSAddPoint = 2740;                       // 宠物加点
        public const int CSFreePet = 2741;   // 放生宠物
        public const int CSSetPetBattleState = 2742;    // 设定宠物出战标志 
        public const int CSXiLianPet = 2743;   // 洗炼宠物
        public const int CSComposePet = 2744;     // 宠物合成
        public const int CSStudyPetSkill = 2745;     // 宠物领悟技能
        public const int CSGetPetFosterInfo = 2746;  // 获取宠物培养信息
        public const int SCGetPetFosterInfo = 2747;  // 宠物培养结果
        public const int CSFosterPet = 2748;   // 培养宠物

        /// <summary>
        /// PVP
        /// </summary>
        public const int CSFightPVPTest = 2801;
        /// <summary>
        /// The PVP label covers a single plus-one pair at 2801/2802.
        /// </summary>
        public const int SCFightPVPTest = 2802;

        /// <summary>
        /// 技能
        /// </summary>
        public const int CSSkillUpgrade = 2901;
        /// <summary>
        /// Skill upgrade pairs 2901 with 2902. SCSkillUpdate 2903 has no CS partner.
        /// </summary>
        public const int SCSkillUpgradeResult = 2902;
        public const int SCSkillUpdate = 2903;

        /// <summary>
        ///  邮件
        /// </summary>
        public const int CSOpenMailList = 3101;
        /// <summary>
        /// Open-mail is CS 3101 with SCMailList 3102. CSReadMail 3103 and CSSendMail 3107 are
        /// CS-only, and SCMailNewRemind 3104 and SCMailSetBright 3108 are SC-only.
        /// </summary>
        public const int SCMailList = 3102;
        public const int CSReadMail = 3103;
        public const int SCMailNewRemind = 3104;
        public const int CSPickupMailItem = 3105;
        /// <summary>
        /// SCPickupItemMailResult swaps word order compared with CSPickupMailItem 3105 but is the
        /// number right after it.
        /// </summary>
        public const int SCPickupItemMailResult = 3106;
        public const int CSSendMail = 3107;
        public const int SCMailSetBright = 3108;
        public const int CSMailRemove = 3109;
        public const int SCMailRemove = 3110;

        /// <summary>
        ///  引导
        /// </summary>
        public const int CSChangeGuideStatus = 3201;
        /// <summary>
        /// The guide block pairs 3201/3202 and 3210/3211. SC-only numbers follow from 3213 to 3215,
        /// and 3212 is unused.
        /// </summary>
        public const int SCGuideInfo = 3202;
        public const int CSLoginSoftGuide = 3210;
        public const int SCLoginSoftGuide = 3211;
        public const int SCGuideModuleOpen = 3213;
        public const int SCGuideModuleOpenNew = 3214;
        public const int SCGuidePreModuleOpen = 3215;


        /// <summary>
        ///  好友
        /// </summary>
        public const int CSGetFriendList = 3501;
        /// <summary>
        /// The friend lists pair from 3501 to 3506. CSAcceptFriend, CSRefuseFriend and
        /// CSSearchFriend (3507 to 3509) are CS-only.
        /// </summary>
        public const int SCGetFriendList = 3502;
        public const int CSGetRequestList = 3503;
        public const int SCGetRequestList = 3504;
        public const int CSRequestFriend = 3505;
        public const int SCRequestFriend = 3506;
        public const int CSAcceptFriend = 3507;
        public const int CSRefuseFriend = 3508;
        public const int CSSearchFriend = 3509;
        /// <summary>
        /// 3510 is unused before the recommend pair 3511/3512. 3513 to 3517 are also unused before
        /// SCFriendRequestCount at 3518.
        /// </summary>
        public const int CSRecommendFriend = 3511;
        public const int SCRecommendFriend = 3512;
        public const int SCFriendRequestCount = 3518;
        /// <summary>
        /// Blacklist, enemy and flower lists each pair a CS number with the next SC number. The
        /// add, remove and give requests between them are either CS-only or, for give-flower
        /// (3528/3529), paired.
        /// </summary>
        public const int CSGetBlacklist = 3519;
        public const int SCGetBlacklist = 3520;
        public const int CSAddBlacklist = 3521;
        public const int CSRemoveBlacklist = 3522;
        public const int CSGetEnemyList = 3523;
        public const int SCGetEnemyList = 3524;
        public const int CSRemoveEnemy = 3525;
        public const int CSGetFlowerList = 3526;
        public const int SCGetFlowerList = 3527;
        public const int CSGiveFlower = 3528;
        public const int SCGiveFlower = 3529;
        public const int CSRemoveFriend = 3530;
        

        /// <summary>
        /// SCSyncRelationship takes 3531, directly after CSRemoveFriend 3530.
        /// </summary>
        public const int SCSyncRelationship = 3531;


        /// <summary>
        /// 3532 to 3534 are unused. The online-status pair at 3535/3536 uses different stems for
        /// its CS and SC names.
        /// </summary>
        public const int CSGetOnlineStatus = 3535;
        public const int SCSyncOnlineStatus = 3536;

        /// <summary>
        /// 充值
        /// </summary>
        #region 充值相关
        public const int SCCharge = 3801;
        /// <summary>
        /// The charge block holds only SC numbers, from 3801 to 3803.
        /// </summary>
        public const int SCMoneyAddLog = 3802;
        public const int SCMoneyReduceLog = 3803;
        #endregion

        /// <summary>
        /// 剧情
        /// </summary>
        #region 剧情消息
        public const int SCScenarioStart = 4001;
        /// <summary>
        /// SCScenarioStart at 4001 comes before any CS number. The end pair is therefore 4002/4003
        /// with an even CS number, and CSScenarioTrigger 4004 is CS-only.
        /// </summary>
        public const int CSScenarioEnd = 4002;
        public const int SCScenarioEnd = 4003;
        public const int CSScenarioTrigger = 4004;
        #endregion

        /// <summary>
        /// 侠客
        /// </summary>
        public const int CSXiaKeList = 4101;
        /// <summary>
        /// The XiaKe label covers a single plus-one pair at 4101/4102.
        /// </summary>
        public const int SCXiaKeList = 4102;


        /// <summary>
        /// 宠物
        /// </summary>
        #region 宠物消息

        public const int CSGetChongWuInfoList = 4201;
        /// <summary>
        /// A second pet-labelled block uses 4201 to 4208 with the ChongWu stem. It is separate from
        /// the 2731 to 2748 pet numbers and follows a strict plus-one pattern.
        /// </summary>
        public const int SCGetChongWuInfoList = 4202;
        public const int CSReleaseChongWu = 4203;
        public const int SCReleaseChongWu = 4204;
        public const int CSChongWuInBattle = 4205;
        public const int SCChongWuInBattle = 4206;
        public const int CSChongWuInDisplay = 4207;
        public const int SCChongWuInDisplay = 4208;
        #endregion

        /// <summary>
        ///  座骑
        /// </summary>
        #region 座骑消息

        public const int CSOpenRideCollection = 4301;
        /// <summary>
        /// The ride block has six plus-one pairs from 4301 to 4312.
        /// </summary>
        public const int SCOpenRideCollection = 4302;
        public const int CSAcquireRide = 4303;
        public const int SCAcquireRide = 4304;
        public const int CSOnRide = 4305;
        public const int SCOnRide = 4306;
        public const int CSOffRide = 4307;
        public const int SCOffRide = 4308;
        public const int CSWashRide = 4309;
        public const int SCWashRide = 4310;
        public const int CSWashRideConfirm = 4311;
        public const int SCWashRideConfirm = 4312;
        #endregion

        /// <summary>
        /// PK
        /// </summary>
        public const int CSPKStatus = 4601;
        /// <summary>
        /// The PK status pair is 4601/4602. The add and remove counter numbers at 4603/4604 are
        /// both SC.
        /// </summary>
        public const int SCPKStatus = 4602;
        public const int SCPKAddCounterHuman = 4603;
        public const int SCPKRemoveCounterHuman = 4604;


        /// <summary>
        /// 组队
        /// </summary>
        public const int CSCreateTeam = 4701;
        /// <summary>
        /// Team pairs from 4701 to 4710 keep odd CS numbers. 4711 and 4712 are unused before
        /// CSTeamLeave 4713.
        /// </summary>
        public const int SCCreateTeam = 4702;
        public const int CSApplyForTeam = 4703;
        public const int SCApplyForTeam = 4704;
        public const int CSGetApplyList = 4705;
        public const int SCGetApplyList = 4706;
        public const int CSApproveApply = 4707;
        public const int SCApproveApply = 4708;
        public const int CSInviteHuman = 4709;
        public const int SCInviteHuman = 4710;
        public const int CSTeamLeave = 4713;
        /// <summary>
        /// CSGetMyTeam at 4714 restarts pairing with an even CS number, which holds up to
        /// SCRemoveMember 4723.
        /// </summary>
        public const int CSGetMyTeam = 4714;
        public const int SCGetMyTeam = 4715;
        public const int CSSetTeamCaptain = 4716;
        public const int SCSetTeamCaptain = 4717;
        public const int CSSendRecruit = 4718;
        public const int SCSendRecruit = 4719;
        public const int CSGetTeamMain = 4720;
        public const int SCGetTeamMain = 4721;
        public const int CSRemoveMember = 4722;
        public const int SCRemoveMember = 4723;
        public const int CSGetNearbyUsers = 4724;
        public const int SCGetNearbyUsers = 4725;
        public const int CSAgreeInvite = 4726;
        /// <summary>
        /// SCTeamLeave is 4728, fifteen above CSTeamLeave 4713, so the two are not a plus-one pair.
        /// </summary>
        public const int SCTeamLeave = 4728;
        public const int CSCleanApply = 4731;
        public const int SCCleanApply = 4732;
        public const int SCTeamInfo = 4733;
        public const int SCBeRemoved = 4734;
        public const int CSRefuseInvite = 4735;
        /// <summary>
        /// This pair is reversed in both order and naming: SCTeamInstanceEnter 4737 comes first,
        /// and CSTeamInstanceEnterResult 4738 carries the Result suffix.
        /// </summary>
        public const int SCTeamInstanceEnter = 4737;
        public const int CSTeamInstanceEnterResult = 4738;
        public const int SCTeamMemberInstance = 4739;
        public const int CSTeamRecruit = 4743;
        public const int SCTeamRecruit = 4744;
        public const int CSTeamRecruitRemove = 4745;
        public const int SCTeamRecruitRemove = 4746;
        public const int CSTeamAutoJoin = 4747;
        public const int SCTeamAutoJoin = 4748;
        public const int SCTeamApplyCount = 4749;
        public const int SCTeamInviteCount = 4750;
        public const int CSGetInviteList = 4751;
        public const int SCGetInviteList = 4752;
        public const int CSCleanInvite = 4753;
        public const int SCCleanInvite = 4754;
        public const int CSRefuseApply = 4755;
        /// <summary>
        /// SCSyncHp 4756 and SCSyncMemberInfo 4757 are SC-only. The position-sync pair 4758/4759
        /// follows them.
        /// </summary>
        public const int SCSyncHp = 4756;
        public const int SCSyncMemberInfo = 4757;
        public const int CSTeamPositionSync = 4758;
        public const int SCTeamPositionSync = 4759;
        public const int CSTeamRecruitModify = 4760;
        public const int CSTeamRecruitResend = 4761;

        /// <summary>
        /// The match group places CSApplyTeam 4762 first, then pairs match at 4763/4764 and match
        /// info list at 4765/4766.
        /// </summary>
        public const int CSApplyTeam = 4762;
        public const int CSTeamMatch = 4763;
        public const int SCTeamMatchResult = 4764;
        public const int CSTeamMatchInfoList = 4765;
        public const int SCTeamMatchInfoListResult = 4766;

        /// <summary>
        /// In the follow group, CSCallMemFollow 4768 is answered by name at 4773, not 4769. That
        /// number belongs to CSSendPos2Team.
        /// </summary>
        public const int CSTeamFollow = 4767;
        public const int CSCallMemFollow = 4768;
        public const int CSSendPos2Team = 4769;
        public const int CSTeamAnnounce = 4770;
        public const int SCSyncTeamMatchInfo = 4771;
        public const int CSSetTeamTargetInfo = 4772;
        public const int SCCallMemFollowResult = 4773;


        /// <summary>
        /// 复活
        /// </summary>
        #region 复活消息
        public const int CSRevive = 4801;
        /// <summary>
        /// The revive block pairs 4801/4802. 4803 and 4804 are unused before the SC-only numbers
        /// 4805 to 4807.
        /// </summary>
        public const int SCRevive = 4802;
        public const int SCReviveUI = 4805;
        public const int SCStageObjectDie = 4806;
        public const int SCStageObjectRevive = 4807;
        #endregion


        /// <summary>
        /// 活动日程及领取
        /// </summary>
        #region
        public const int CSLoginActivityInfo = 5001;
        /// <summary>
        /// The activity block's pairs run in order from 5001, except where noted. CSActivitylBox
        /// 5016, CSActivitylBoxOpenFun 5017 and CSSearchAllActivityInfo 5018 break the rhythm
        /// before SCSearchAllActivityInfo 5019.
        /// </summary>
        public const int SCLoginActivityInfo = 5002;
        public const int CSActivityLoginPrice = 5010;
        public const int SCActitivyLoginPriceResult = 5011;
        public const int CSActivityFirstChargeBox = 5012;
        public const int SCActivityFirstChargeBox = 5013;
        public const int CSActivitylBoxInfo = 5014;
        public const int SCActivityBoxInfo = 5015;
        public const int CSActivitylBox = 5016;
        public const int CSActivitylBoxOpenFun = 5017;
        public const int CSSearchAllActivityInfo = 5018;
        public const int SCSearchAllActivityInfo = 5019;
        public const int CSActivityReward = 5021;
        public const int SCActivityReward = 5022;
        public const int CSActivityFlag = 5023;
        public const int SCActivityFlag = 5024;
        /// <summary>
        /// CSDetailActive is 5020 but is listed after 5024. Its SC counterpart is 5025, five
        /// numbers later.
        /// </summary>
        public const int CSDetailActive = 5020;
        public const int SCDetailActive = 5025;
        #endregion

        /// <summary>
        /// 世界BOSS
        /// </summary>
        #region 世界BOSS相关
        public const int CSWorldBossEnter = 5201;
        /// <summary>
        /// World boss enter is CS 5201 with SC 5207, and the UI pair is 5204 with 5209. Leave is
        /// reversed, with SC 5212 below CS 5213.
        /// </summary>
        public const int CSWorldBossBuyBuff = 5202;
        public const int SCWorldBossBuyBuff = 5203;
        public const int CSWorldBossUI = 5204;
        public const int CSWorldBossReward = 5205;
        public const int SCWorldBossReward = 5206;
        public const int SCWorldBossEnter = 5207;
        public const int SCWorldBossStateChange = 5208;
        public const int SCWorldBossUI = 5209;
        public const int SCWorldBossEnterUI = 5210;
        public const int SCWorldBossIconUI = 5211;
        public const int SCWorldBossLeave = 5212;
        public const int CSWorldBossLeave = 5213;
        #endregion

        /// <summary>
        /// 成就
        /// </summary>
        #region 成就消息
        public const int CSAchievementEnter = 5301;
        /// <summary>
        /// Achievement enter pairs 5301/5302. Reward 5303 and box 5304 are CS-only.
        /// </summary>
        public const int SCAchievementEnter = 5302;
        public const int CSAchievementReward = 5303;
        public const int CSAchievementBox = 5304;
        #endregion

        /// <summary>
        /// 竞技场消息
        /// </summary>
        #region 竞技场
        public const int CSQualifyingEnter = 5401;
        /// <summary>
        /// The qualifying block pairs from 5401 to 5410, and 5411 is unused. SC-only numbers follow
        /// from 5412 to 5414, and CSQualifyingEnd 5415 is CS-only.
        /// </summary>
        public const int SCQualifyingEnter = 5402;
        public const int CSQualifyingMatching = 5403;
        public const int SCQualifyingMatching = 5404;
        public const int CSQualifyingMatchingStop = 5405;
        public const int SCQualifyingMatchingStop = 5406;
        public const int CSQualifyingReport = 5407;
        public const int SCQualifyingReport = 5408;
        public const int CSQualifyingRank = 5409;
        public const int SCQualifyingRank = 5410;
        public const int SCQualifyingSync = 5412;
        public const int SCQualifyingFightEnd = 5413;
        public const int SCQualifyingUpgrade = 5414;
        public const int CSQualifyingEnd = 5415;
        #endregion

        /// <summary>
        /// 天机命签
        /// </summary>
        #region 天机命签
        public const int CSSetTimeDestiny = 5501;
        /// <summary>
        /// The time-destiny label covers a single plus-one pair at 5501/5502.
        /// </summary>
        public const int SCSetTimeDestiny = 5502;
        #endregion

        /// <summary>
        /// 机缘
        /// </summary>
        #region 机缘
        public const int SCChanceUnderway = 5601;
        /// <summary>
        /// SCChanceUnderway 5601 opens the chance block. The two guide-effect numbers 5602/5603 are
        /// both CS, and SCChanceAcceptResult 5604 has no matching CS stem.
        /// </summary>
        public const int CSChanceOpenGuideEffect = 5602;
        public const int CSChanceCloseGuideEffect = 5603;
        public const int SCChanceAcceptResult = 5604;
        #endregion

        /// <summary>
        /// 排行榜
        /// </summary>
        #region
        public const int CSHumanRank = 7001;
        /// <summary>
        /// The rank block is one plus-one pair at 7001/7002.
        /// </summary>
        public const int SCHumanRank = 7002;
        #endregion

        /// <summary>
        /// 跨服
        /// </summary>
        #region 跨服
        public const int SCPrepareCrossLogin = 7101;
        /// <summary>
        /// Cross-server prepare is reversed, with SCPrepareCrossLogin at 7101 and
        /// CSPrepareCrossLogin at 7104. Login 7102/7103 and quit 7105/7106 are plus-one pairs, and
        /// CSReturnWorld 7107 is CS-only.
        /// </summary>
        public const int CSCrossLogin = 7102;
        public const int SCCrossLogin = 7103;
        public const int CSPrepareCrossLogin = 7104;
        public const int CSCrossQuit = 7105;
        public const int SCCrossQuit = 7106;
        public const int CSReturnWorld = 7107;
        #endregion

        /// <summary>
        /// 血脉
        /// </summary>
        #region 血脉
        public const int CSBloodlineQuery = 7301;
        /// <summary>
        /// The bloodline block pairs query at 7301/7302 and level-up at 7303/7304.
        /// SCBloodlineAddBlood 7305 moves the each-key pair to 7306/7307.
        /// </summary>
        public const int SCBloodlineQuery = 7302;
        public const int CSBloodlineLevelup = 7303;
        public const int SCBloodlineLevelupResult = 7304;
        public const int SCBloodlineAddBlood = 7305;
        public const int CSBloodlineEachKey = 7306;
        public const int SCBloodlineEachKeyResult = 7307;
        #endregion

        /// <summary>
        /// 称号
        /// </summary>
        #region 称号
        public const int CSTitleQuery = 7501;
        /// <summary>
        /// The title block has three plus-one pairs from 7501 to 7506, and SCTitleChange 7507 is
        /// SC-only.
        /// </summary>
        public const int SCTitleQuery = 7502;
        public const int CSTitleSet = 7503;
        public const int SCTitleSet = 7504;
        public const int CSTitleUnset = 7505;
        public const int SCTitleUnset = 7506;
        public const int SCTitleChange = 7507;

        #endregion

        /// <summary>
        /// 沙漏
        /// </summary>
        #region 沙漏
        public const int SCOpenHourglassUI = 7601;
        /// <summary>
        /// SCOpenHourglassUI 7601 is SC-only. The award pair follows at 7602/7603.
        /// </summary>
        public const int CSAcquireAward = 7602;
        public const int SCAcquireAward = 7603;
        #endregion

        /// <summary>
        /// 剑魂神塔
        /// </summary>
        #region 剑魂神塔
        public const int CSTowerData = 7701;
        /// <summary>
        /// The tower block pairs 7701 to 7706. CSTowerFast through CSTowerQuit (7707 to 7711) are
        /// all CS-only.
        /// </summary>
        public const int SCTowerData = 7702;
        public const int CSTowerManualRain = 7703;
        public const int SCTowerManualRain = 7704;
        public const int CSTowerAutoRain = 7705;
        public const int SCTowerAutoRain = 7706;
        public const int CSTowerFast = 7707;
        public const int CSTowerStop = 7708;
        public const int CSTowerReward = 7709;
        public const int CSTowerReset = 7710;
        public const int CSTowerQuit = 7711;

        #endregion

        /// <summary>
        /// 时装
        /// </summary>
        #region 时装
        public const int CSFashionList = 7801;
        /// <summary>
        /// The fashion list pairs 7801/7802. SCFashionChange 7803 is SC-only, and CSFashionPutOn
        /// 7804 is CS-only.
        /// </summary>
        public const int SCFashionList = 7802;
        public const int SCFashionChange = 7803;

        public const int CSFashionPutOn = 7804;

        /// <summary>
        /// Dye, open-colour, extend and buy-fashion pair from 7805 to 7812. SCFashionRed 7813 and
        /// CSRedPoint 7814 stand alone.
        /// </summary>
        public const int CSDye = 7805;
        public const int SCDye = 7806;
        public const int CSOpenColour = 7807;
        public const int SCOpenColour = 7808;
        public const int CSExtend = 7809;
        public const int SCExtend = 7810;
        public const int CSBuyFashion = 7811;
        public const int SCBuyFashion = 7812;
        public const int SCFashionRed = 7813;

        public const int CSRedPoint = 7814;

        /// <summary>
        /// NPC功能
        /// </summary>
        public const int CSOpenNpcPanel = 7901;
        /// <summary>
        /// The NPC numbers 7901 to 7903 have their own label, but they sit inside the region that
        /// opened before the fashion numbers. The region therefore groups both.
        /// </summary>
        public const int SCOpenNpcPanel = 7902;
        public const int CSUseNpcFunc = 7903;

        #endregion



        /*测试相关*/
        public const int CSTest = 9901;//测试
        /// <summary>
        /// The test range starts at 9901. Only 9901/9902 and 9903/9904 have SC numbers, and the
        /// rest up to 9932 are CS-only.
        /// </summary>
        public const int SCTest = 9902;//测试
        public const int CSTestAddItem = 9903;//测试
        public const int SCTestAddItem = 9904;//测试
        public const int CSTestAddMoney = 9905;//测试
        public const int CSTestAddProduce = 9906;//测试
        public const int CSTestRepItemPass = 9907;//测试
        public const int CSTestGiveGeneral = 9908;//测试
        public const int CSTestWhoIsMyDad = 9909;//测试
        public const int CSTestRepChapterPass = 9910;//测试
        public const int CSTestQuestEnd = 9911;//测试
        public const int CSTestResetRepProess = 9912;//测试
        public const int CSTestResetTower = 9913;//测试
        public const int CSTestTowerEnterLayer = 9914;//测试
        public const int CSTestGeneralJJ = 9915;//测试
        public const int CSTestSkillAll = 9916;//测试
        public const int CSTestEnterRep = 9917;//测试
        public const int CSTestVIPLevel = 9918;//测试
        public const int CSTestGiveAllGeneral = 9919;//测试
        public const int CSTestAddAllItem = 9920;//测试
        public const int CSTestAddSearchedItem = 9921;//测试
        public const int CSTestHomeNameSearchAtk = 9922;//测试
        public const int CSTestWulinEnd = 9923;//测试
        public const int CSTestFriendNum = 9924;//测试
        public const int CSTestResourceFinish = 9925;//测试
        public const int CSTestAtkMapPointByNum = 9926;//测试
        public const int CSTestWhoIsMyMother = 9927;//测试
        public const int CSTestTreasureKeyNum = 9928;//测试
        public const int CSTestUnionDonation = 9929;//测试
        public const int CSTestReduceMoney = 9930;//测试
        public const int CSTestNowQuestEnd = 9931;//测试
        public const int CSTestAddGeneralAdvance = 9932;//测试
        /// <summary>
        /// The GM numbers 9933 to 9938 continue the test range without the trailing label, and all
        /// are CS-only.
        /// </summary>
        public const int CSGmAddExp = 9933;
        public const int CSGmAddBuff = 9934;
        public const int CSGmFreeday = 9935;
        public const int CSGmFinishQuest = 9936;
        public const int CSGmCmd = 9937;
        public const int CSGmAddDrop = 9938;
    }
}
