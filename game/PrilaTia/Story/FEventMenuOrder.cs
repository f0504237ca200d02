/*
 * Integer ordering values for story event types, grouped into camera, actor, playback, effect,
 * audio, UI, UI image and UI text categories. Each category starts again from 0, so the same
 * number recurs across categories. Within a category, entries climb in blocks, and a Seperator
 * constant at a round number marks the gap before each block.
 */
namespace PrilaTia.Story
{
    public static class FEventMenuOrder
    {
        //摄像机---------start---------
        public const int CameraPositionRotation = 0;

        public const int CameraPosition = 1;

        public const int CameraRotation = 2;

        /// <summary>
        /// Each Seperator sits just below the block it precedes, which starts one above it; camera
        /// blocks begin at 11, 21 and 31.
        /// </summary>
        public const int CameraSeperator_1 = 10;

        public const int CameraAroundTarget = 11;

        public const int CameraAroundRelativeTarget = 12;

        public const int CameraFollow = 13;

        public const int CameraMoveTo = 14;

        public const int CameraLookAt = 15;

        public const int CameraSeperator_2 = 20;

        public const int CameraFieldOfView = 21;

        public const int CameraSeperator_3 = 30;

        /// <summary>
        /// Last camera entry. Actor numbering restarts at 0, so camera and actor values overlap.
        /// </summary>
        public const int CameraActivate = 31;
        //摄像机---------end---------

        //角色---------start---------
        public const int ActorVisible = 0;

        public const int ActorHideNode = 1;

        /// <summary>
        /// Actor separators fall at 5, 10, 20, 30 and 40, so the first actor block holds only
        /// visibility and hidden nodes (0 and 1).
        /// </summary>
        public const int ActorSeperator_1 = 5;

        public const int ActorPosition = 6;

        public const int ActorRotation = 7;

        public const int ActorScale = 8;

        public const int ActorSeperator_2 = 10;

        /// <summary>
        /// Movement and orientation entries run from 11 to 18 without gaps.
        /// </summary>
        public const int ActorMoveTo = 11;

        public const int ActorRelativePosition = 12;

        public const int ActorFlyJump = 13;

        public const int ActorTurnTo = 14;

        public const int ActorLookAt = 15;

        public const int ActorHeadRotation = 16;

        public const int ActorFreeRotation = 17;

        public const int ActorJumpTo = 18;

        public const int ActorSeperator_3 = 20;

        public const int ActorPlayAnimation = 21;

        public const int ActorSceneAnimation = 22;

        public const int ActorAnimationSpeed = 23;

        /// <summary>
        /// 24 is left unused between ActorAnimationSpeed (23) and ActorPlayAct (25).
        /// </summary>
        public const int ActorPlayAct = 25;

        public const int ActorPlayTrigger = 26;

        public const int ActorMoveState = 27;

        public const int ActorFsmFloat = 28;

        public const int ActorFsmInt = 29;

        public const int ActorSeperator_4 = 30;

        /// <summary>
        /// Item attachment and effect playback form the block after separator 30.
        /// </summary>
        public const int ActorAttachItem = 31;

        public const int ActorPlayEffect = 32;

        public const int ActorSeperator_5 = 40;

        public const int ActorShaderFloat = 41;

        public const int ActorShaderColor = 42;

        public const int ActorShaderTextureOffset = 43;

        public const int ActorShaderTexture = 44;

        /// <summary>
        /// Last actor entry; the shader-related entries run from 41 to 45.
        /// </summary>
        public const int ActorReplaceShader = 45;
        //角色---------end---------

        #region 全局
        //全局---------start---------
        public const int PlaybackEnableCamera = 0;

        /// <summary>
        /// Playback uses 0 for enabling the camera, then speed and loop after this separator at 10.
        /// </summary>
        public const int PlaybackSeperator1 = 10;

        /// <summary>
        /// Shares the value 11 with PlaybackGameSpeed, so the two cannot be told apart by value.
        /// </summary>
        public const int PlaybackSpeed = 11; //原（剧情）播放速度

        //游戏速度
        public const int PlaybackGameSpeed = 11; // 与播放（剧情）速度互斥使用

        public const int PlaybackLoop = 12;
        //全局---------end---------
        #endregion

        //特效---------start---------
        public const int EffectPlayParticle = 0; //播放特效

        public const int EffectCameraParticle = 1; //播放镜头特效

        public const int EffectUIParticle = 2; //播放UI特效

        /// <summary>
        /// Effect blocks: particles 0 to 2, screen post effects 11 to 16, weather and light 21 to
        /// 24, object changes 31 to 34.
        /// </summary>
        public const int EffectSeperator1 = 10;

        public const int EffectDepthOfField = 11; //景深

        public const int EffectShakeScreen = 12; //震屏

        public const int EffectHSV = 13; //泛白

        public const int EffectCircleBlur = 14; //模糊聚焦

        public const int EffectRectBlur = 15; //窗口模糊

        public const int EffectMotionBlur = 16; //移动模糊

        public const int EffectSeperator2 = 20;

        public const int EffectRain = 21; //下雨

        public const int EffectDayAndNight = 22; //昼夜更替

        public const int EffectFog = 23; //雾

        public const int EffectSunLight = 24; //光束

        public const int EffectSeperator3 = 30;

        public const int EffectShowObj = 31; //显示物体

        public const int EffectHideObj = 32; //隐藏物体

        public const int EffectChangeMaterial = 33; //改变材质

        public const int EffectDisableDissolveArea = 34; //禁用消融区域
        //特效---------end---------

        //音频---------start---------
        public const int AudioPlaySound = 0; //播放音频

        /// <summary>
        /// Value 1 is unused in the audio category.
        /// </summary>
        public const int AudioVolume = 2; //设置音量
        //音频---------end---------

        //UI---------start---------
        public const int UIColorBackground = 0; //纯色背景

        /// <summary>
        /// The UI category has just these two entries; UI image and UI text entries below number
        /// separately.
        /// </summary>
        public const int UIFreeImage = 1; //自由图片
        //UI---------end---------

        //UI图片---------start---------
        public const int UIImg_Visible = 0;

        /// <summary>
        /// UI image blocks: visibility at 0, transform from 6 to 8, color at 11, then position
        /// shake at 21.
        /// </summary>
        public const int UIImg_Seperator_1 = 5; //分隔栏

        public const int UIImg_Position = 6; //位置

        public const int UIImg_Rotation = 7; //旋转

        public const int UIImg_Scale = 8; //缩放

        public const int UIImg_Seperator_2 = 10; //分隔栏

        public const int UIImg_Color = 11; //颜色

        public const int UIImg_Seperator_3 = 20; //分隔栏

        public const int UIImg_PositionShake = 21; //位置震动
        //UI图片---------end---------

        //UI文字---------start---------
        public const int UIText_Visible = 0;

        public const int UIText_Seperator_1 = 5; //分隔栏

        public const int UIText_Position = 6; //位置

        /// <summary>
        /// Text keeps only the first separator. It orders Position 6, Scale 7, Rotation 8, the
        /// reverse of the image order Rotation 7, Scale 8, then Color 9 and shake 10.
        /// </summary>
        public const int UIText_Scale = 7; //缩放

        public const int UIText_Rotation = 8; //旋转

        public const int UIText_Color = 9; //颜色

        public const int UIText_PositionShake = 10; //位置震动
        //UI文字---------end---------
    }
}
