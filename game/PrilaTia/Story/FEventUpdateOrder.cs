/*
 * Integer update order values for story events: Visible (0), actor and UI placement (100s), shader
 * changes (120s), camera (200s), shakes and camera particles (300s), then dialog and loop (400).
 * Several names share one value.
 */
namespace PrilaTia.Story
{
    public static class FEventUpdateOrder
    {
        public const int Visible = 0;
        public const int Default = 100;
        public const int ActorPosition = 100;
        public const int ActorRotation = 101;
        public const int ActorRelativePosRot = 102;
        public const int UIPosition = 100;
        public const int ActorReplaceShader = 120;
        public const int ActorModifyShaderProperty = 121;
        public const int CameraPosition = 200;
        public const int CameraRotation = 201;
        public const int ShakeScreen = 300;
        public const int ShakeUI = 300;
        public const int CameraParticle = 301;
        public const int PlayDialog = 400;
        public const int Loop = 400;
    }
}
