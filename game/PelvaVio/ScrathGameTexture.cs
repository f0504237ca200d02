/*
 * Turns a UI image into a scratch-off card once its own texture and a background card's texture
 * have both loaded, by swapping in a shader material that takes the background as main texture and
 * this image as the scratch texture. Load callbacks route into CheckBgLoaded, which first ends any
 * running session and then re-arms scratching. While armed, a timer polls the pointer every 0.01
 * s, stamps brush marks through a ScrathTexture and marks cells of a coverage grid. Auto mode
 * walks every grid cell in order. OnScrathState reports progress with codes -1, 0, 1, 2 and 3.
 */
using System;
using System.Collections.Generic;
using Debugger;
using UnityEngine;
using UnityEngine.UI;
using Utils;

namespace PelvaVio
{
	public class ScrathGameTexture : GameTexture
	{
		/// <summary>
		/// Brush is a fraction of the image size, because strokes are compared in 0..1 coordinates;
		/// it also sets the grid, e.g. 0.05 gives ceil(1/0.1) = 10 cells per side.
		/// </summary>
		public float Brush = 0.05f;
		protected ScrathGameTexture background;
		public Action OnLoaded;
		protected Material defalutMaterial;
		protected Material material;
		
		protected ScrathTexture st;
		protected bool ready;
		public Action<int> OnScrathState;
		
		private Vector2 inputBefore = Vector2.zero;
		protected bool doing;
		protected bool autoing;
		protected Texture defaultTexture;
		private float unitXPixel;
		private float unitYPixel;
		private int xCount;
		private int yCount;
		
		/// <summary>
		/// One coverage-grid cell, stored row by row from the top; scratched flips from 0 to 1
		/// once, and percent counts those flips.
		/// </summary>
		private struct RectData
		{
			public int index;
			public int scratched;
			public Rect rect;
		}

		private List<RectData> rects;
		public Texture loadTexture;
		private int percent;

		private Vector2 pVector = Vector2.zero;

		protected override void OnInit()
		{
			base.OnInit();
            imgLoader.Loaded += LoadCompleted;
		}
		public void SetBackground(ScrathGameTexture bg)
		{
			background = bg;
			background.OnLoaded += CheckBgLoaded;
			CheckBgLoaded();			
		}

		public void CheckBgLoaded()
		{
			ScrathState(false);
			// Ending the old session first means a reload always clears previous coverage, even
			// when the new textures are not yet complete.
			if (background == null || background.loadTexture == null || loadTexture == null)
			{
				return;
			}
			if (OnScrathState != null)
			{
				OnScrathState(-1);
			}
			// Kept so that ScrathState(false) can restore the plain image.
			defaultTexture = tex.texture;
			defalutMaterial = tex.material;
            
			material = new Material(Shader.Find("GOE/Effect/ScrathTextureUI"));
			material.SetTexture("_MainTex",background.loadTexture);
			material.SetTexture("_ScrathTex",loadTexture);
			tex.material = material;
			tex.texture = null;
			ready = true;
			ScrathState(true);
		}

		public bool IsNullTexture()
		{
			return background.loadTexture == null || loadTexture == null;
		}
		
		private void InitRects()
		{
			if (rects != null)
			{
				return;
			}
			rects = new List<RectData>();
			xCount = (int) Mathf.Ceil(1 / (Brush * 2));
			yCount = xCount;
			unitXPixel = Width / xCount;
			unitYPixel = Height / yCount;
			RectData data;
			for (int yi = 0; yi < yCount; yi++)
			{
				for (int xi = 0; xi < xCount; xi++)
				{
					data = new RectData();
					data.rect = new Rect(xi * unitXPixel, yi * unitYPixel, unitXPixel, unitYPixel);
					data.scratched = 0;
					data.index = rects.Count;
					rects.Add(data);
				}
			}

			// Only reached when xCount is not positive, so the grid never ends up empty for the
			// index lookups.
			if (rects.Count == 0)
			{
				data = new RectData();
				data.rect = new Rect(0, 0, unitXPixel, unitYPixel);
				data.scratched = 0;
				data.index = rects.Count;
				rects.Add(data);
			}
		}
		protected void OnInput()
		{
			if (st == null)
			{
				return;
			}

			if (Input.GetMouseButtonDown(0))
			{
				if (!doing){
					if (OnScrathState != null)
					{
						OnScrathState(0);
					}
				}
				doing = true;
				// Maps centered local coordinates to 0..1 on each axis, the same mapping used for
				// stroke points below.
				inputBefore = SysUtil.GetLocalPointInRectangle(gameObject.transform as RectTransform);
				inputBefore.x += Width / 2;
				inputBefore.x = inputBefore.x / Width;
				inputBefore.y += Height / 2;
				inputBefore.y = inputBefore.y / Height;
			}
			if (Input.GetMouseButtonUp(0))
			{
				
				if (doing && OnScrathState != null)
				{
					OnScrathState(1);
				}
				doing = false;
				
			}

			if (doing)
			{
				Vector2 point = SysUtil.GetLocalPointInRectangle(gameObject.transform as RectTransform);
				// Coverage is counted before the bounds check, using raw centered coordinates;
				// CalculatePercent clamps the index itself.
				CalculatePercent(point.x,point.y);
				if (point.x < -Width / 2 || point.x > Width / 2)
				{
					return;
				}

				if (point.y < -Height / 2 || point.y > Height / 2)
				{
					return;
				}
				
				point.x += Width / 2;
				point.x = point.x / Width;
				point.y += Height / 2;
				point.y = point.y / Height;
				
				float deltaX = point.x - inputBefore.x;
				float absDX = Mathf.Abs(deltaX);
				float deltaY = point.y - inputBefore.y;
				float absDY = Mathf.Abs(deltaY);
				
				// Fills gaps when the pointer jumped more than one brush width, e.g. a move of
				// 0.12 with Brush 0.05 gives count 2, stamping at the old point and at 0.06 along,
				// before the final stamp below.
				if (absDX > Brush || absDY > Brush)
				{	
					float distance = Mathf.Max(absDY, absDX);
					int count = (int)Mathf.Floor(distance / Brush);
					for (int i = 0; i < count; i++)
					{
						Vector2 v = Vector2.zero;
						v.x = inputBefore.x + i * (deltaX / count);
						v.y = inputBefore.y + i * (deltaY / count);
						st.Scrath(v);						
					}
				}
				
				inputBefore.x = point.x;
				inputBefore.y = point.y;
				
				st.Scrath(point);
			}
		}

