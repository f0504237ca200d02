using System.IO;
using ProtoBuf;
using Utils;

namespace msg
{
	/// <summary>
	/// Maps each numeric server message id to the protobuf-net type used to read its body. Every
	/// type named here must derive from msg_base, or the case will not compile. Ids are bare
	/// integers with no shared constant, so an id added or renumbered on the server side has to be
	/// changed in this table by hand. Until that happens the message still parses, but only as the
	/// generic reader and never as its typed class.
	/// </summary>
	public static class MsgParser
	{
		/// <summary>
		/// Reads the body of one message whose id has already been taken from the header.
		/// Serializer.Deserialize reads from the stream's current position until the stream ends,
		/// not up to a length prefix. So ms must be positioned at the body start and hold exactly
		/// one message body. Trailing bytes from a following message would be read into this one.
		/// An empty remaining stream yields an instance with every field at its default rather than
		/// null or an exception. A malformed body makes protobuf-net throw, and nothing here
		/// catches it, so the caller sees the exception.
		/// </summary>
		public static msg_base Parse(int msgid, MemoryStream ms)
		{
			// Case order carries no meaning. The labels must stay unique, since a repeated id is a
			// compile error rather than a silent override. An id mapped to the wrong type usually
			// still deserializes without error, because protobuf matches fields by tag number
			// only. Fields whose tags differ are skipped and the rest land in whatever members
			// share the tag. A bad mapping therefore shows up as wrong values, not as a failure
			// here.
			switch (msgid)
			{
				// Ids are grouped by hundreds, roughly one block per feature area. For example,
				// 1101-1160 cover session and config data and 1200-1272 cover stage and movement.
				// A new id should go into its block so that gaps and collisions stay easy to spot.
				case 101: return Serializer.Deserialize<SCMsgFill >(ms);
				case 112: return Serializer.Deserialize<SCLoginResult >(ms);
				case 122: return Serializer.Deserialize<SCAccountReconnectResult >(ms);
				case 142: return Serializer.Deserialize<SCChangeModel >(ms);
				case 152: return Serializer.Deserialize<SCAccountRandomName >(ms);
				case 153: return Serializer.Deserialize<SCAccountLoginQueue >(ms);
				case 155: return Serializer.Deserialize<SCKeyActivate >(ms);
				case 1004: return Serializer.Deserialize<SCQueryCharactersResult >(ms);
				case 1006: return Serializer.Deserialize<SCCharacterCreateResult >(ms);
				case 1008: return Serializer.Deserialize<SCCharacterDeleteResult >(ms);
				case 1010: return Serializer.Deserialize<SCCharacterLoginResult >(ms);
				case 1012: return Serializer.Deserialize<SCCharacterCancelDeleteResult >(ms);
				case 1101: return Serializer.Deserialize<SCInitData >(ms);
				case 1108: return Serializer.Deserialize<SCHumanInfoChange >(ms);
				case 1112: return Serializer.Deserialize<SCServerConfig >(ms);
				case 1114: return Serializer.Deserialize<SCGetPlayerInfo >(ms);
				// Each ping reply is deserialized into a new object like every other message, so
				// frequent pings allocate once per reply.
				case 1117: return Serializer.Deserialize<SCPing >(ms);
				case 1121: return Serializer.Deserialize<SCWeatherQueryResult >(ms);
				case 1122: return Serializer.Deserialize<SCWeatherUpdate >(ms);
				case 1157: return Serializer.Deserialize<SCChargeCallbackUrl >(ms);
				case 1158: return Serializer.Deserialize<SCLog >(ms);
				case 1160: return Serializer.Deserialize<SCError >(ms);
				case 1200: return Serializer.Deserialize<SCHumanKick >(ms);
				case 1202: return Serializer.Deserialize<SCStageEnterResult >(ms);
				case 1203: return Serializer.Deserialize<SCStageEnterEnd >(ms);
				case 1205: return Serializer.Deserialize<SCStageSwitch >(ms);
				case 1206: return Serializer.Deserialize<SCStageSwitchPrepare >(ms);
				case 1208: return Serializer.Deserialize<SCStageMove >(ms);
				case 1210: return Serializer.Deserialize<SCStageMoveStop >(ms);
				case 1216: return Serializer.Deserialize<SCStageObjectAppear >(ms);
				case 1217: return Serializer.Deserialize<SCStageObjectDisappear >(ms);
				case 1226: return Serializer.Deserialize<SCStagePullTo >(ms);
				case 1227: return Serializer.Deserialize<SCUnitobjStatusChange >(ms);
				case 1228: return Serializer.Deserialize<SCStageMotionStart >(ms);
				case 1229: return Serializer.Deserialize<SCStageMotionStop >(ms);
				case 1230: return Serializer.Deserialize<SCStageStepStart >(ms);
				case 1231: return Serializer.Deserialize<SCStageStepStop >(ms);
				case 1234: return Serializer.Deserialize<SCPickUpDropObjectResult >(ms);
				case 1237: return Serializer.Deserialize<SCPickUpPickObjectResult >(ms);
				case 1240: return Serializer.Deserialize<SCStageObjectInfoChange >(ms);
				case 1249: return Serializer.Deserialize<SCInfoBubbling >(ms);
				case 1251: return Serializer.Deserialize<SCSneakUpdate >(ms);
				case 1253: return Serializer.Deserialize<SCPickUpTouch >(ms);
				case 1255: return Serializer.Deserialize<SCTreasureBoxBegin >(ms);
				case 1257: return Serializer.Deserialize<SCTreasureBoxEnd >(ms);
				case 1261: return Serializer.Deserialize<SCChangeMoveType >(ms);
				case 1263: return Serializer.Deserialize<SCMarkObjUpdate >(ms);
				case 1265: return Serializer.Deserialize<SCMarkDirUpdate >(ms);
				case 1266: return Serializer.Deserialize<SCMonsterActionSync >(ms);
				case 1272: return Serializer.Deserialize<SCDynamicBlockUpdate >(ms);
				case 1302: return Serializer.Deserialize<SCFightAtkResult >(ms);
				case 1303: return Serializer.Deserialize<SCFightSkill >(ms);
				case 1304: return Serializer.Deserialize<SCFightHpChange >(ms);
				case 1306: return Serializer.Deserialize<SCFightEmbrace >(ms);
				case 1317: return Serializer.Deserialize<SCFightBulletMove >(ms);
				case 1319: return Serializer.Deserialize<SCSkillInterrupt >(ms);
				case 1324: return Serializer.Deserialize<SCUnionFightStartResult >(ms);
				case 1326: return Serializer.Deserialize<SCFightRoundTime >(ms);
				case 1327: return Serializer.Deserialize<SCFightRoundBattleSkill >(ms);
				case 1329: return Serializer.Deserialize<SCFightHandShake >(ms);
				case 1330: return Serializer.Deserialize<SCRoundSkillList >(ms);
				case 1332: return Serializer.Deserialize<SCFightRoundEnd >(ms);
				case 1333: return Serializer.Deserialize<SCFightBattleEnd >(ms);
				case 1336: return Serializer.Deserialize<SCUnionFightAuto >(ms);
				case 1338: return Serializer.Deserialize<SCRoundSetSkill >(ms);
				case 1401: return Serializer.Deserialize<SCLevelup >(ms);
				case 1402: return Serializer.Deserialize<SCBossMusic >(ms);
				case 1501: return Serializer.Deserialize<SCChat >(ms);
				case 1504: return Serializer.Deserialize<SCChatPack >(ms);
				case 1507: return Serializer.Deserialize<SCHint >(ms);
				case 1509: return Serializer.Deserialize<SCRequestItemMetaResult >(ms);
				case 1514: return Serializer.Deserialize<SCGetChatHistoryResult >(ms);
				case 1602: return Serializer.Deserialize<SCItemEquipPutOn >(ms);
				case 1604: return Serializer.Deserialize<SCItemEquipTakeOff >(ms);
				case 1605: return Serializer.Deserialize<SCItemChange >(ms);
				case 1607: return Serializer.Deserialize<SCItemUse >(ms);
				case 1623: return Serializer.Deserialize<SCGmAddItem >(ms);
				case 1626: return Serializer.Deserialize<SCItemNotifyNewEquipment >(ms);
				case 1628: return Serializer.Deserialize<SCAddItemBagResult >(ms);
				case 1643: return Serializer.Deserialize<SCItemShow >(ms);
				case 1646: return Serializer.Deserialize<SCItemUseCDUpdate >(ms);
				case 1702: return Serializer.Deserialize<SCFlyUpResult >(ms);
				case 1706: return Serializer.Deserialize<SCFlyEndResult >(ms);
				case 1708: return Serializer.Deserialize<SCFlyDownImmediateResult >(ms);
				case 1709: return Serializer.Deserialize<SCFlyTimeChange >(ms);
				case 1710: return Serializer.Deserialize<SCFlyInterrupt >(ms);
				case 1721: return Serializer.Deserialize<SCJumpBeginResult >(ms);
				case 1723: return Serializer.Deserialize<SCJumpEndResult >(ms);
				case 1802: return Serializer.Deserialize<SCBuffAdd >(ms);
				case 1803: return Serializer.Deserialize<SCBuffUpdate >(ms);
				case 1804: return Serializer.Deserialize<SCBuffDispel >(ms);
				case 1902: return Serializer.Deserialize<SCTradeQueryAllResult >(ms);
				case 1904: return Serializer.Deserialize<SCTradeQueryResult >(ms);
				case 1906: return Serializer.Deserialize<SCTradeSearchResult >(ms);
				case 1908: return Serializer.Deserialize<SCTradeBuyResult >(ms);
				case 1910: return Serializer.Deserialize<SCTradeStallQueryResult >(ms);
				case 1912: return Serializer.Deserialize<SCTradeStallUnlockResult >(ms);
				case 1914: return Serializer.Deserialize<SCTradeTakeDownResult >(ms);
				case 1916: return Serializer.Deserialize<SCTradeWithdrawResult >(ms);
				case 1918: return Serializer.Deserialize<SCTradePutOnAgainResult >(ms);
				case 1920: return Serializer.Deserialize<SCTradeWithdrawAllResult >(ms);
				case 1922: return Serializer.Deserialize<SCTradePutOnResult >(ms);
				case 2002: return Serializer.Deserialize<SCAcceptQuest >(ms);
				case 2004: return Serializer.Deserialize<SCCommitQuest >(ms);
				case 2006: return Serializer.Deserialize<SCGiveUpQuest >(ms);
				case 2007: return Serializer.Deserialize<SCQuestInfo >(ms);
				case 2009: return Serializer.Deserialize<SCQuestChange >(ms);
				case 2089: return Serializer.Deserialize<SCEscortBindingSync >(ms);
				case 2090: return Serializer.Deserialize<SCMainQuestNotice >(ms);
				case 2091: return Serializer.Deserialize<SCEnterQuestArea >(ms);
				case 2092: return Serializer.Deserialize<SCLeaveQuestArea >(ms);
				case 2102: return Serializer.Deserialize<SCShopQueryResult >(ms);
				case 2104: return Serializer.Deserialize<SCShopBuyResult >(ms);
				case 2202: return Serializer.Deserialize<SCInstDrama >(ms);
				case 2204: return Serializer.Deserialize<SCInstActivity >(ms);
				case 2208: return Serializer.Deserialize<SCInstEnd >(ms);
				case 2226: return Serializer.Deserialize<SCInstCard >(ms);
				case 2229: return Serializer.Deserialize<SCInstAuto >(ms);
				// This block is not in numeric order: 2213, 2216 and the 2218-2225 run sit between
				// 2229 and 2231. Lookup is unaffected, but search the whole block before adding an
				// id in the 2200 range, or a duplicate label will fail the build.
				case 2213: return Serializer.Deserialize<SCInstChapterBox >(ms);
				case 2230: return Serializer.Deserialize<SCInstRepEnd >(ms);
				case 2227: return Serializer.Deserialize<SCInstTar >(ms);
				case 2231: return Serializer.Deserialize<SCInstEnter >(ms);
				// The type name is used exactly as declared. Renaming it breaks this mapping
				// unless the generated class changes too.
				case 2216: return Serializer.Deserialize<SCInstanceChapter80NumAddResult >(ms);
				case 2218: return Serializer.Deserialize<SCChapterResult >(ms);
				case 2219: return Serializer.Deserialize<SCChapterProgressNum >(ms);
				case 2222: return Serializer.Deserialize<SCInstanceOpenBox >(ms);
				case 2223: return Serializer.Deserialize<SCInstanceRepEnd >(ms);
				case 2224: return Serializer.Deserialize<SCInstanceDelay >(ms);
				case 2225: return Serializer.Deserialize<SCInstanceRemainTime >(ms);
				case 2302: return Serializer.Deserialize<SCChangeNameResult >(ms);
				case 2303: return Serializer.Deserialize<SCChangeNameQuestFinish >(ms);
				case 2305: return Serializer.Deserialize<SCChangeNameRandomResult >(ms);
				case 2402: return Serializer.Deserialize<SCSwimStart >(ms);
				case 2404: return Serializer.Deserialize<SCSwimStop >(ms);
				case 2502: return Serializer.Deserialize<SCTalentQuery >(ms);
				case 2504: return Serializer.Deserialize<SCTalentLevelUp >(ms);
				case 2506: return Serializer.Deserialize<SCTalentChangePage >(ms);
				case 2702: return Serializer.Deserialize<SCCreateUnion >(ms);
				case 2704: return Serializer.Deserialize<SCUnionApply >(ms);
				case 2706: return Serializer.Deserialize<SCApproveUnionApply >(ms);
				case 2709: return Serializer.Deserialize<SCGetUnionApplyList >(ms);
				case 2711: return Serializer.Deserialize<SCUnionInfo >(ms);
				case 2714: return Serializer.Deserialize<SCGetUnionList >(ms);
				case 2716: return Serializer.Deserialize<SCInviteIntoUnion >(ms);
				case 2718: return Serializer.Deserialize<SCRemoveFromUnion >(ms);
				case 2720: return Serializer.Deserialize<SCDutyDesignate >(ms);
				case 2722: return Serializer.Deserialize<SCAlterNotice >(ms);
				case 2724: return Serializer.Deserialize<SCUnionContribution >(ms);
				case 2726: return Serializer.Deserialize<SCSearchUnionList >(ms);
				case 2728: return Serializer.Deserialize<SCDutyList >(ms);
				case 2730: return Serializer.Deserialize<SCContributionUI >(ms);
				case 2732: return Serializer.Deserialize<SCGetInitialPetInfoList >(ms);
				case 2734: return Serializer.Deserialize<SCUpdatePetInfo >(ms);
				case 2736: return Serializer.Deserialize<SCGetAddPointInfo >(ms);
				case 2738: return Serializer.Deserialize<SCChangeAddPointScheme >(ms);
				case 2747: return Serializer.Deserialize<SCGetPetFosterInfo >(ms);
				// Reached only if the server actually sends id 2802. The mapping itself places no
				// restriction on when that happens.
				case 2802: return Serializer.Deserialize<SCFightPVPTest >(ms);
				case 2902: return Serializer.Deserialize<SCSkillUpgradeResult >(ms);
				case 2903: return Serializer.Deserialize<SCSkillUpdate >(ms);
				case 3102: return Serializer.Deserialize<SCMailList >(ms);
				case 3104: return Serializer.Deserialize<SCMailNewRemind >(ms);
				case 3106: return Serializer.Deserialize<SCPickupItemMailResult >(ms);
				case 3108: return Serializer.Deserialize<SCMailSetBright >(ms);
				case 3110: return Serializer.Deserialize<SCMailRemove >(ms);
				case 3202: return Serializer.Deserialize<SCGuideInfo >(ms);
				case 3211: return Serializer.Deserialize<SCLoginSoftGuide >(ms);
				case 3213: return Serializer.Deserialize<SCGuideModuleOpen >(ms);
				case 3214: return Serializer.Deserialize<SCGuideModuleOpenNew >(ms);
				case 3215: return Serializer.Deserialize<SCGuidePreModuleOpen >(ms);
				case 3502: return Serializer.Deserialize<SCGetFriendList >(ms);
				case 3504: return Serializer.Deserialize<SCGetRequestList >(ms);
				case 3506: return Serializer.Deserialize<SCRequestFriend >(ms);
				case 3512: return Serializer.Deserialize<SCRecommendFriend >(ms);
				case 3518: return Serializer.Deserialize<SCFriendRequestCount >(ms);
				case 3520: return Serializer.Deserialize<SCGetBlacklist >(ms);
				case 3524: return Serializer.Deserialize<SCGetEnemyList >(ms);
				case 3527: return Serializer.Deserialize<SCGetFlowerList >(ms);
				case 3529: return Serializer.Deserialize<SCGiveFlower >(ms);
				case 3531: return Serializer.Deserialize<SCSyncRelationship >(ms);
				case 3536: return Serializer.Deserialize<SCSyncOnlineStatus >(ms);
				case 3801: return Serializer.Deserialize<SCCharge >(ms);
				case 3802: return Serializer.Deserialize<SCMoneyAddLog >(ms);
				case 3803: return Serializer.Deserialize<SCMoneyReduceLog >(ms);
				case 4001: return Serializer.Deserialize<SCScenarioStart >(ms);
				case 4003: return Serializer.Deserialize<SCScenarioEnd >(ms);
				case 4102: return Serializer.Deserialize<SCXiaKeList >(ms);
				case 4202: return Serializer.Deserialize<SCGetChongWuInfoList >(ms);
				case 4204: return Serializer.Deserialize<SCReleaseChongWu >(ms);
				case 4206: return Serializer.Deserialize<SCChongWuInBattle >(ms);
				case 4208: return Serializer.Deserialize<SCChongWuInDisplay >(ms);
				case 4302: return Serializer.Deserialize<SCOpenRideCollection >(ms);
				case 4304: return Serializer.Deserialize<SCAcquireRide >(ms);
				case 4306: return Serializer.Deserialize<SCOnRide >(ms);
				case 4308: return Serializer.Deserialize<SCOffRide >(ms);
				case 4310: return Serializer.Deserialize<SCWashRide >(ms);
				case 4312: return Serializer.Deserialize<SCWashRideConfirm >(ms);
				case 4602: return Serializer.Deserialize<SCPKStatus >(ms);
				case 4603: return Serializer.Deserialize<SCPKAddCounterHuman >(ms);
				case 4604: return Serializer.Deserialize<SCPKRemoveCounterHuman >(ms);
				case 4702: return Serializer.Deserialize<SCCreateTeam >(ms);
				case 4704: return Serializer.Deserialize<SCApplyForTeam >(ms);
				case 4706: return Serializer.Deserialize<SCGetApplyList >(ms);
				case 4708: return Serializer.Deserialize<SCApproveApply >(ms);
				case 4710: return Serializer.Deserialize<SCInviteHuman >(ms);
				case 4715: return Serializer.Deserialize<SCGetMyTeam >(ms);
				case 4717: return Serializer.Deserialize<SCSetTeamCaptain >(ms);
				case 4719: return Serializer.Deserialize<SCSendRecruit >(ms);
				case 4721: return Serializer.Deserialize<SCGetTeamMain >(ms);
				case 4723: return Serializer.Deserialize<SCRemoveMember >(ms);
				case 4725: return Serializer.Deserialize<SCGetNearbyUsers >(ms);
				case 4728: return Serializer.Deserialize<SCTeamLeave >(ms);
				case 4732: return Serializer.Deserialize<SCCleanApply >(ms);
				case 4733: return Serializer.Deserialize<SCTeamInfo >(ms);
				case 4734: return Serializer.Deserialize<SCBeRemoved >(ms);
				case 4737: return Serializer.Deserialize<SCTeamInstanceEnter >(ms);
				case 4739: return Serializer.Deserialize<SCTeamMemberInstance >(ms);
				case 4744: return Serializer.Deserialize<SCTeamRecruit >(ms);
				case 4746: return Serializer.Deserialize<SCTeamRecruitRemove >(ms);
				case 4748: return Serializer.Deserialize<SCTeamAutoJoin >(ms);
				case 4749: return Serializer.Deserialize<SCTeamApplyCount >(ms);
				case 4750: return Serializer.Deserialize<SCTeamInviteCount >(ms);
				case 4752: return Serializer.Deserialize<SCGetInviteList >(ms);
				case 4754: return Serializer.Deserialize<SCCleanInvite >(ms);
				case 4756: return Serializer.Deserialize<SCSyncHp >(ms);
				case 4757: return Serializer.Deserialize<SCSyncMemberInfo >(ms);
				case 4759: return Serializer.Deserialize<SCTeamPositionSync >(ms);
				case 4764: return Serializer.Deserialize<SCTeamMatchResult >(ms);
				case 4766: return Serializer.Deserialize<SCTeamMatchInfoListResult >(ms);
				case 4771: return Serializer.Deserialize<SCSyncTeamMatchInfo >(ms);
				case 4773: return Serializer.Deserialize<SCCallMemFollowResult >(ms);
				case 4802: return Serializer.Deserialize<SCRevive >(ms);
				case 4805: return Serializer.Deserialize<SCReviveUI >(ms);
				case 4806: return Serializer.Deserialize<SCStageObjectDie >(ms);
				case 4807: return Serializer.Deserialize<SCStageObjectRevive >(ms);
				case 5002: return Serializer.Deserialize<SCLoginActivityInfo >(ms);
				case 5011: return Serializer.Deserialize<SCActitivyLoginPriceResult >(ms);
				case 5013: return Serializer.Deserialize<SCActivityFirstChargeBox >(ms);
				case 5015: return Serializer.Deserialize<SCActivityBoxInfo >(ms);
				case 5019: return Serializer.Deserialize<SCSearchAllActivityInfo >(ms);
				case 5022: return Serializer.Deserialize<SCActivityReward >(ms);
				case 5024: return Serializer.Deserialize<SCActivityFlag >(ms);
				case 5025: return Serializer.Deserialize<SCDetailActive >(ms);
				case 5203: return Serializer.Deserialize<SCWorldBossBuyBuff >(ms);
				case 5206: return Serializer.Deserialize<SCWorldBossReward >(ms);
				case 5207: return Serializer.Deserialize<SCWorldBossEnter >(ms);
				case 5208: return Serializer.Deserialize<SCWorldBossStateChange >(ms);
				case 5209: return Serializer.Deserialize<SCWorldBossUI >(ms);
				case 5210: return Serializer.Deserialize<SCWorldBossEnterUI >(ms);
				case 5211: return Serializer.Deserialize<SCWorldBossIconUI >(ms);
				case 5212: return Serializer.Deserialize<SCWorldBossLeave >(ms);
				case 5302: return Serializer.Deserialize<SCAchievementEnter >(ms);
				case 5402: return Serializer.Deserialize<SCQualifyingEnter >(ms);
				case 5404: return Serializer.Deserialize<SCQualifyingMatching >(ms);
				case 5406: return Serializer.Deserialize<SCQualifyingMatchingStop >(ms);
				case 5408: return Serializer.Deserialize<SCQualifyingReport >(ms);
				case 5410: return Serializer.Deserialize<SCQualifyingRank >(ms);
				case 5412: return Serializer.Deserialize<SCQualifyingSync >(ms);
				case 5413: return Serializer.Deserialize<SCQualifyingFightEnd >(ms);
				case 5414: return Serializer.Deserialize<SCQualifyingUpgrade >(ms);
				case 5502: return Serializer.Deserialize<SCSetTimeDestiny >(ms);
				case 5601: return Serializer.Deserialize<SCChanceUnderway >(ms);
				case 5604: return Serializer.Deserialize<SCChanceAcceptResult >(ms);
				case 7002: return Serializer.Deserialize<SCHumanRank >(ms);
				case 7101: return Serializer.Deserialize<SCPrepareCrossLogin >(ms);
				case 7103: return Serializer.Deserialize<SCCrossLogin >(ms);
				case 7106: return Serializer.Deserialize<SCCrossQuit >(ms);
				case 7302: return Serializer.Deserialize<SCBloodlineQuery >(ms);
				case 7304: return Serializer.Deserialize<SCBloodlineLevelupResult >(ms);
				case 7305: return Serializer.Deserialize<SCBloodlineAddBlood >(ms);
				case 7307: return Serializer.Deserialize<SCBloodlineEachKeyResult >(ms);
				case 7502: return Serializer.Deserialize<SCTitleQuery >(ms);
				case 7504: return Serializer.Deserialize<SCTitleSet >(ms);
				case 7506: return Serializer.Deserialize<SCTitleUnset >(ms);
				case 7507: return Serializer.Deserialize<SCTitleChange >(ms);
				case 7601: return Serializer.Deserialize<SCOpenHourglassUI >(ms);
				case 7603: return Serializer.Deserialize<SCAcquireAward >(ms);
				case 7702: return Serializer.Deserialize<SCTowerData >(ms);
				case 7704: return Serializer.Deserialize<SCTowerManualRain >(ms);
				case 7706: return Serializer.Deserialize<SCTowerAutoRain >(ms);
				case 7802: return Serializer.Deserialize<SCFashionList >(ms);
				case 7803: return Serializer.Deserialize<SCFashionChange >(ms);
				case 7806: return Serializer.Deserialize<SCDye >(ms);
				case 7808: return Serializer.Deserialize<SCOpenColour >(ms);
				case 7810: return Serializer.Deserialize<SCExtend >(ms);
				case 7812: return Serializer.Deserialize<SCBuyFashion >(ms);
				case 7813: return Serializer.Deserialize<SCFashionRed >(ms);
				case 7902: return Serializer.Deserialize<SCOpenNpcPanel >(ms);
				// Test ids in the 9900 range are mapped like any other id, so a server that sends
				// them in a live build is parsed normally here.
				case 9902: return Serializer.Deserialize<SCTest >(ms);
				case 9904: return Serializer.Deserialize<SCTestAddItem >(ms);
				// Any id not listed falls through to MsgbaseReader instead of throwing, so unknown
				// or newer messages never abort the read loop. The reader still consumes the
				// remaining body bytes, which keeps the stream state the same as for a known
				// message. Callers that need the concrete type must check the runtime type of the
				// result, because an unmapped id and a mapped one both come back as msg_base.
				default: return Serializer.Deserialize<MsgbaseReader>(ms);
			}
		}
	}
}
