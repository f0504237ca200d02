/*
 * Turns one server message body into a typed object. The caller passes the id it has already read
 * from the header and a stream positioned at the body. Parse picks the protobuf-net class for that
 * id and deserializes into it. Every result is returned as msg_base, so the concrete class
 * survives only as the runtime type of the object. The class is static and has no fields, so calls
 * share no state and nothing needs initializing first. The one ordering the code relies on is that
 * the header is consumed before Parse runs, because reading starts at the stream's current
 * position.
 */
using System.IO;
using ProtoBuf;
using Utils;

namespace msg
{
	/// <summary>
	/// Maps each numeric server message id to the protobuf-net type used to read its body. Every
	/// type named here must derive from msg_base, or the case will not compile. Each id is MsgDef's
	/// constant of the same name, so an id renumbered on the server side is changed in MsgDef, and a
	/// new one has to be added to this table by hand. Until that happens the message still parses,
	/// but only as the generic reader and never as its typed class.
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
				case MsgDef.SCMsgFill: return Serializer.Deserialize<SCMsgFill >(ms);
				// Case labels in a switch on int must be constant expressions. Each MsgDef member
				// used here therefore has to be a const, not a static readonly field or a
				// property. Turning one into a value computed at run time, for instance loaded
				// from configuration, makes the whole switch fail to compile, not just that one
				// case.
				case MsgDef.SCLoginResult: return Serializer.Deserialize<SCLoginResult >(ms);
				// Each case ends in return, which is what lets C# accept it without a break. Any
				// extra statement, such as logging, has to go before the return. A case that
				// neither returns nor breaks will not compile, so control cannot fall from one
				// message type into the next by accident.
				case MsgDef.SCAccountReconnectResult: return Serializer.Deserialize<SCAccountReconnectResult >(ms);
				case MsgDef.SCChangeModel: return Serializer.Deserialize<SCChangeModel >(ms);
				// The type argument alone decides how the bytes are read and which class comes
				// back; the label only selects the branch. When a line is copied to add an id,
				// both parts must be edited. Two different ids that map to the same class is legal
				// and compiles silently, unlike two labels with the same id.
				case MsgDef.SCAccountRandomName: return Serializer.Deserialize<SCAccountRandomName >(ms);
				case MsgDef.SCAccountLoginQueue: return Serializer.Deserialize<SCAccountLoginQueue >(ms);
				case MsgDef.SCKeyActivate: return Serializer.Deserialize<SCKeyActivate >(ms);
				// T has to be written explicitly, because neither msgid nor ms gives the compiler
				// anything to infer it from. The text inside the angle brackets is the only link
				// between this id and the shape of the bytes that follow.
				case MsgDef.SCQueryCharactersResult: return Serializer.Deserialize<SCQueryCharactersResult >(ms);
				case MsgDef.SCCharacterCreateResult: return Serializer.Deserialize<SCCharacterCreateResult >(ms);
				case MsgDef.SCCharacterDeleteResult: return Serializer.Deserialize<SCCharacterDeleteResult >(ms);
				case MsgDef.SCCharacterLoginResult: return Serializer.Deserialize<SCCharacterLoginResult >(ms);
				case MsgDef.SCCharacterCancelDeleteResult: return Serializer.Deserialize<SCCharacterCancelDeleteResult >(ms);
				// Parse keeps no reference to the object it returns or to ms once it returns, so
				// the caller alone decides how long either lives. A large result stays in memory
				// only for as long as the caller's own references hold it.
				case MsgDef.SCInitData: return Serializer.Deserialize<SCInitData >(ms);
				case MsgDef.SCHumanInfoChange: return Serializer.Deserialize<SCHumanInfoChange >(ms);
				// A body from a server that has added fields to a known message still parses into
				// this class. protobuf-net skips tags the class does not declare and fills the
				// rest, so new server fields need no change to this table. A field the server
				// stops sending simply keeps its default.
				case MsgDef.SCServerConfig: return Serializer.Deserialize<SCServerConfig >(ms);
				case MsgDef.SCGetPlayerInfo: return Serializer.Deserialize<SCGetPlayerInfo >(ms);
				// Each ping reply is deserialized into a new object like every other message, so
				// frequent pings allocate once per reply.
				case MsgDef.SCPing: return Serializer.Deserialize<SCPing >(ms);
				// protobuf-net needs a contract for each class named here, either from attributes
				// or from the runtime model. The compiler checks only that the class converts to
				// msg_base. A class that compiles but has no contract therefore fails at run time,
				// when a message with its id is first read, not when the program starts.
				case MsgDef.SCWeatherQueryResult: return Serializer.Deserialize<SCWeatherQueryResult >(ms);
				case MsgDef.SCWeatherUpdate: return Serializer.Deserialize<SCWeatherUpdate >(ms);
				case MsgDef.SCChargeCallbackUrl: return Serializer.Deserialize<SCChargeCallbackUrl >(ms);
				case MsgDef.SCLog: return Serializer.Deserialize<SCLog >(ms);
				// SCError and SCLog pass through the same path as any other message. Parse only
				// decodes them and takes no other action, so any reaction to a server error
				// belongs to whoever handles the returned object.
				case MsgDef.SCError: return Serializer.Deserialize<SCError >(ms);
				case MsgDef.SCHumanKick: return Serializer.Deserialize<SCHumanKick >(ms);
				case MsgDef.SCStageEnterResult: return Serializer.Deserialize<SCStageEnterResult >(ms);
				case MsgDef.SCStageEnterEnd: return Serializer.Deserialize<SCStageEnterEnd >(ms);
				case MsgDef.SCStageSwitch: return Serializer.Deserialize<SCStageSwitch >(ms);
				case MsgDef.SCStageSwitchPrepare: return Serializer.Deserialize<SCStageSwitchPrepare >(ms);
				case MsgDef.SCStageMove: return Serializer.Deserialize<SCStageMove >(ms);
				case MsgDef.SCStageMoveStop: return Serializer.Deserialize<SCStageMoveStop >(ms);
				// Every call builds a new instance and never merges into an existing one. Two
				// messages with the same id and the same content therefore give two separate
				// objects, and reconciling them is left to the caller.
				case MsgDef.SCStageObjectAppear: return Serializer.Deserialize<SCStageObjectAppear >(ms);
				case MsgDef.SCStageObjectDisappear: return Serializer.Deserialize<SCStageObjectDisappear >(ms);
				case MsgDef.SCStagePullTo: return Serializer.Deserialize<SCStagePullTo >(ms);
				case MsgDef.SCUnitobjStatusChange: return Serializer.Deserialize<SCUnitobjStatusChange >(ms);
				case MsgDef.SCStageMotionStart: return Serializer.Deserialize<SCStageMotionStart >(ms);
				case MsgDef.SCStageMotionStop: return Serializer.Deserialize<SCStageMotionStop >(ms);
				case MsgDef.SCStageStepStart: return Serializer.Deserialize<SCStageStepStart >(ms);
				case MsgDef.SCStageStepStop: return Serializer.Deserialize<SCStageStepStop >(ms);
				case MsgDef.SCPickUpDropObjectResult: return Serializer.Deserialize<SCPickUpDropObjectResult >(ms);
				case MsgDef.SCPickUpPickObjectResult: return Serializer.Deserialize<SCPickUpPickObjectResult >(ms);
				case MsgDef.SCStageObjectInfoChange: return Serializer.Deserialize<SCStageObjectInfoChange >(ms);
				case MsgDef.SCInfoBubbling: return Serializer.Deserialize<SCInfoBubbling >(ms);
				case MsgDef.SCSneakUpdate: return Serializer.Deserialize<SCSneakUpdate >(ms);
				case MsgDef.SCPickUpTouch: return Serializer.Deserialize<SCPickUpTouch >(ms);
				case MsgDef.SCTreasureBoxBegin: return Serializer.Deserialize<SCTreasureBoxBegin >(ms);
				case MsgDef.SCTreasureBoxEnd: return Serializer.Deserialize<SCTreasureBoxEnd >(ms);
				case MsgDef.SCChangeMoveType: return Serializer.Deserialize<SCChangeMoveType >(ms);
				case MsgDef.SCMarkObjUpdate: return Serializer.Deserialize<SCMarkObjUpdate >(ms);
				case MsgDef.SCMarkDirUpdate: return Serializer.Deserialize<SCMarkDirUpdate >(ms);
				case MsgDef.SCMonsterActionSync: return Serializer.Deserialize<SCMonsterActionSync >(ms);
				case MsgDef.SCDynamicBlockUpdate: return Serializer.Deserialize<SCDynamicBlockUpdate >(ms);
				// A field the body leaves out keeps whatever the class gives it at construction: a
				// member initializer or the CLR default. A zero or false in a result can therefore
				// mean either that zero was sent or that nothing was sent, unless the class itself
				// tracks presence.
				case MsgDef.SCFightAtkResult: return Serializer.Deserialize<SCFightAtkResult >(ms);
				case MsgDef.SCFightSkill: return Serializer.Deserialize<SCFightSkill >(ms);
				case MsgDef.SCFightHpChange: return Serializer.Deserialize<SCFightHpChange >(ms);
				case MsgDef.SCFightEmbrace: return Serializer.Deserialize<SCFightEmbrace >(ms);
				case MsgDef.SCFightBulletMove: return Serializer.Deserialize<SCFightBulletMove >(ms);
				case MsgDef.SCSkillInterrupt: return Serializer.Deserialize<SCSkillInterrupt >(ms);
				case MsgDef.SCUnionFightStartResult: return Serializer.Deserialize<SCUnionFightStartResult >(ms);
				case MsgDef.SCFightRoundTime: return Serializer.Deserialize<SCFightRoundTime >(ms);
				case MsgDef.SCFightRoundBattleSkill: return Serializer.Deserialize<SCFightRoundBattleSkill >(ms);
				case MsgDef.SCFightHandShake: return Serializer.Deserialize<SCFightHandShake >(ms);
				case MsgDef.SCRoundSkillList: return Serializer.Deserialize<SCRoundSkillList >(ms);
				case MsgDef.SCFightRoundEnd: return Serializer.Deserialize<SCFightRoundEnd >(ms);
				case MsgDef.SCFightBattleEnd: return Serializer.Deserialize<SCFightBattleEnd >(ms);
				case MsgDef.SCUnionFightAuto: return Serializer.Deserialize<SCUnionFightAuto >(ms);
				case MsgDef.SCRoundSetSkill: return Serializer.Deserialize<SCRoundSetSkill >(ms);
				case MsgDef.SCLevelup: return Serializer.Deserialize<SCLevelup >(ms);
				case MsgDef.SCBossMusic: return Serializer.Deserialize<SCBossMusic >(ms);
				// When a body repeats a tag, protobuf rules apply. A repeated field collects every
				// occurrence into its collection, in wire order. A single-valued scalar field
				// keeps the last value read.
				case MsgDef.SCChat: return Serializer.Deserialize<SCChat >(ms);
				case MsgDef.SCChatPack: return Serializer.Deserialize<SCChatPack >(ms);
				// String fields in these classes are decoded from UTF-8, as the protobuf wire
				// format defines, before the object is returned.
				case MsgDef.SCHint: return Serializer.Deserialize<SCHint >(ms);
				case MsgDef.SCRequestItemMetaResult: return Serializer.Deserialize<SCRequestItemMetaResult >(ms);
				case MsgDef.SCGetChatHistoryResult: return Serializer.Deserialize<SCGetChatHistoryResult >(ms);
				case MsgDef.SCItemEquipPutOn: return Serializer.Deserialize<SCItemEquipPutOn >(ms);
				case MsgDef.SCItemEquipTakeOff: return Serializer.Deserialize<SCItemEquipTakeOff >(ms);
				// Parse checks no field values. A result code, count or id inside the body is
				// passed on exactly as decoded, negative or out of range included, so range checks
				// belong to the code that handles the returned object.
				case MsgDef.SCItemChange: return Serializer.Deserialize<SCItemChange >(ms);
				case MsgDef.SCItemUse: return Serializer.Deserialize<SCItemUse >(ms);
				case MsgDef.SCGmAddItem: return Serializer.Deserialize<SCGmAddItem >(ms);
				case MsgDef.SCItemNotifyNewEquipment: return Serializer.Deserialize<SCItemNotifyNewEquipment >(ms);
				case MsgDef.SCAddItemBagResult: return Serializer.Deserialize<SCAddItemBagResult >(ms);
				case MsgDef.SCItemShow: return Serializer.Deserialize<SCItemShow >(ms);
				case MsgDef.SCItemUseCDUpdate: return Serializer.Deserialize<SCItemUseCDUpdate >(ms);
				case MsgDef.SCFlyUpResult: return Serializer.Deserialize<SCFlyUpResult >(ms);
				case MsgDef.SCFlyEndResult: return Serializer.Deserialize<SCFlyEndResult >(ms);
				case MsgDef.SCFlyDownImmediateResult: return Serializer.Deserialize<SCFlyDownImmediateResult >(ms);
				case MsgDef.SCFlyTimeChange: return Serializer.Deserialize<SCFlyTimeChange >(ms);
				case MsgDef.SCFlyInterrupt: return Serializer.Deserialize<SCFlyInterrupt >(ms);
				case MsgDef.SCJumpBeginResult: return Serializer.Deserialize<SCJumpBeginResult >(ms);
				case MsgDef.SCJumpEndResult: return Serializer.Deserialize<SCJumpEndResult >(ms);
				case MsgDef.SCBuffAdd: return Serializer.Deserialize<SCBuffAdd >(ms);
				case MsgDef.SCBuffUpdate: return Serializer.Deserialize<SCBuffUpdate >(ms);
				case MsgDef.SCBuffDispel: return Serializer.Deserialize<SCBuffDispel >(ms);
				// Every case reads through protobuf-net's default type model, which all of them
				// share. A change to RuntimeTypeModel.Default at run time, such as adding a type
				// or changing its members, changes how all later calls read their bodies, not only
				// the case that prompted the change.
				case MsgDef.SCTradeQueryAllResult: return Serializer.Deserialize<SCTradeQueryAllResult >(ms);
				case MsgDef.SCTradeQueryResult: return Serializer.Deserialize<SCTradeQueryResult >(ms);
				case MsgDef.SCTradeSearchResult: return Serializer.Deserialize<SCTradeSearchResult >(ms);
				case MsgDef.SCTradeBuyResult: return Serializer.Deserialize<SCTradeBuyResult >(ms);
				case MsgDef.SCTradeStallQueryResult: return Serializer.Deserialize<SCTradeStallQueryResult >(ms);
				case MsgDef.SCTradeStallUnlockResult: return Serializer.Deserialize<SCTradeStallUnlockResult >(ms);
				case MsgDef.SCTradeTakeDownResult: return Serializer.Deserialize<SCTradeTakeDownResult >(ms);
				case MsgDef.SCTradeWithdrawResult: return Serializer.Deserialize<SCTradeWithdrawResult >(ms);
				case MsgDef.SCTradePutOnAgainResult: return Serializer.Deserialize<SCTradePutOnAgainResult >(ms);
				case MsgDef.SCTradeWithdrawAllResult: return Serializer.Deserialize<SCTradeWithdrawAllResult >(ms);
				case MsgDef.SCTradePutOnResult: return Serializer.Deserialize<SCTradePutOnResult >(ms);
				// protobuf-net prepares the reader for a class the first time that class is used.
				// The first message of each kind can therefore cost more than later ones, and that
				// cost falls on whichever call to Parse meets that id first.
				case MsgDef.SCAcceptQuest: return Serializer.Deserialize<SCAcceptQuest >(ms);
				case MsgDef.SCCommitQuest: return Serializer.Deserialize<SCCommitQuest >(ms);
				case MsgDef.SCGiveUpQuest: return Serializer.Deserialize<SCGiveUpQuest >(ms);
				case MsgDef.SCQuestInfo: return Serializer.Deserialize<SCQuestInfo >(ms);
				case MsgDef.SCQuestChange: return Serializer.Deserialize<SCQuestChange >(ms);
				case MsgDef.SCEscortBindingSync: return Serializer.Deserialize<SCEscortBindingSync >(ms);
				case MsgDef.SCMainQuestNotice: return Serializer.Deserialize<SCMainQuestNotice >(ms);
				case MsgDef.SCEnterQuestArea: return Serializer.Deserialize<SCEnterQuestArea >(ms);
				case MsgDef.SCLeaveQuestArea: return Serializer.Deserialize<SCLeaveQuestArea >(ms);
				// Message-typed fields inside a body are read into their own classes, so those
				// nested classes need protobuf-net contracts just like the top-level ones listed
				// here.
				case MsgDef.SCShopQueryResult: return Serializer.Deserialize<SCShopQueryResult >(ms);
				case MsgDef.SCShopBuyResult: return Serializer.Deserialize<SCShopBuyResult >(ms);
				case MsgDef.SCInstDrama: return Serializer.Deserialize<SCInstDrama >(ms);
				case MsgDef.SCInstActivity: return Serializer.Deserialize<SCInstActivity >(ms);
				case MsgDef.SCInstEnd: return Serializer.Deserialize<SCInstEnd >(ms);
				case MsgDef.SCInstCard: return Serializer.Deserialize<SCInstCard >(ms);
				case MsgDef.SCInstAuto: return Serializer.Deserialize<SCInstAuto >(ms);
				// This block is not in numeric order: 2213, 2216 and the 2218-2225 run sit between
				// 2229 and 2231. Lookup is unaffected, but search the whole block before adding an
				// id in the 2200 range, or a duplicate label will fail the build.
				case MsgDef.SCInstChapterBox: return Serializer.Deserialize<SCInstChapterBox >(ms);
				case MsgDef.SCInstRepEnd: return Serializer.Deserialize<SCInstRepEnd >(ms);
				case MsgDef.SCInstTar: return Serializer.Deserialize<SCInstTar >(ms);
				// For example, when msgid equals MsgDef.SCInstEnter, this case runs and returns an
				// SCInstEnter typed as msg_base. A caller testing msg is SCInstEnter gets true.
				// When msgid is an unlisted value, the same test is false, because the object is a
				// MsgbaseReader.
				case MsgDef.SCInstEnter: return Serializer.Deserialize<SCInstEnter >(ms);
				// The type name is used exactly as declared. Renaming it breaks this mapping
				// unless the generated class changes too.
				case MsgDef.SCInstanceChapter80NumAddResult: return Serializer.Deserialize<SCInstanceChapter80NumAddResult >(ms);
				case MsgDef.SCChapterResult: return Serializer.Deserialize<SCChapterResult >(ms);
				case MsgDef.SCChapterProgressNum: return Serializer.Deserialize<SCChapterProgressNum >(ms);
				case MsgDef.SCInstanceOpenBox: return Serializer.Deserialize<SCInstanceOpenBox >(ms);
				case MsgDef.SCInstanceRepEnd: return Serializer.Deserialize<SCInstanceRepEnd >(ms);
				case MsgDef.SCInstanceDelay: return Serializer.Deserialize<SCInstanceDelay >(ms);
				case MsgDef.SCInstanceRemainTime: return Serializer.Deserialize<SCInstanceRemainTime >(ms);
				// The space before each closing angle bracket is only whitespace; it has no effect
				// on which type is named or how the line compiles.
				case MsgDef.SCChangeNameResult: return Serializer.Deserialize<SCChangeNameResult >(ms);
				case MsgDef.SCChangeNameQuestFinish: return Serializer.Deserialize<SCChangeNameQuestFinish >(ms);
				case MsgDef.SCChangeNameRandomResult: return Serializer.Deserialize<SCChangeNameRandomResult >(ms);
				case MsgDef.SCSwimStart: return Serializer.Deserialize<SCSwimStart >(ms);
				case MsgDef.SCSwimStop: return Serializer.Deserialize<SCSwimStop >(ms);
				case MsgDef.SCTalentQuery: return Serializer.Deserialize<SCTalentQuery >(ms);
				case MsgDef.SCTalentLevelUp: return Serializer.Deserialize<SCTalentLevelUp >(ms);
				case MsgDef.SCTalentChangePage: return Serializer.Deserialize<SCTalentChangePage >(ms);
				// Nothing ties MsgDef to this switch. A constant defined there but never used here
				// draws no compiler warning, so a forgotten mapping has to be found by comparing
				// the two by hand.
				case MsgDef.SCCreateUnion: return Serializer.Deserialize<SCCreateUnion >(ms);
				case MsgDef.SCUnionApply: return Serializer.Deserialize<SCUnionApply >(ms);
				case MsgDef.SCApproveUnionApply: return Serializer.Deserialize<SCApproveUnionApply >(ms);
				case MsgDef.SCGetUnionApplyList: return Serializer.Deserialize<SCGetUnionApplyList >(ms);
				case MsgDef.SCUnionInfo: return Serializer.Deserialize<SCUnionInfo >(ms);
				case MsgDef.SCGetUnionList: return Serializer.Deserialize<SCGetUnionList >(ms);
				case MsgDef.SCInviteIntoUnion: return Serializer.Deserialize<SCInviteIntoUnion >(ms);
				case MsgDef.SCRemoveFromUnion: return Serializer.Deserialize<SCRemoveFromUnion >(ms);
				case MsgDef.SCDutyDesignate: return Serializer.Deserialize<SCDutyDesignate >(ms);
				case MsgDef.SCAlterNotice: return Serializer.Deserialize<SCAlterNotice >(ms);
				case MsgDef.SCUnionContribution: return Serializer.Deserialize<SCUnionContribution >(ms);
				case MsgDef.SCSearchUnionList: return Serializer.Deserialize<SCSearchUnionList >(ms);
				case MsgDef.SCDutyList: return Serializer.Deserialize<SCDutyList >(ms);
				case MsgDef.SCContributionUI: return Serializer.Deserialize<SCContributionUI >(ms);
				// Each class named here must resolve from namespace msg with the directives at the
				// top of the file. A message class placed in another namespace needs either a
				// matching using directive or a fully qualified name in its case.
				case MsgDef.SCGetInitialPetInfoList: return Serializer.Deserialize<SCGetInitialPetInfoList >(ms);
				case MsgDef.SCUpdatePetInfo: return Serializer.Deserialize<SCUpdatePetInfo >(ms);
				case MsgDef.SCGetAddPointInfo: return Serializer.Deserialize<SCGetAddPointInfo >(ms);
				case MsgDef.SCChangeAddPointScheme: return Serializer.Deserialize<SCChangeAddPointScheme >(ms);
				case MsgDef.SCGetPetFosterInfo: return Serializer.Deserialize<SCGetPetFosterInfo >(ms);
				// Reached only if the server actually sends id 2802. The mapping itself places no
				// restriction on when that happens.
				case MsgDef.SCFightPVPTest: return Serializer.Deserialize<SCFightPVPTest >(ms);
				case MsgDef.SCSkillUpgradeResult: return Serializer.Deserialize<SCSkillUpgradeResult >(ms);
				case MsgDef.SCSkillUpdate: return Serializer.Deserialize<SCSkillUpdate >(ms);
				// Parse does not rewind, reset or dispose ms. The stream is left in whatever state
				// protobuf-net's read leaves it, and closing or reusing it remains the caller's
				// job.
				case MsgDef.SCMailList: return Serializer.Deserialize<SCMailList >(ms);
				case MsgDef.SCMailNewRemind: return Serializer.Deserialize<SCMailNewRemind >(ms);
				case MsgDef.SCPickupItemMailResult: return Serializer.Deserialize<SCPickupItemMailResult >(ms);
				case MsgDef.SCMailSetBright: return Serializer.Deserialize<SCMailSetBright >(ms);
				case MsgDef.SCMailRemove: return Serializer.Deserialize<SCMailRemove >(ms);
				case MsgDef.SCGuideInfo: return Serializer.Deserialize<SCGuideInfo >(ms);
				case MsgDef.SCLoginSoftGuide: return Serializer.Deserialize<SCLoginSoftGuide >(ms);
				case MsgDef.SCGuideModuleOpen: return Serializer.Deserialize<SCGuideModuleOpen >(ms);
				case MsgDef.SCGuideModuleOpenNew: return Serializer.Deserialize<SCGuideModuleOpenNew >(ms);
				case MsgDef.SCGuidePreModuleOpen: return Serializer.Deserialize<SCGuidePreModuleOpen >(ms);
				// A collection field that is absent from the body comes back as the class
				// initializes it, which can be an empty collection or null depending on the class.
				// A handler that iterates such a field cannot count on either from this method.
				case MsgDef.SCGetFriendList: return Serializer.Deserialize<SCGetFriendList >(ms);
				case MsgDef.SCGetRequestList: return Serializer.Deserialize<SCGetRequestList >(ms);
				case MsgDef.SCRequestFriend: return Serializer.Deserialize<SCRequestFriend >(ms);
				case MsgDef.SCRecommendFriend: return Serializer.Deserialize<SCRecommendFriend >(ms);
				case MsgDef.SCFriendRequestCount: return Serializer.Deserialize<SCFriendRequestCount >(ms);
				case MsgDef.SCGetBlacklist: return Serializer.Deserialize<SCGetBlacklist >(ms);
				case MsgDef.SCGetEnemyList: return Serializer.Deserialize<SCGetEnemyList >(ms);
				case MsgDef.SCGetFlowerList: return Serializer.Deserialize<SCGetFlowerList >(ms);
				case MsgDef.SCGiveFlower: return Serializer.Deserialize<SCGiveFlower >(ms);
				case MsgDef.SCSyncRelationship: return Serializer.Deserialize<SCSyncRelationship >(ms);
				case MsgDef.SCSyncOnlineStatus: return Serializer.Deserialize<SCSyncOnlineStatus >(ms);
				// Parse keeps no memory of earlier ids or bodies. A message delivered twice is
				// decoded twice into two independent objects, so any rule about ignoring a
				// repeated event has to be applied after Parse returns.
				case MsgDef.SCCharge: return Serializer.Deserialize<SCCharge >(ms);
				case MsgDef.SCMoneyAddLog: return Serializer.Deserialize<SCMoneyAddLog >(ms);
				case MsgDef.SCMoneyReduceLog: return Serializer.Deserialize<SCMoneyReduceLog >(ms);
				case MsgDef.SCScenarioStart: return Serializer.Deserialize<SCScenarioStart >(ms);
				case MsgDef.SCScenarioEnd: return Serializer.Deserialize<SCScenarioEnd >(ms);
				case MsgDef.SCXiaKeList: return Serializer.Deserialize<SCXiaKeList >(ms);
				case MsgDef.SCGetChongWuInfoList: return Serializer.Deserialize<SCGetChongWuInfoList >(ms);
				case MsgDef.SCReleaseChongWu: return Serializer.Deserialize<SCReleaseChongWu >(ms);
				case MsgDef.SCChongWuInBattle: return Serializer.Deserialize<SCChongWuInBattle >(ms);
				case MsgDef.SCChongWuInDisplay: return Serializer.Deserialize<SCChongWuInDisplay >(ms);
				case MsgDef.SCOpenRideCollection: return Serializer.Deserialize<SCOpenRideCollection >(ms);
				case MsgDef.SCAcquireRide: return Serializer.Deserialize<SCAcquireRide >(ms);
				case MsgDef.SCOnRide: return Serializer.Deserialize<SCOnRide >(ms);
				case MsgDef.SCOffRide: return Serializer.Deserialize<SCOffRide >(ms);
				case MsgDef.SCWashRide: return Serializer.Deserialize<SCWashRide >(ms);
				case MsgDef.SCWashRideConfirm: return Serializer.Deserialize<SCWashRideConfirm >(ms);
				case MsgDef.SCPKStatus: return Serializer.Deserialize<SCPKStatus >(ms);
				case MsgDef.SCPKAddCounterHuman: return Serializer.Deserialize<SCPKAddCounterHuman >(ms);
				case MsgDef.SCPKRemoveCounterHuman: return Serializer.Deserialize<SCPKRemoveCounterHuman >(ms);
				// The class has no fields, so calls running on separate threads share nothing in
				// this code. Each call still needs its own MemoryStream, because MemoryStream is
				// not safe to read from two threads at once.
				case MsgDef.SCCreateTeam: return Serializer.Deserialize<SCCreateTeam >(ms);
				case MsgDef.SCApplyForTeam: return Serializer.Deserialize<SCApplyForTeam >(ms);
				case MsgDef.SCGetApplyList: return Serializer.Deserialize<SCGetApplyList >(ms);
				case MsgDef.SCApproveApply: return Serializer.Deserialize<SCApproveApply >(ms);
				case MsgDef.SCInviteHuman: return Serializer.Deserialize<SCInviteHuman >(ms);
				case MsgDef.SCGetMyTeam: return Serializer.Deserialize<SCGetMyTeam >(ms);
				case MsgDef.SCSetTeamCaptain: return Serializer.Deserialize<SCSetTeamCaptain >(ms);
				case MsgDef.SCSendRecruit: return Serializer.Deserialize<SCSendRecruit >(ms);
				case MsgDef.SCGetTeamMain: return Serializer.Deserialize<SCGetTeamMain >(ms);
				case MsgDef.SCRemoveMember: return Serializer.Deserialize<SCRemoveMember >(ms);
				case MsgDef.SCGetNearbyUsers: return Serializer.Deserialize<SCGetNearbyUsers >(ms);
				case MsgDef.SCTeamLeave: return Serializer.Deserialize<SCTeamLeave >(ms);
				case MsgDef.SCCleanApply: return Serializer.Deserialize<SCCleanApply >(ms);
				case MsgDef.SCTeamInfo: return Serializer.Deserialize<SCTeamInfo >(ms);
				case MsgDef.SCBeRemoved: return Serializer.Deserialize<SCBeRemoved >(ms);
				case MsgDef.SCTeamInstanceEnter: return Serializer.Deserialize<SCTeamInstanceEnter >(ms);
				case MsgDef.SCTeamMemberInstance: return Serializer.Deserialize<SCTeamMemberInstance >(ms);
				case MsgDef.SCTeamRecruit: return Serializer.Deserialize<SCTeamRecruit >(ms);
				case MsgDef.SCTeamRecruitRemove: return Serializer.Deserialize<SCTeamRecruitRemove >(ms);
				case MsgDef.SCTeamAutoJoin: return Serializer.Deserialize<SCTeamAutoJoin >(ms);
				case MsgDef.SCTeamApplyCount: return Serializer.Deserialize<SCTeamApplyCount >(ms);
				case MsgDef.SCTeamInviteCount: return Serializer.Deserialize<SCTeamInviteCount >(ms);
				case MsgDef.SCGetInviteList: return Serializer.Deserialize<SCGetInviteList >(ms);
				case MsgDef.SCCleanInvite: return Serializer.Deserialize<SCCleanInvite >(ms);
				case MsgDef.SCSyncHp: return Serializer.Deserialize<SCSyncHp >(ms);
				case MsgDef.SCSyncMemberInfo: return Serializer.Deserialize<SCSyncMemberInfo >(ms);
				case MsgDef.SCTeamPositionSync: return Serializer.Deserialize<SCTeamPositionSync >(ms);
				case MsgDef.SCTeamMatchResult: return Serializer.Deserialize<SCTeamMatchResult >(ms);
				case MsgDef.SCTeamMatchInfoListResult: return Serializer.Deserialize<SCTeamMatchInfoListResult >(ms);
				case MsgDef.SCSyncTeamMatchInfo: return Serializer.Deserialize<SCSyncTeamMatchInfo >(ms);
				case MsgDef.SCCallMemFollowResult: return Serializer.Deserialize<SCCallMemFollowResult >(ms);
				// A field that arrives with a different wire type from the one its class declares
				// makes protobuf-net throw rather than skip it. Changing a field's type on only
				// one side breaks parsing for that id, instead of merely leaving the field at its
				// default.
				case MsgDef.SCRevive: return Serializer.Deserialize<SCRevive >(ms);
				case MsgDef.SCReviveUI: return Serializer.Deserialize<SCReviveUI >(ms);
				case MsgDef.SCStageObjectDie: return Serializer.Deserialize<SCStageObjectDie >(ms);
				case MsgDef.SCStageObjectRevive: return Serializer.Deserialize<SCStageObjectRevive >(ms);
				case MsgDef.SCLoginActivityInfo: return Serializer.Deserialize<SCLoginActivityInfo >(ms);
				case MsgDef.SCActitivyLoginPriceResult: return Serializer.Deserialize<SCActitivyLoginPriceResult >(ms);
				case MsgDef.SCActivityFirstChargeBox: return Serializer.Deserialize<SCActivityFirstChargeBox >(ms);
				case MsgDef.SCActivityBoxInfo: return Serializer.Deserialize<SCActivityBoxInfo >(ms);
				case MsgDef.SCSearchAllActivityInfo: return Serializer.Deserialize<SCSearchAllActivityInfo >(ms);
				case MsgDef.SCActivityReward: return Serializer.Deserialize<SCActivityReward >(ms);
				case MsgDef.SCActivityFlag: return Serializer.Deserialize<SCActivityFlag >(ms);
				case MsgDef.SCDetailActive: return Serializer.Deserialize<SCDetailActive >(ms);
				// Only exact matches count. An id one above or below a listed constant, a zero, or
				// a negative value skips every case and ends in the default branch.
				case MsgDef.SCWorldBossBuyBuff: return Serializer.Deserialize<SCWorldBossBuyBuff >(ms);
				case MsgDef.SCWorldBossReward: return Serializer.Deserialize<SCWorldBossReward >(ms);
				case MsgDef.SCWorldBossEnter: return Serializer.Deserialize<SCWorldBossEnter >(ms);
				case MsgDef.SCWorldBossStateChange: return Serializer.Deserialize<SCWorldBossStateChange >(ms);
				case MsgDef.SCWorldBossUI: return Serializer.Deserialize<SCWorldBossUI >(ms);
				case MsgDef.SCWorldBossEnterUI: return Serializer.Deserialize<SCWorldBossEnterUI >(ms);
				case MsgDef.SCWorldBossIconUI: return Serializer.Deserialize<SCWorldBossIconUI >(ms);
				case MsgDef.SCWorldBossLeave: return Serializer.Deserialize<SCWorldBossLeave >(ms);
				case MsgDef.SCAchievementEnter: return Serializer.Deserialize<SCAchievementEnter >(ms);
				case MsgDef.SCQualifyingEnter: return Serializer.Deserialize<SCQualifyingEnter >(ms);
				case MsgDef.SCQualifyingMatching: return Serializer.Deserialize<SCQualifyingMatching >(ms);
				case MsgDef.SCQualifyingMatchingStop: return Serializer.Deserialize<SCQualifyingMatchingStop >(ms);
				case MsgDef.SCQualifyingReport: return Serializer.Deserialize<SCQualifyingReport >(ms);
				case MsgDef.SCQualifyingRank: return Serializer.Deserialize<SCQualifyingRank >(ms);
				case MsgDef.SCQualifyingSync: return Serializer.Deserialize<SCQualifyingSync >(ms);
				case MsgDef.SCQualifyingFightEnd: return Serializer.Deserialize<SCQualifyingFightEnd >(ms);
				case MsgDef.SCQualifyingUpgrade: return Serializer.Deserialize<SCQualifyingUpgrade >(ms);
				case MsgDef.SCSetTimeDestiny: return Serializer.Deserialize<SCSetTimeDestiny >(ms);
				case MsgDef.SCChanceUnderway: return Serializer.Deserialize<SCChanceUnderway >(ms);
				case MsgDef.SCChanceAcceptResult: return Serializer.Deserialize<SCChanceAcceptResult >(ms);
				// msgid and every label are int. A header that carries a wider id has to be
				// narrowed by the caller before it can match any case here.
				case MsgDef.SCHumanRank: return Serializer.Deserialize<SCHumanRank >(ms);
				case MsgDef.SCPrepareCrossLogin: return Serializer.Deserialize<SCPrepareCrossLogin >(ms);
				case MsgDef.SCCrossLogin: return Serializer.Deserialize<SCCrossLogin >(ms);
				case MsgDef.SCCrossQuit: return Serializer.Deserialize<SCCrossQuit >(ms);
				case MsgDef.SCBloodlineQuery: return Serializer.Deserialize<SCBloodlineQuery >(ms);
				case MsgDef.SCBloodlineLevelupResult: return Serializer.Deserialize<SCBloodlineLevelupResult >(ms);
				case MsgDef.SCBloodlineAddBlood: return Serializer.Deserialize<SCBloodlineAddBlood >(ms);
				case MsgDef.SCBloodlineEachKeyResult: return Serializer.Deserialize<SCBloodlineEachKeyResult >(ms);
				case MsgDef.SCTitleQuery: return Serializer.Deserialize<SCTitleQuery >(ms);
				case MsgDef.SCTitleSet: return Serializer.Deserialize<SCTitleSet >(ms);
				case MsgDef.SCTitleUnset: return Serializer.Deserialize<SCTitleUnset >(ms);
				case MsgDef.SCTitleChange: return Serializer.Deserialize<SCTitleChange >(ms);
				case MsgDef.SCOpenHourglassUI: return Serializer.Deserialize<SCOpenHourglassUI >(ms);
				case MsgDef.SCAcquireAward: return Serializer.Deserialize<SCAcquireAward >(ms);
				// Removing a case fails as quietly as never adding one. Its id would still parse,
				// as a MsgbaseReader, so handlers waiting for the old class stop matching without
				// any error from Parse.
				case MsgDef.SCTowerData: return Serializer.Deserialize<SCTowerData >(ms);
				case MsgDef.SCTowerManualRain: return Serializer.Deserialize<SCTowerManualRain >(ms);
				case MsgDef.SCTowerAutoRain: return Serializer.Deserialize<SCTowerAutoRain >(ms);
				case MsgDef.SCFashionList: return Serializer.Deserialize<SCFashionList >(ms);
				case MsgDef.SCFashionChange: return Serializer.Deserialize<SCFashionChange >(ms);
				case MsgDef.SCDye: return Serializer.Deserialize<SCDye >(ms);
				case MsgDef.SCOpenColour: return Serializer.Deserialize<SCOpenColour >(ms);
				case MsgDef.SCExtend: return Serializer.Deserialize<SCExtend >(ms);
				case MsgDef.SCBuyFashion: return Serializer.Deserialize<SCBuyFashion >(ms);
				case MsgDef.SCFashionRed: return Serializer.Deserialize<SCFashionRed >(ms);
				case MsgDef.SCOpenNpcPanel: return Serializer.Deserialize<SCOpenNpcPanel >(ms);
				// Test ids in the 9900 range are mapped like any other id, so a server that sends
				// them in a live build is parsed normally here.
				case MsgDef.SCTest: return Serializer.Deserialize<SCTest >(ms);
				// Test classes follow the same rules as every other entry: they must derive from
				// msg_base and carry a contract. Leaving them in the table has no effect on how
				// other ids are read.
				case MsgDef.SCTestAddItem: return Serializer.Deserialize<SCTestAddItem >(ms);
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