		protected void LoadCompleted(string name,UnityEngine.Object texture)
		{
			loadTexture = texture as UnityEngine.Texture;
            tex.SetNativeSize();
			if(OnLoaded != null){
				OnLoaded();
			}
            CheckBgLoaded();
		}

		public float Percent
		{
			get
			{
				if (rects == null || rects.Count < 1)
				{
					return 0f;
				}
				// The fraction of cells scratched, from 0 to 1.
				float _percent = (float) percent / (float) rects.Count;
				_percent = Mathf.Clamp01(_percent);
				return _percent;
			}
		}
		
		protected void CalculatePercent(float x,float y)
		{
			InitRects();
			// Moves the origin to the top-left with y pointing down. With 200x200 and 10 cells of
			// 20, point (-90, 90) becomes (10, 10), which is cell 0; the Contains test rejects
			// points that the clamp forced into a cell they lie outside.
			pVector.x = x + Width/2;
			pVector.y = Height / 2 - y;
			int _x = (int)Mathf.Floor(pVector.x / unitXPixel);
			int _y = (int)Mathf.Floor(pVector.y / unitYPixel);

			int index = _y * xCount + _x;
			index = Mathf.Clamp(index, 0, rects.Count - 1);
			RectData rectData = rects[index];
			if (rectData.scratched == 0 && rectData.rect.Contains(pVector))
			{
				percent ++;
				rectData.scratched = 1;
				rects[index] = rectData;
			}						
		}

		public void Reset()
		{
			if (!ready)
			{
				return;
			}
			if (st != null)
			{
				st.Reset();
			}
			percent = 0;
			doing = false;
			autoing = false;
			// Dropping the grid makes InitRects rebuild it from the current Brush and size.
			rects = null;
		}

		public void DisposeTexture()
		{
			background.loadTexture = null;
			loadTexture =null;
		}

		public void ReLoaded()
		{
			imgLoader.Loaded += LoadCompleted;
		}

		public void ScrathState(bool state)
		{
			if (!ready)
			{
				return;
			}
			if (!state)
			{
				// Disabling stops auto mode and input polling, restores the original image, clears
				// coverage and reports code 1.
				AutoState(false);
				TimerMod.RemoveTimeaction(OnInput);
				tex.texture = defaultTexture;
				tex.material = defalutMaterial;
				Reset();
				st = null;
				
				if(OnScrathState != null){
					OnScrathState(1);
				}
				return;
			}
			InitRects();
			st = new ScrathTexture(material);
            st.SetBrushSize(Brush);

            TimerMod.SetTimeInterval(OnInput,0.01f,true);
		}

		private float autoDelay;
		private int autoPos = -1;
		public void AutoState(bool state)
		{
			if (!ready)
			{
				return;
			}
			if (!state)
			{	
				TimerMod.RemoveTimeaction(OnAuto);
				autoing = false;
				if(OnScrathState != null){
					OnScrathState(3);
				}
				return;
			}
			autoDelay = 0;
			autoPos = 0;
			// Auto mode stamps with four times the brush.
			st.SetBrushSize(Brush * 4);
			TimerMod.SetTimeInterval(OnAuto,0.01f,true);
			OnAuto();
		}

		private Vector2 aVector2 = Vector2.zero;
		protected void OnAuto()
		{
			if (!autoing)
			{
				if(OnScrathState != null){
					OnScrathState(2);
				}
				autoing = true;
			}
			// Because the delay is reset to the same step the timer uses, each tick handles one
			// cell; AutoState also calls this once right away.
			autoDelay -= 0.01f;
			if (autoDelay > 0)
			{
				return;
			}
			autoDelay = 0.01f;
			InitRects();
			RectData rectData = rects[autoPos];
			if (rectData.scratched == 0)
			{
				percent ++;
				rectData.scratched = 1;
				rects[autoPos] = rectData;
			}
			aVector2.x = rectData.rect.x;
			// Rows are counted from the top, so y is flipped back before normalizing; the stamp
			// lands on the cell's top-left corner.
			aVector2.y = Height - rectData.rect.y;
			aVector2.x = aVector2.x / Width;
			aVector2.y = aVector2.y / Height;
			st.Scrath(aVector2);
			autoPos ++;
			// After the last cell, auto mode stops and reports code 3.
			if (autoPos >= rects.Count)
			{
				AutoState(false);
			}
		}
	}
}
