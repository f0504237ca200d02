/*
 * Forwards the start center index and the selection callback to the EnhanceScrollView fetched in
 * OnInit. Setting the callback replaces the previous one, and RemoveSelectedCallBack clears it.
 */
using UnityEngine.Events;
using CALTATRA;

namespace PelvaVio
{
	public class GameEnhanceScrollView : GameUIComponent
	{
		private EnhanceScrollView enhanceScrollView;

		protected override void OnInit()
		{
			base.OnInit();
			enhanceScrollView = this.GetComponent<EnhanceScrollView>();
		}
			
		/// <summary>
		/// 居中显示的index
		/// </summary>
		public int StartCenterIndex
		{
			set{ enhanceScrollView.startCenterIndex = value; }
			get{ return enhanceScrollView.startCenterIndex; }
		}

		public void SetSelectedCallBack(UnityAction<int> call)
		{
			enhanceScrollView.curSelectItemCall = call;
		}

		public void RemoveSelectedCallBack()
		{
			enhanceScrollView.curSelectItemCall = null;
		}
	}
}
