/*
 * Registers the story data types with fastJSON, each under a string name, so the fastJSON registry
 * knows them by name. Initialize is the only entry point, and StoryModule.Initialize calls it. The
 * static hasInitialized flag makes any later call return at once. Each call pairs a string with
 * the type passed beside it. The list runs roughly alphabetically from JsonActor to StoryConfig.
 */
namespace PrilaTia.Story
{
    /// <summary>
    /// Json序列化类型注册器
    /// </summary>
    static internal class StoryClassRegistor
    {
        /// <summary>
        /// Set only after the last registration has run. If any RegisterSerializeType call throws,
        /// the flag stays false, and the next Initialize starts over from the first type instead of
        /// skipping the rest.
        /// </summary>
        static bool hasInitialized = false;

        /// <summary>
        /// StoryModule.Initialize calls this right after hooking its Update into the client proxy,
        /// so every module initialization passes through here.
        /// </summary>
        public static void Initialize()
        {
            // Returning early keeps a second call from registering the same names again.
            // StoryModule.Initialize calls this each time it runs, so this guard turns later calls
            // into a single flag check.
            if (hasInitialized) return;
            // Each string is the paired type's namespace-qualified name: PrilaTia.Story followed
            // by the class name. Renaming or moving a class does not change its registered string,
            // so the class and this line must be edited together to stay matched.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActor", typeof(JsonActor));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorAnimationSpeedEvent", typeof(JsonActorAnimationSpeedEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorAttachItemEvent", typeof(JsonActorAttachItemEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorElement", typeof(JsonActorElement));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorFlyJumpEvent", typeof(JsonActorFlyJumpEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorFreeRotationEvent", typeof(JsonActorFreeRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorFsmFloatEvent", typeof(JsonActorFsmFloatEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorFsmIntEvent", typeof(JsonActorFsmIntEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorHideNodeEvent", typeof(JsonActorHideNodeEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorJumpToEvent", typeof(JsonActorJumpToEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorLookAtEvent", typeof(JsonActorLookAtEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorMoveToEvent", typeof(JsonActorMoveToEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPartRotationEvent", typeof(JsonActorPartRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPlayActEvent", typeof(JsonActorPlayActEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPlayAnimationEvent", typeof(JsonActorPlayAnimationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPlayEffectEvent", typeof(JsonActorPlayEffectEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPlayTriggerEvent", typeof(JsonActorPlayTriggerEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPositionEvent", typeof(JsonActorPositionEvent));
            // Types ending in _v01 are registered under distinct strings of their own, beside
            // their unsuffixed counterparts, so both forms have an entry. This one and two camera
            // position types below are of this kind.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPositionEvent_v01", typeof(JsonActorPositionEvent_v01));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorPositionTrack", typeof(JsonActorPositionTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorRelativePositionEvent", typeof(JsonActorRelativePositionEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorReplaceShaderEvent", typeof(JsonActorReplaceShaderEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorRotationEvent", typeof(JsonActorRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorRotationTrack", typeof(JsonActorRotationTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorScaleEvent", typeof(JsonActorScaleEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorScaleTrack", typeof(JsonActorScaleTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorSceneAnimationEvent", typeof(JsonActorSceneAnimationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorShaderColorEvent", typeof(JsonActorShaderColorEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorShaderEvent", typeof(JsonActorShaderEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorShaderFloatEvent", typeof(JsonActorShaderFloatEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorShaderTextureEvent", typeof(JsonActorShaderTextureEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorShaderTextureOffsetEvent", typeof(JsonActorShaderTextureOffsetEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorTurnToEvent", typeof(JsonActorTurnToEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonActorVisibleEvent", typeof(JsonActorVisibleEvent));
            // The JsonAudio entries: a player type and a volume event type.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonAudioPlayer", typeof(JsonAudioPlayer));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonAudioVolumeEvent", typeof(JsonAudioVolumeEvent));
            // JsonBaseTextEvent has no other Json-prefixed type sharing its name stem in this
            // list.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonBaseTextEvent", typeof(JsonBaseTextEvent));
            // The camera group: JsonCamera plus its event and track types. The position and
            // position-rotation types come in both plain and _v01 forms.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCamera", typeof(JsonCamera));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraActivateEvent", typeof(JsonCameraActivateEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraAroundTargetEvent", typeof(JsonCameraAroundTargetEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraAroundTargetRelativeEvent", typeof(JsonCameraAroundTargetRelativeEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraFovEvent", typeof(JsonCameraFovEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraFovTrack", typeof(JsonCameraFovTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraLookAtEvent", typeof(JsonCameraLookAtEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraMoveToEvent", typeof(JsonCameraMoveToEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionEvent", typeof(JsonCameraPositionEvent));
            // Second of the three _v01 registrations. Its unsuffixed JsonCameraPositionEvent sits
            // on the line above.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionEvent_v01", typeof(JsonCameraPositionEvent_v01));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionRotationEvent", typeof(JsonCameraPositionRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionRotationEvent_v01", typeof(JsonCameraPositionRotationEvent_v01));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionRotationTrack", typeof(JsonCameraPositionRotationTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraPositionTrack", typeof(JsonCameraPositionTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraRelativePositionEvent", typeof(JsonCameraRelativePositionEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraRotationEvent", typeof(JsonCameraRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCameraRotationTrack", typeof(JsonCameraRotationTrack));
            // From here the list leaves the actor and camera groups for scene-wide types:
            // materials, background colour, comments, containers and effects.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonChangeMaterialEvent", typeof(JsonChangeMaterialEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonColorBackgroundEvent", typeof(JsonColorBackgroundEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonCommentTrack", typeof(JsonCommentTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonContainer", typeof(JsonContainer));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonEffect", typeof(JsonEffect));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonEnableCameraEvent", typeof(JsonEnableCameraEvent));
            // JsonEvent and JsonTrack (further down) are registered alongside the many types whose
            // names end in Event or Track, so the base-named types have entries of their own too.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonEvent", typeof(JsonEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonFreeImageEvent", typeof(JsonFreeImageEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonGameSpeedEvent", typeof(JsonGameSpeedEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonHideSceneObjectEvent", typeof(JsonHideSceneObjectEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonHsvEvent", typeof(JsonHsvEvent));
            // The key frame group: a plain JsonKeyFrame plus variants named after the value they
            // carry (Color, Float, V2, V3, V4) or the state they describe. JsonKeyFrameTrack is
            // among them.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrame", typeof(JsonKeyFrame));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameAroundState", typeof(JsonKeyFrameAroundState));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameCameraNode", typeof(JsonKeyFrameCameraNode));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameColor", typeof(JsonKeyFrameColor));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameEvent", typeof(JsonKeyFrameEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameFloat", typeof(JsonKeyFrameFloat));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameShakeCamera", typeof(JsonKeyFrameShakeCamera));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameSpaceState", typeof(JsonKeyFrameSpaceState));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameSunLight", typeof(JsonKeyFrameSunLight));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameTraceNode", typeof(JsonKeyFrameTraceNode));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameTrack", typeof(JsonKeyFrameTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameUIShake", typeof(JsonKeyFrameUIShake));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameV2", typeof(JsonKeyFrameV2));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameV3", typeof(JsonKeyFrameV3));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonKeyFrameV4", typeof(JsonKeyFrameV4));
            // JsonMotionBlueEvent keeps its name exactly as spelled, since the string must match
            // the class name.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonLoopEvent", typeof(JsonLoopEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonMotionBlueEvent", typeof(JsonMotionBlueEvent));
            // JsonObject is the base class that StoryConfig derives from in StoryConfig.cs. It is
            // registered here as well as the derived configuration type at the end.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonObject", typeof(JsonObject));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonPlayback", typeof(JsonPlayback));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonPlayCameraEffectEvent", typeof(JsonPlayCameraEffectEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonPlaySceneEffectEvent", typeof(JsonPlaySceneEffectEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonPlaySoundEvent", typeof(JsonPlaySoundEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonPlayUIEffectEvent", typeof(JsonPlayUIEffectEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonRenderEffect", typeof(JsonRenderEffect));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonRendererTrack", typeof(JsonRendererTrack));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonSceneEffect", typeof(JsonSceneEffect));
            // JsonSequence, JsonStory, JsonStoryComponent and JsonTimeline are the container-like
            // names in this block. Each is registered the same way as the event types.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonSequence", typeof(JsonSequence));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonShakeCameraEvent", typeof(JsonShakeCameraEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonShakeScreenEvent", typeof(JsonShakeScreenEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonShowSceneObjectEvent", typeof(JsonShowSceneObjectEvent));
            // JsonStory is the type that SerializeService.Unserialize returns in StoryModule's
            // preload callback, and JsonStory instances are what StoryModule's preload cache
            // holds.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonStory", typeof(JsonStory));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonStoryComponent", typeof(JsonStoryComponent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonSunLightEvent", typeof(JsonSunLightEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonTimeline", typeof(JsonTimeline));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonTimeScaleEvent", typeof(JsonTimeScaleEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonTrack", typeof(JsonTrack));
            // The UI group pairs JsonUIImage and JsonUIText each with six matching event types:
            // Color, Position, PositionShake, Rotation, Scale and Visible.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUI", typeof(JsonUI));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImage", typeof(JsonUIImage));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImageColorEvent", typeof(JsonUIImageColorEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImagePositionEvent", typeof(JsonUIImagePositionEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImagePositionShakeEvent", typeof(JsonUIImagePositionShakeEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImageRotationEvent", typeof(JsonUIImageRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImageScaleEvent", typeof(JsonUIImageScaleEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIImageVisibleEvent", typeof(JsonUIImageVisibleEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUIText", typeof(JsonUIText));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextColorEvent", typeof(JsonUITextColorEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextPositionEvent", typeof(JsonUITextPositionEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextPositionShakeEvent", typeof(JsonUITextPositionShakeEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextRotationEvent", typeof(JsonUITextRotationEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextScaleEvent", typeof(JsonUITextScaleEvent));
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.JsonUITextVisibleEvent", typeof(JsonUITextVisibleEvent));
            // StoryConfig is the only type here without the Json prefix. It is the type that
            // StoryModule.PlayStory receives to describe what to play.
            fastJSON.JSON.RegisterSerializeType("PrilaTia.Story.StoryConfig", typeof(StoryConfig));

            // Marked only once every line above has run; the field comment covers what happens if
            // one throws.
            hasInitialized = true;
        }
    }
}
