/*
 * Lets a UI panel blur the game scene, blur the UI behind it, or both, based on its UIBGConfig
 * flags. OnInit reads those flags and, when UI blur is wanted, attaches a BoxBlurSprite. The
 * Visible setter then turns the effects on or off before passing the value to the base class. Game
 * blur is shared by all panels through a static count, and UI blur is held by a single static
 * owner.
 */
using UnityEngine;
using MUEngine;

namespace PelvaVio
{
    public class GameUICompoentExpand : GameUIComponent
    {
        /// <summary>
        /// Static and shared by all instances: true while some panel's BoxBlurSprite holds the UI
        /// blur.
        /// </summary>
        static bool G_ISUIBlur;
        /// <summary>
        /// The sprite that last took the UI blur. Only that panel's hide clears G_ISUIBlur.
        /// </summary>
        static BoxBlurSprite G_ShowBlurSprite;
        BoxBlurSprite boxBlurSprite;
        bool m_GameBlur;
        bool m_UIBlur;
        bool m_BlackBg;

        /// <summary>
        /// Number of visible game-blur panels. The shared shader runs while this is above zero.
        /// </summary>
        static int G_GameBlurCount = 0;
        protected override void OnInit()
        {
            base.OnInit();
            // Flags stay false when the object has no UIBGConfig, so neither effect is used.
            UIBGConfig config = gameObject.GetComponent<UIBGConfig>();
            if (config != null)
            {
                m_GameBlur = config.m_GameBlur;
                m_UIBlur = config.m_UIBlur;
            }



            if (m_UIBlur)
            {
                // The blur sprite is created only for UI-blur panels, and Visible uses it only
                // under the same flag.
                boxBlurSprite = gameObject.AddComponent<BoxBlurSprite>();
                if(config.blurWaitImage!=null)
                {
                    boxBlurSprite.waitImage = config.blurWaitImage;
                }
            }
        }

        int alpha = 100;

        public override bool Visible
        {
            get
            {
                return base.Visible;
            }

            set
            {
                if (m_GameBlur)
                {
                    if (value)
                    {
                        // Only the first panel to show starts the shader. Each later show just
                        // adds to the count, so the shader is not restarted.
                        if (G_GameBlurCount <= 0)
                        {
                            ShaderMod.Instance.StartBlendShader();
                        }
                        G_GameBlurCount++;
                    }
                    else
                    {
                        // The check keeps the count from going below zero when a hide has no
                        // matching show. The shader stops only when the last visible game-blur
                        // panel hides.
                        if (G_GameBlurCount > 0)
                        {
                            G_GameBlurCount--;

                            if (G_GameBlurCount == 0)
                            {
                                ShaderMod.Instance.StopBlendShader();
                            }
                        }
                    }
                }
                if (m_UIBlur )
                {
                    if (value)
                    {
                        // The first panel to show with UI blur draws it. Panels shown while it is
                        // held draw nothing and do not take ownership.
                        if(!G_ISUIBlur)
                        {
                            G_ISUIBlur = true;
                            boxBlurSprite.OnEnableDraw();
                            G_ShowBlurSprite = boxBlurSprite;
                        }
                    }
                    else
                    {
                        // A panel that never took the blur leaves the flag alone when it hides.
                        if (G_ISUIBlur && G_ShowBlurSprite==boxBlurSprite)
                        {
                            G_ISUIBlur = false;
                        }
                    }
                }

                base.Visible = value;
            }
        }


    }
}
