namespace msg
{
    /// <summary>
    /// The message ids that CProtocolMap.cs and SCCharacterCancelDeleteResult.cs read as
    /// (int)msgid.X. Each takes its value from MsgDef, so the two cannot drift apart.
    /// </summary>
    public enum msgid
    {
        CSChargeCallbackUrl = MsgDef.CSChargeCallbackUrl,
        CSGetPlayerInfo = MsgDef.CSGetPlayerInfo,
        CSInitData = MsgDef.CSInitData,
        CSPing = MsgDef.CSPing,
        CSStageEnter = MsgDef.CSStageEnter,
        CSWeatherQuery = MsgDef.CSWeatherQuery,
        SCCharacterCancelDeleteResult = MsgDef.SCCharacterCancelDeleteResult,
        SCChargeCallbackUrl = MsgDef.SCChargeCallbackUrl,
        SCError = MsgDef.SCError,
        SCGetPlayerInfo = MsgDef.SCGetPlayerInfo,
        SCHumanInfoChange = MsgDef.SCHumanInfoChange,
        SCHumanKick = MsgDef.SCHumanKick,
        SCInitData = MsgDef.SCInitData,
        SCLog = MsgDef.SCLog,
        SCPing = MsgDef.SCPing,
        SCServerConfig = MsgDef.SCServerConfig,
        SCStageEnterEnd = MsgDef.SCStageEnterEnd,
        SCStageEnterResult = MsgDef.SCStageEnterResult,
        SCWeatherQueryResult = MsgDef.SCWeatherQueryResult,
        SCWeatherUpdate = MsgDef.SCWeatherUpdate,
    }
}
