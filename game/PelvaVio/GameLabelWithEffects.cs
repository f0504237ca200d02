/*
 * Plays floating-number and tip animations on a label by driving one lazily added position tween,
 * one scale tween and one alpha tween. PlayEffect marks the label as playing, cancels any pending
 * StopEffect timer, and picks an animation routine by effect type. Most routines also fade the
 * label's children in step. The finish path is shared: a cached finish delegate attached to a
 * tween, or StopEffect fired by TimerMod, ends in OnEffectFinished. There the IsPlaying flag makes
 * sure the Lua callback runs at most once per play, and the delegate is detached from every tween.
 */
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    public class GameLabelWithEffects : GameLabel
    {
        /// <summary>
        /// Set by PlayEffect and cleared only by OnEffectFinished, so a second finish signal for
        /// the same play is ignored.
        /// </summary>
        public bool IsPlaying = false;//此标签是否正在飘血

        private string _mParam = string.Empty;//特效播放完毕回调时回传的参数

        private LuaInterface.LuaFunction _OnFinishFun;//特效播放完毕的回调方法

        /// <summary>
        /// Base point for most routines: they move from here, or move toward an offset from here.
        /// </summary>
        private Vector3 oPos;//初始值

        private float moveUpDis;   //上下 每次移动的距离

        private float moveHorizontalDis;//左右 每次移动的距离

        private float duration;//持续时间

        private float fromAlpha;
        /// <summary>
        /// Starts at 1 while fromAlpha starts at 0, so ChangeAlpha and PlayProps fade in unless the
        /// setters are called.
        /// </summary>
        private float toAlpha = 1f;

        private TweenPosition _tp;
        private TweenScale _ts;
        private TweenAlpha _ta;

        /// <summary>
        /// Backing field for delEnd; one instance is created and reused so that RemoveDelEnd
        /// detaches the same object that the routines attached.
        /// </summary>
        private EventDelegate _delEnd;

        public GameLabelWithEffects() { }

        protected override void OnInit()
        {
            base.OnInit();
            // Only the origin and the vertical distance are reset here; the horizontal distance,
            // duration and alpha values keep whatever the setters last stored.
            this.oPos = Vector3.zero;
            this.moveUpDis = 0;
        }

        public void SetOPos(float x, float y)
        {
            this.oPos = new Vector3(x, y, 0);
        }

        public void SetMoveUpDis(float d)
        {
            this.moveUpDis = d;
        }

        public void SetHorizontalDis(float d)
        {
            this.moveHorizontalDis = d;
        }

        public void SetDuration(float d)
        {
            this.duration = d;
        }

        public void SetFromAlpha(float d)
        {
            this.fromAlpha = d;
        }

        public void SetToAlpha(float d) {
            this.toAlpha = d;
        }

        /// <summary>
        /// Adds the TweenPosition component on first use and caches it, so each label carries at
        /// most one such tween from this class; TweenScale and TweenAlpha below follow the same
        /// pattern.
        /// </summary>
        TweenPosition tp
        {
            get
            {
                if (this._tp != null) return this._tp;
                if (this._tp == null)
                {
                    _tp = gameObject.AddComponent<TweenPosition>();
                }
                return this._tp;
            }
        }
        TweenScale ts
        {
            get
            {
                if (this._ts != null) return this._ts;

                if (this._ts == null)
                {
                    _ts = gameObject.AddComponent<TweenScale>();
                }
                return this._ts;
            }
        }
        TweenAlpha ta
        {
            get
            {
                if (this._ta != null) return this._ta;
                if (this._ta == null)
                {
                    _ta = gameObject.AddComponent<TweenAlpha>();
                }
                return this._ta;
            }
        }

        EventDelegate delEnd {
            get {
                if (this._delEnd == null) {
                    this._delEnd = new EventDelegate(OnEffectFinished);
                }
                return this._delEnd;
            }
        }

        //设置text播放特效完毕后回调
        public void SetOnFinishFun(LuaInterface.LuaFunction finishiCallback, string param)
        {
            this._OnFinishFun = finishiCallback;
            this._mParam = param;
        }

        public void RemoveOnFinishFun()
        {
            this._OnFinishFun = null;
            this._mParam = string.Empty;
        }

        /// <summary>
        /// 播放此label的飘血特效
        /// </summary>
        /// <param name="typeEff">飘血类型 换Int类型</param>
        public void PlayEffect(int typeEff)
        {
            // Set before any tween starts, so a finish signal raised during setup still reaches
            // the callback.
            IsPlaying = true;

            gameObject.SetActive(true);

            // Cancels a StopEffect timer left over from an earlier play, so an old timeout cannot
            // hide this new animation early.
            TimerMod.RemoveTimeaction(StopEffect);

            switch ((EffectType)typeEff)
            {
                case EffectType.Heal://治疗数字
                case EffectType.EnemyDamage://如果是敌人掉血

                //在数字上跳动的效果 之后自动消失
                damageEffect();
                break;

                //暴击伤害
                case EffectType.CritDamage:
                case EffectType.CritHeal:
                critEffect();
                break;

                case EffectType.EnemyMiss:
                case EffectType.MeMiss:
                case EffectType.Normal:
                damageEffect();
                break;

                case EffectType.SystemText: //系统提示文本
                // Fallback timeout: if the fade-out never reports finishing, StopEffect still ends
                // the effect and hides the label.
                TimerMod.SetTimeout(StopEffect, 5);
                systemText();
                break;

                case EffectType.GetItems:  //获取物品
                TimerMod.SetTimeout(StopEffect, 5);
                getItems();
                break;

                // The first tip scroll ends at twice moveUpDis above the origin; the second scroll
                // below ends at three times it.
                case EffectType.MoveUpForTips:  //获取物品    滚动1次 有gameObject
                moveUpForTips();
                break;

                case EffectType.MoveUpForTipsAgain: //获取物品 滚动第二次  使用动画 而不使用gameObject  否则会出现位置偏移问题
                moveUpForTipsAgain();
                break;

                case EffectType.Achievement: //成就完成特效 中分界面提示达成成就
                achievementDone();
                break;

                case EffectType.MoveHorizontal: //向左或右移动
                moveHorizontal();
                break;

                case EffectType.ChangeAlpha: //渐变透明度
                changeAlpha();
                break;

                case EffectType.PlayProps://依次播放道具特效
                // The fallback timeout equals the animation duration, so with duration 2 the label
                // is stopped and hidden 2 after it starts.
                TimerMod.SetTimeout(StopEffect, duration);
                playProps();
                break;
            }
        }

        /// <summary>
        /// 删除所有的关键帧
        /// </summary>
        void removeAllKeys()
        {
            // Walks every UITweener on the object, including any not created by this class, and
            // strips each curve's keys from the last index down so the remaining indices stay
            // valid.
            UITweener[] tweens = this.gameObject.GetComponents<UITweener>();
            for (int j = tweens.Length - 1; j > -1; j--) {
                UITweener tween = tweens[j];
                for (int i = tween.animationCurve.keys.Length - 1; i > -1; i--)
                {
                    tween.animationCurve.RemoveKey(i);
                }
            }
        }

        void playAllTweener() {
            UITweener[] tweens = this.gameObject.GetComponents<UITweener>();
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].ResetToBeginning();
                tweens[i].PlayForward();
                //感觉0.8秒够大了
                if (tweens[i].delay >= 0.8f)
                {
                    tweens[i].AddOnFinishedEvent(delEnd);
                }

            }
        }

        public void ResetAllToBeginning()
        {
            UITweener[] tweens = this.gameObject.GetComponents<UITweener>();
            for (int i = 0; i < tweens.Length; i++)
            {
                // Disabling a tween before resetting it leaves it frozen at its start values
                // instead of playing.
                tweens[i].enabled = false;
                tweens[i].ResetToBeginning();
            }
        }
        //这个方法是给TimerMod调用的 不要调用!!!!~~~~~~~~~```
        public void StopEffect()
        {
            if (this._tp != null)
            {
                this._tp.enabled = false;
            }

            if (this._ts != null)
            {
                this._ts.enabled = false;
            }

            if (this._ta != null)
            {
                this._ta.enabled = false;
            }

            // OnEffectFinished runs before the object is deactivated, so the Lua callback sees the
            // label still active; the IsPlaying guard makes this a no-op if a tween already
            // finished it.
            OnEffectFinished();

            gameObject.SetActive(false);
        }

        private void OnEffectFinished()
        {
            // Guards against a double finish, for example the alpha tween's hook firing and then
            // the timeout calling StopEffect.
            if (!IsPlaying) return;
            IsPlaying = false;

            // Detaching the hook here keeps it off the next play's tweens, which would otherwise
            // finish the new effect early; the routines attach it again when needed.
            this.RemoveDelEnd();

            if (_OnFinishFun != null)
            {
                // The stored parameter is passed back unchanged; after RemoveOnFinishFun no call
                // is made.
                LuaClient.Instance.CallLuaFunction(_OnFinishFun, this._mParam);
            }
        }

        void RemoveDelEnd()
        {
            if (this._tp != null)
            {
                this._tp.RemoveOnFinishedEvent(delEnd);
            }
            if (this._ta != null)
            {
                this._ta.RemoveOnFinishedEvent(delEnd);
            }
            if (this._ts != null)
            {
                this._ts.RemoveOnFinishedEvent(delEnd);
            }
        }

        void playTP(TweenPosition tween, LabelAnimEffectConfig conf)
        {
            if (tween != null && conf != null)
            {
                // Applies the config's timing and endpoints, rebuilds the easing curve from its
                // keys, then restarts the tween from the start.
                tween.duration = conf.fDuration;
                tween.delay = conf.fDelay;
                tween.from = conf.vFrom;
                tween.to = conf.vTo;

                addCurvas(tween.animationCurve, conf);

                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }

        void playTS(TweenScale tween, LabelAnimEffectConfig conf) {
            if (tween != null && conf != null)
            {
                tween.duration = conf.fDuration;
                tween.delay = conf.fDelay;
                tween.from = conf.vFrom;
                tween.to = conf.vTo;

                addCurvas(tween.animationCurve, conf);

                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }

        void playTA(TweenAlpha tween, LabelAnimEffectConfig conf)
        {
            if (tween != null && conf != null)
            {
                tween.duration = conf.fDuration;
                tween.delay = conf.fDelay;
                // Alpha is a single value, so only the x component of the config's from and to
                // vectors is used.
                tween.from = conf.vFrom.x;
                tween.to = conf.vTo.x;

                addCurvas(tween.animationCurve, conf);

                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }

        void addCurvas(AnimationCurve curve, LabelAnimEffectConfig conf)
        {
            // Clears the existing keys from the end backward so the indices stay valid, then adds
            // the config's keys in order; an empty key list leaves the curve with no keys.
            for (int i = curve.keys.Length - 1; i > -1; i--)
            {
                curve.RemoveKey(i);
            }
            for (int i = 0; i < conf.listCurve.Count; i++)
            {
                curve.AddKey(conf.listCurve[i]);
            }
        }

        //数字掉血特效
        void damageEffect()
        {
            LabelAnimEffectConfig tpt = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.tp1);
            LabelAnimEffectConfig tst = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.ts1);
            LabelAnimEffectConfig tat = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.ta1);

            this.playTP(this.tp, tpt);
            this.playTS(this.ts, tst);
            this.playTA(this.ta, tat);

            // Ties the end of the effect to the alpha tween, which the config presumably keeps as
            // the last to finish.
            ta.AddOnFinishedEvent(delEnd);
        }

        //暴击
        void critEffect()
        {
            LabelAnimEffectConfig tpt = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.tp2);
            LabelAnimEffectConfig tst = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.ts2);
            LabelAnimEffectConfig tat = ConfigDataManager.Inst.GetLableAnimConfig(ELabelAnimType.ta2);

            this.playTP(this.tp, tpt);
            this.playTS(this.ts, tst);
            this.playTA(this.ta, tat);

            ta.AddOnFinishedEvent(delEnd);
        }

        //系统消息  文本
        void systemText()
        {
            tp.from = oPos;
            tp.to = oPos + new Vector3(0, moveUpDis, 0);
            // The label rises moveUpDis over 0.2, then holds until the fade starts at 1.2 and runs
            // for 1, so it is gone at 2.2, well inside the 5 fallback timeout.
            tp.duration = 0.2f;
            tp.delay = 0;
            AnimUtil.ResetAndPlayForward(tp, 0);

            ta.from = 1f;
            ta.to = 0f;
            ta.duration = 1f;
            ta.delay = 1.2f;
            ta.AddOnFinishedEvent(delEnd);
            AnimUtil.ResetAndPlayForward(ta, 0);

            // Children fade with the same from, to, duration and delay as the label so they
            // disappear together.
            childrenAttachTa(this.gameObject, 1, 0, 1, 1.2f);
        }

        void childrenAttachTa(GameObject go, float tafrom, float tato, float taduration, float tadelay) {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                // A child whose name starts with this prefix is skipped along with all of its
                // descendants, because the recursive call below is skipped too.
                if (child.name.StartsWith("texiaoguadian")) continue;
                TweenAlpha cta = child.GetComponent<TweenAlpha>();
                if (cta == null) {
                    cta = child.AddComponent<TweenAlpha>();
                }
                UnityEngine.UI.Text t = child.GetComponent<UnityEngine.UI.Text>();
                cta.from = tafrom;
                if (t != null) {
                    if (t.supportRichText) {
                        // Removing before adding keeps a single subscription when the same child
                        // is set up again on a later play.
                        cta.AlphaChange -= OnAlphaChange;
                        cta.AlphaChange += OnAlphaChange;
                    }
                }
                cta.to = tato;
                cta.duration = taduration;
                cta.delay = tadelay;
                AnimUtil.ResetAndPlayForward(cta, 0);
                // Recurses depth-first, so every non-skipped descendant gets a fade with the same
                // settings.
                childrenAttachTa(child, tafrom, tato, taduration, tadelay);
            }
        }

        /// <summary>
        /// Rewrites every hex color in the text's rich markup so it carries the current alpha; for
        /// AdvancedText the source is OriginalText, so tags are not rebuilt from already-altered
        /// text.
        /// </summary>
        void OnAlphaChange(GameObject go) {
            UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
            string originalText = text.text;
            if (text is CALTATRA.AdvancedText) {
                originalText = (text as CALTATRA.AdvancedText).OriginalText;
            }
            System.Text.RegularExpressions.MatchEvaluator me = matchRichColor;
            string gstr = System.Text.RegularExpressions.Regex.Replace(originalText, "#[a-fA-F0-9]+", me);
            text.text = gstr;
        }

        string matchRichColor(System.Text.RegularExpressions.Match match) {
            if (match.Length < 7) return match.ToString();
            // Uses this component's color alpha, not the child's. For example, alpha 0.5 gives
            // (int)127.5 = 127, written as "7f".
            string alphareal = System.Convert.ToString((int)(color.a * 255), 16);
            // Keeps the first 7 characters, "#" plus six hex digits, then appends two alpha
            // digits, so "#ff0000" becomes "#ff00007f". A single digit is padded, so 5 becomes
            // "05". Matches shorter than 7 characters, such as "#fff", are returned unchanged.
            return match.ToString().Substring(0, 7) + (alphareal.Length == 1 ? "0" + alphareal : alphareal);
        }

        //获得物品   文本
        void getItems()
        {
            tp.from = oPos;
            tp.to = oPos + new Vector3(0, moveUpDis, 0);
            tp.duration = 0.2f;
            tp.delay = 0;
            AnimUtil.ResetAndPlayForward(tp, 0);

            // Fades from half opacity, so the label drops to 0.5 alpha at the start of the move
            // rather than fading from full.
            ta.from = 0.5f;
            ta.to = 0;
            ta.duration = 0.3f;
            ta.delay = 1.2f;
            ta.AddOnFinishedEvent(delEnd);
            AnimUtil.ResetAndPlayForward(ta, 0);

            childrenAttachTa(this.gameObject, 0.5f, 0f, 0.3f, 1.2f);
        }

        //获取成就  文本
        void achievementDone()
        {
            tp.from = oPos;
            tp.to = oPos + new Vector3(0, moveUpDis, 0);
            tp.duration = duration;
            tp.delay = 0;
            AnimUtil.ResetAndPlayForward(tp, 0);

            ta.from = 1f;
            ta.to = 0;
            // The fade runs 0.1 longer than the rise and starts after 1.2, so with duration 1 the
            // label is gone at 2.3.
            ta.duration = duration + 0.1f;
            ta.delay = 1.2f;
            ta.AddOnFinishedEvent(delEnd);
            AnimUtil.ResetAndPlayForward(ta, 0);

            childrenAttachTa(this.gameObject, 1, 0, duration + 0.1f, 1.2f);
        }

        //文字逐渐上飘
        void moveUpForTips()
        {
            // Starts from wherever the label currently is, not from oPos, so a second scroll
            // continues from the end of the first. Neither tip scroll attaches a finish hook, so
            // these effects end only through StopEffect.
            this.tp.from = gameObject.transform.localPosition;
            this.tp.to = oPos + new Vector3(0, moveUpDis * 2, 0);
            this.tp.duration = duration;
            this.tp.delay = 0;
            AnimUtil.ResetAndPlayForward(this.tp, 0);
        }

        void moveUpForTipsAgain()
        {
            this.tp.from = gameObject.transform.localPosition;
            this.tp.to = oPos + new Vector3(0, moveUpDis * 3, 0);
            this.tp.duration = duration;
            this.tp.delay = 0;
            AnimUtil.ResetAndPlayForward(this.tp, 0);
        }

        void moveHorizontal()
        {
            this.tp.from = oPos;
            this.tp.to = oPos + new Vector3(moveHorizontalDis, 0, 0);
            this.tp.duration = duration;
            this.tp.delay = 0;
            // The horizontal move is the only tip motion that ends the effect by itself when it
            // finishes.
            this.tp.AddOnFinishedEvent(delEnd);
            AnimUtil.ResetAndPlayForward(this.tp, 0);
        }

        void changeAlpha()
        {
            this.ta.from = fromAlpha;
            this.ta.to = toAlpha;
            this.ta.duration = duration;
            this.ta.delay = 0;
            // No finish hook is added, so IsPlaying stays true until StopEffect runs.
            AnimUtil.ResetAndPlayForward(this.ta, 0);

            childrenAttachTa(this.gameObject, fromAlpha, toAlpha, duration, 0);
        }

        void playProps()
        {
            this.tp.from = oPos;
            this.tp.to = oPos + new Vector3(0, moveUpDis, 0);
            this.tp.duration = duration;
            this.tp.delay = 0;
            AnimUtil.ResetAndPlayForward(this.tp, 0);

            this.ta.from = fromAlpha;
            this.ta.to = toAlpha;
            this.ta.duration = duration;
            this.ta.delay = 0;
            AnimUtil.ResetAndPlayForward(this.ta, 0);

            childrenAttachTa(this.gameObject, fromAlpha, toAlpha, duration, 0);
        }
    }
}
