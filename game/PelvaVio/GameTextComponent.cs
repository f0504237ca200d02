/*
 * Wraps the UI Text on the same object and exposes its text, color, alpha, font size, gradient,
 * outline and a typewriter reveal, both as properties and through the generic property keys
 * handled in SetPropertyImpl and GetPropertyImpl. The LayoutElement, Gradient and Outline
 * components are looked up lazily on first use and then cached. Keys the base class handles never
 * reach the checks here, and keys no branch recognises return false. All typewriter calls share
 * one UITypeWriter, added to the object the first time a reveal starts.
 */
using System;
using CALTATRA;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    public class GameTextComponent : GameUIComponent
    {

        private UnityEngine.UI.Text mLabel;
		private UnityEngine.UI.LayoutElement _layout;
		/// <summary>
		/// Set once the LayoutElement lookup has run, so a missing component is not searched for
		/// again on every access; the Gradient and Outline flags below work the same way.
		/// </summary>
		private bool _layoutInit;
		protected CALTATRA.Gradient _gradientComponent;
		private bool _gradientComponentInit;
		private UnityEngine.UI.Outline _outlineComponent;
		private bool _outlineComponentInit;
        // 小红点图片
        private GameUIComponent imgIndicate;

        // 初始化
        // 小红点资源
        protected override void OnInit()
        {
            base.OnInit();
            imgIndicate = Make<GameUIComponent>("Image-HongDian");
        }

        // 属性
        protected UnityEngine.UI.Text label
        {
            get
            {
                // Unlike the flag-guarded lookups below, this re-queries GetComponent for as long
                // as the cached reference is null, so a Text added later is still found.
                if (null == mLabel)
                {
                    mLabel = this.GetComponent<UnityEngine.UI.Text>();
                }
                return mLabel;
            }
            set
            {
                mLabel = value;
            }
        }

		private UnityEngine.UI.LayoutElement layout
		{
			get {
				if (_layout == null && !_layoutInit)
				{
					_layoutInit = true;
					_layout = this.GetComponent<UnityEngine.UI.LayoutElement>();
				}
				return _layout;
			}
		}

		private CALTATRA.Gradient gradientComponent
		{
			get {
				if (_gradientComponent == null && !_gradientComponentInit)
				{
					_gradientComponentInit = true;
					_gradientComponent = this.GetComponent<CALTATRA.Gradient>();
				}
				return _gradientComponent;
			}
		}

		private UnityEngine.UI.Outline outlineComponent
		{
			get {
				if (_outlineComponent == null && !_outlineComponentInit)
				{
					_outlineComponentInit = true;
					_outlineComponent = this.GetComponent<UnityEngine.UI.Outline>();
				}
				return _outlineComponent;
			}
		}

		public virtual string Text
		{
			get
			{
				return label.text;
			}
			set
			{
				// Without a Text component the setter does nothing.
				if (!label)
					return;

				label.text = value;
				if (layout)
				{
					// Disabling and re-enabling the LayoutElement marks the layout dirty, so the
					// parent layout is rebuilt for the new text's size.
					layout.enabled = false;
					layout.enabled = true;
				}
			}
		}

		public virtual Color color
		{
			get
			{
				return label.color;
			}
			set
			{
				if (!label)
					return;
				label.color = value;
			}
		}

		public virtual float alpha
		{
			get { return label.color.a; }
			set
			{
				if (!label)
					return;
				// Color is a struct, so a copy is edited and assigned back; label.color.a cannot
				// be assigned directly.
				Color color = label.color;
				color.a = value;
				label.color = color;
			}
		}

        // 获取文本高度
        public float GetUpdatedLabelHeight()
        {
            // Returns 0 without a RectTransform. When a ContentSizeFitter is present,
            // SetLayoutVertical runs first so the height read below reflects the current text
            // rather than the last layout pass.
            if (gameObject.GetComponent<RectTransform>() == null)
            {
                return 0;
            }
            ContentSizeFitter fitter = gameObject.GetComponent<ContentSizeFitter>();
            if (fitter != null)
            {
                fitter.SetLayoutVertical();
            }
            return gameObject.GetComponent<RectTransform>().rect.height;
        }

        // 字体大小
        public int FontSize
        {
            get { return label.fontSize; }
            set { label.fontSize = value; }
        }

        // 设置文本渐变色
        public void SetGradientColor(Color c1, Color c2)
        {
            // Does nothing when the object has no Gradient component; SetOutlineColor likewise
            // skips a missing Outline.
            if (gradientComponent != null)
            {
                gradientComponent.SetGradientColor(c1, c2);
            }
        }

        // 设置文本描边颜色c
        public void SetOutlineColor(Color c)
        {
			if (outlineComponent !=null)
			{
				outlineComponent.effectColor = c;
			}
        }

        public void BeginTypeWriterShow(string str, int firstShow, float speed)
        {
            // Reuses the object's UITypeWriter or adds one, and sets firstShow and speed before
            // BeginShowText starts the reveal.
            var tw = gameObject.GetComponent<UITypeWriter>();
            if (tw == null)
            {
                tw = gameObject.AddComponent<UITypeWriter>();
            }
            tw.FirstShowCharCount = firstShow;
            tw.ShowSpeed = speed;
            tw.BeginShowText(str);
        }

        public bool IsTypeWriterShowTextFinished()
        {
            var tw = gameObject.GetComponent<UITypeWriter>();
            // If no UITypeWriter was ever added, the text counts as fully shown.
            if (tw == null)
            {
                return true;
            }
            else
            {
                return tw.IsShowTextFinished();
            }
        }

        public void FinishTypeWriterShowText()
        {
            var tw = gameObject.GetComponent<UITypeWriter>();
            if (tw == null)
            {
                return;
            }
            tw.FinishShowText();
        }


        private static bool bInitFont = false;


        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            // Keys the base class handles return true here, and none of the checks below run for
            // them.
            bool bret = base.SetPropertyImpl(key, val);
            if (bret)
            { return true; }
            bret = true;
            // Each branch casts or parses val for its key: Text needs a string, Color a Color and
            // IndicateLabel a bool, while FontSize and Alpha accept any value whose ToString
            // parses as a number.
            if (key == UIProperty.Text)
            {
                // 设置文本
                Text = (string)val;
            }
            else if (key == UIProperty.FontSize)
            {
                // 字体大小
                FontSize = Int32.Parse(val.ToString());
            }
            else if (key == UIProperty.Alpha)
            {
                // 设置透明度
                alpha = Single.Parse(val.ToString());
            }
            else if (key == UIProperty.Color)
            {
                // 设置字体颜色
                color = (Color)val;
            }
            else if (key == UIProperty.IndicateLabel)
            {
                // When imgIndicate is null the key is still reported as handled.
                if (imgIndicate != null)
                {
                    imgIndicate.Visible = (bool)val;
                }
            }
            else if (key == UIProperty.Material)
            {
                // Loads by Resources path; if the asset is missing or is not a Material, the
                // as-cast gives null and null is assigned.
                label.material = Resources.Load((string)val) as Material;
            }
            else
            {
                // Unrecognised keys report false, so the caller can tell nothing was set.
                bret = false;
            }
            return bret;
        }

        // PreferredWidth = Get width that the text (and RecttTansform if any) need to cover.
        // 返回文本适应宽度
        protected override bool GetPropertyImpl(UIProperty key, ref object ret)
        {
            bool bret = base.GetPropertyImpl(key, ref ret);
            if (bret)
                return bret;
            bret = true;
            if (key == UIProperty.Text)
            {
                ret = Text;
            }
            else if (key == UIProperty.FontSize)
            {
                ret = FontSize;
            }
            else if (key == UIProperty.PreferredWidth)
            {
                //https://docs.unity3d.com/ScriptReference/UI.Text-preferredWidth.html
                // get
                //    The width the text used. If there is no RectTransform component, will return 0.
                if (!label)
                {
                    ret = 0;
                }
                else if (Single.IsNaN(label.preferredWidth))
                {
                    // A NaN width is reported as 0, as is a missing label. Both zeros are boxed
                    // ints, while a real width below is a boxed float.
                    ret = 0;
                }
                else
                {
                    ret = label.preferredWidth;
                }
            }
            else if (key == UIProperty.Len)
            {
                // Len is the character count of the current text.
                ret = Text.Length;
            }
            else if (key == UIProperty.Alpha)
            {
                ret = alpha;
            }
            else
            {
                bret = false;
            }
            return bret;
        }

        public void FadeAlpha(float start, float end, float duration)
        {
            // The fade works on the CanvasRenderer alpha, not on label.color, so the alpha
            // property does not reflect it. Passing false makes the fade follow Time.timeScale.
            this.label.canvasRenderer.SetAlpha(start);
            this.label.CrossFadeAlpha(end, duration, false);
        }
    }
}
