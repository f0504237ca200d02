/*
 * One equipment piece for a StoryActor: its slot type, a resource name that may refer to a dynamic
 * parameter, and two optional custom colours. LoadResource resolves the name through the owning
 * story and fetches the prefab asset. It then raises LoadFinished, which StoryActor handles to
 * attach the piece and apply its colours.
 */
using MUEngine;
using System;

namespace PrilaTia.Story {
	public class StoryActorElement {
		/// <summary>
		/// 配件类型
		/// </summary>
		public EPlayerElement ElementType { get; set; }

        private string _resourceName = string.Empty;

		/// <summary>
		/// 资源名称
		/// </summary>
		public string ResourceName {
			get { return _resourceName; }
			set {
				// Changing the name clears HasResourceLoaded, so the owning actor waits for this
				// element again. Setting the same name keeps the flag.
				if (_resourceName != value) {
					_resourceName = value;
					HasResourceLoaded = false;
				}
			}
		}

		/// <summary>
		/// 替换过动态参数后的实际资源名称
		/// </summary>
		public string ParamedResourceName {
			// Resolved on every read, so a change to the story's dynamic parameters changes which
			// resource loads.
			get { return OwnerActor.OwnerStory.GetDynamicParam(ResourceName); }
		}

		/// <summary>
		/// 主色调自定义
		/// null表示没有自定义
		/// </summary>
		public CustomElementColor CustomColor1 { get; private set; }

		/// <summary>
		/// 次色调自定义
		/// null表示没有自定义
		/// </summary>
		public CustomElementColor CustomColor2 { get; private set; }

		/// <summary>
		/// 是否资源已经加载
		/// </summary>
		public bool HasResourceLoaded { get; private set; }

		/// <summary>
		/// 自身资源加载完成调用
		/// </summary>
		public event EventHandler LoadFinished;

		/// <summary>
		/// 所属演员类型
		/// </summary>
		public StoryActor OwnerActor { get; private set; }

		/// <summary>
		/// 构造一个演员元素
		/// </summary>
		public StoryActorElement(StoryActor ownerActor) {
			OwnerActor = ownerActor;
			// Starts as the enum value -1 rather than any named slot type.
			ElementType = (EPlayerElement)(-1);
			// Both colour objects always exist. They start without a parameter name.
			CustomColor1 = new CustomElementColor(this);
			CustomColor2 = new CustomElementColor(this);
		}

		/// <summary>
		/// 构造一个演员元素
		/// </summary>
		public StoryActorElement(StoryActor ownerActor, JsonActorElement jsonActorElement) {
			OwnerActor = ownerActor;
			ElementType = jsonActorElement.ElementType;
			ResourceName = jsonActorElement.ResourceName;
			// The JSON colour parameter names are passed on as they are. CustomElementColor turns
			// a null name into an empty string.
			CustomColor1 = new CustomElementColor(jsonActorElement.CustomColor1, this);
			CustomColor2 = new CustomElementColor(jsonActorElement.CustomColor2, this);
		}

		#region API
		/// <summary>
		/// 加载资源
		/// </summary>
		public void LoadResource() {
			// 没有这个元素，视为加载完成
			if (string.IsNullOrEmpty(ParamedResourceName)) {
				// An element whose name resolves to nothing is marked loaded, and LoadFinished is
				// raised synchronously, during this call.
				HasResourceLoaded = true;
				if (LoadFinished != null) {
					LoadFinished(this, new EventArgs());
				}
				return;
			}
			// ".prefab" is added to the resolved name, matching the name StoryActor.AddElement
			// later passes to the entity.
			string assetName = MUUtility.GetNameWithExtension(ParamedResourceName, ".prefab");
			// 加载资产
			MURoot.ResMgr.GetAsset(assetName, (name, obj)=>{
				// The asset is released as soon as it arrives. This call only makes sure it has
				// loaded. The entity attaches it by name in AddElement.
				MURoot.ResMgr.ReleaseAsset(name, obj);
				HasResourceLoaded = true;
				// 回调
				if (LoadFinished != null) {
					LoadFinished(this, new EventArgs());
				}
			}, LoadPriority.LP_Realtime);
		}
		#endregion
	}
}
