/*
 * A story actor: a character model that a story places, animates and dresses. Loading goes through
 * OnLoadResource, which creates the engine actor entity and starts its load. When the entity
 * reports back, ActorResourceLoadedHandler resets the model's pose, rebuilds the caches (bind
 * points, bip root, materials, animation clips) and loads each StoryActorElement.
 * HasResourceLoaded becomes true, and RaiseResourceLoaded fires, only after every element has
 * finished. PrePlay and AfterPlay restore the start pose and the animator around playback. Most
 * operations pass through to actorEntity, and many of them quietly do nothing while it is null.
 */
using LightFace;
using MUEngine;
using MUEngine.Implement;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情演员
    /// </summary>
    public class StoryActor : StoryEntity3D
    {
        #region 公有成员属性
        /// <summary>
        /// 默认显示的名字
        /// </summary>
        public override string DefaultName
        {
            get { return "演员"; }
        }

        /// <summary>
        /// 是否被启用
        /// </summary>
        public override bool IsEnable
        {
            get
            {
                // In Edit and any other non-Game mode, the actor is always enabled. In Game mode,
                // an actor marked OnlyUsedInHighQuality is enabled only on high-quality clients.
                if (OwnerStory.Mode != EStoryMode.Game)
                    return true;
                else
                    return !OnlyUsedInHighQuality || StoryModule.ClientProxy.IsHighQuality;
            }
        }

        /// <summary>
        /// 资源名
        /// </summary>
        public string ResourceName = string.Empty;

        /// <summary>
        /// 演员实体可见性
        /// </summary>
        public bool Visible
        {
            get
            {
                // Controls the entity's render visibility. The GameObject's active state is not
                // changed.
                return actorEntity.RenderVisible;
            }
            set
            {
                actorEntity.RenderVisible = value;
            }
        }

        /// <summary>
        /// 获取目标演员的GameObject对象
        /// </summary>
        public GameObject ActorGameObject
        {
            get
            {
                return actorEntity.GameObject;
            }
        }
        #region Transform相关

        /// <summary>
        /// 开始播放时的缩放结果
        /// </summary>
        public Vector3 StartScale = Vector3.one;

        /// <summary>
        /// 开始播放时是否有隐藏
        /// </summary>
        public bool HideWhenStart;

        /// <summary>
        /// 仅在高画质生效
        /// </summary>
        public bool OnlyUsedInHighQuality;

        /// <summary>
        /// 剧情中演员位置
        /// </summary>
        /// <value>位置</value>
        public override Vector3 Position
        {
            // The getter returns the entity position as stored. The setter snaps to the ground by
            // default, so setting a point in the air and reading it back can give a different
            // height.
            get { return actorEntity.Position; }
            set { SetPosition(value); }
        }

        /// <summary>
        /// 目标演员模型的实际位置
        /// </summary>
        public override Vector3 ActualPosition
        {
            get
            {
                // Prefers the first direct child whose name starts with "bip". That child can move
                // away from the entity's own position while animations play.
                if (BipRoot != null)
                    return BipRoot.position;
                else
                    return base.ActualPosition;
            }
        }
        /// <summary>
        /// 设置目标演员位置
        /// </summary>
        /// <param name="position">要设置的位置</param>
        /// <param name="snapToGround">是否捕获到地面的位置</param>
        public void SetPosition(Vector3 position, bool snapToGround = true)
        {
            Vector3 result;
            // When snapToGround is true, MUUtility.GetGroundPosition replaces the given position.
            // PrePlay and the load handler pass false so the saved start position is kept exactly.
            if (snapToGround)
            {
                result = MUUtility.GetGroundPosition(position);
            }
            else
            {
                result = position;
            }
            actorEntity.Position = result;
        }
        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="targetPos">目标位置</param>
        /// <param name="timeSpan">移动时间</param>
		public void MoveSlerp(Vector3 targetPos, float timeSpan)
		{
            // Does nothing when no entity exists, for example after OnDestroyStoryComponent has
            // cleared it.
            if (actorEntity != null)
            {
                // 缓动
                actorEntity.MoveSlerp(targetPos,timeSpan);
            }
		}
        /// <summary>
        /// 停止寻路移动
        /// </summary>
        public void StopSlerp()
        {
            if (actorEntity != null)
            {
                actorEntity.StopSlerp();
            }      
        }

        /// <summary>
        /// 剧情中演员旋转
        /// </summary>
        /// <value>旋转</value>
        public override Quaternion Rotation
        {
            get { return actorEntity.RealRotation; }
            // The setter goes through InterruptRotation rather than writing the transform
            // directly.
            set { actorEntity.InterruptRotation(value); }
        }

        /// <summary>
        /// 剧情中演员旋转角度
        /// </summary>
        /// <value>旋转角</value>
        public Vector3 RotationVector3
        {
            get
            {
                // Reads the live rotation each time and normalises the Euler angles with
                // MUUtility.FormatRotation. The result is also cached in _rotationVector3.
                _rotationVector3 = actorEntity.RealRotation.eulerAngles;
                _rotationVector3 = MUUtility.FormatRotation(_rotationVector3);
                return _rotationVector3;
            }
            set
            {
                // Skips the write when the value equals the last one read or written through this
                // property. Rotation changes made through the Rotation property do not update that
                // cache.
                if (_rotationVector3 == value)
                    return;
                _rotationVector3 = value;
                actorEntity.InterruptRotation(Quaternion.Euler(value));
            }
        }

        /// <summary>
        /// 剧情中演员的朝向
        /// </summary>
        /// <value>朝向</value>
        public Vector3 Forward
        {
            // Reads and writes the GameObject transform directly, without the entity's rotation
            // methods.
            get { return actorEntity.GameObject.transform.forward; }
            set
            {
                actorEntity.GameObject.transform.forward = value;
            }
        }
        private Vector3 _rotationVector3;

        /// <summary>
        /// 剧情中演员的缩放
        /// </summary>
        /// <value>缩放</value>
        public Vector3 Scale
        {
            get { return actorEntity.Scale; }
            set { actorEntity.Scale = value; }
        }
        #endregion

        #region Animation相关
        /// <summary>
        /// 动画速率
        /// </summary>
        public float AnimationSpeed
        {
            get
            {
                // Returns -1 to mean "no animator". Callers must not treat it as a real speed.
                if (TheAnimator == null)
                    return -1;
                else
                    return TheAnimator.speed;
            }
            set
            {
                if (TheAnimator != null)
                    TheAnimator.speed = value;
            }
        }

        /// <summary>
        /// 剔除模式
        /// </summary>
        public AnimatorCullingMode CullingMode
        {
            get
            {
                // With no animator, the getter reports CullUpdateTransforms and the setter is
                // ignored.
                if (TheAnimator != null)
                    return TheAnimator.cullingMode;
                else
                    return AnimatorCullingMode.CullUpdateTransforms;
            }
            set
            {
                if (TheAnimator != null)
                    TheAnimator.cullingMode = value;
            }
        }

        /// <summary>
        /// 获取到静态动作名称列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetAnimationNameList()
        {
            // Rebuilds the clip table first if needed, so the list matches the current animator
            // controller.
            if (needReloadAnimation)
                ReloadAnimation();
            return allAnimations.Keys.ToList();
        }

        /// <summary>
        /// 获得AnimationClip动作的时间
        /// </summary>
        /// <param name="animationName">动作的名字</param>
        /// <returns>播放时间</returns>
        public float GetClipLength(string animationName)
        {
            // Returns -1 for an empty name, an unknown name, or a name whose clip is still
            // loading.
            if (string.IsNullOrEmpty(animationName))
                return -1;

            AnimationClip clip = null;
            // A stored null means a preload was already requested, so no second preload starts. If
            // that preload never delivers a clip, this name keeps returning -1.
            if (allAnimations.TryGetValue(animationName, out clip))
            {
                if (clip == null)
                    return -1;
                else
                    return clip.length;
            }

            // 背景中运行这个函数，则预加载并在再次执行时自动设置到allAnimations
            allAnimations[animationName] = null;
            // Once the clip arrives, PreloadStory's callback stores it, and the next call returns
            // its real length.
            PreloadStory(animationName);
            return -1;
        }
        /// <summary>
        /// 剧情中播放动作
        /// </summary>
        /// <param name="animationName">动作的名字</param>
        /// <param name="normalizedTime">播放时间比率（0到1之间）</param>
        public void PlayAnimation(string animationName, float normalizedTime)
        {
            if (actorEntity != null)
            {
                actorEntity.StoryPlay(animationName, normalizedTime);
            }
            
        }
        /// <summary>
        /// 过渡动作
        /// </summary>
        public void CrossFade(string animationName, float transitionDuration, float fixedTime)
        {
            if (actorEntity != null)
            {
                actorEntity.StoryCrossFadeInFixedTime(animationName, transitionDuration, fixedTime);
            }
        }

        /// <summary>
        /// 预加载动作
        /// </summary>
        /// <param name="stateName">状态名字</param>
        /// <param name="callback">回调函数</param>
        public void PreloadStory(string stateName, System.Action<AnimationClip> callback = null)
        {
            // With no entity or no name, the callback still runs, with null, so callers waiting on
            // it are not left hanging.
            if (actorEntity == null || string.IsNullOrEmpty(stateName))
            {
                if (callback != null)
                    callback(null);
            }
            else
            {
                actorEntity.PreloadStory(stateName, (AnimationClip clip) =>
                {
                    // Only clips that really loaded go into allAnimations. A failed load leaves
                    // any earlier entry, such as the null placeholder from GetClipLength,
                    // unchanged.
                    if (clip != null)
                        allAnimations[stateName] = clip;
                    if (callback != null)
                        callback(clip);
                });
            }
        }

        /// <summary>
        /// 重置当前状态
        /// </summary>
        /// <param name="transitionTime">过渡时间，一般传入0</param>
        public void ResetAnimator(float transitionTime = 0f)
        {
            // Sets the speed back to 1 and starts the state named "default" on every layer, at
            // transitionTime seconds into that state.
            if (TheAnimator == null)
                return;
            TheAnimator.speed = 1f;
            for (int i = 0; i < TheAnimator.layerCount; i++)
            {
                TheAnimator.PlayInFixedTime("default", i, transitionTime);
            }
            // Updating with a zero delta applies the new states at once, without waiting for the
            // next frame.
            TheAnimator.Update(0f);
        }
        /// <summary>
        /// 预加载动画Animation
        /// </summary>
        /// <param name="triggerName">触发器的名称</param>
        /// <param name="loadedCallback">回调函数</param>
        public void PreloadAnim(string triggerName, System.Action<bool> loadedCallback = null)
        {
            if (actorEntity != null)
            {
                // Trigger names are turned into Animator hashes here. The entity methods below
                // take the hash, not the string.
                int hash = Animator.StringToHash(triggerName);
                actorEntity.PreloadAnim(hash, loadedCallback);
            }
        }

        /// <summary>
        /// 播放动画Animation
        /// </summary>
        /// <param name="triggerName">触发器名称</param>
        public void PlayAnimByAnimator(string triggerName)
        {
            if (actorEntity != null)
            {
                int hash = Animator.StringToHash(triggerName);
                actorEntity.PlayAnimByAnimator(hash);
            }
        }

        /// <summary>
        /// 设置动画的参数值
        /// </summary>
        /// <param name="triggerName">参数的名称</param>
        /// <param name="value">整型数据</param>
        public void SetAnimatorInt(string triggerName, int value)
        {
            if (actorEntity != null)
            {
                int hash = Animator.StringToHash(triggerName);
                actorEntity.SetAnimatorInt(hash, value);
            }
        }

        /// <summary>
        /// 设置动画的参数值
        /// </summary>
        /// <param name="triggerName">参数的名称</param>
        /// <param name="value">浮点型数据</param>
        public void SetAnimatorFloat(string triggerName, float value)
        {
            if (actorEntity != null)
            {
                int hash = Animator.StringToHash(triggerName);
                actorEntity.SetAnimatorFloat(hash, value);
            }
        }
        #endregion

        #region Act相关
        /// <summary>
        /// 预加载Act
        /// </summary>
        /// <param name="actName">Act名称</param>
        /// <param name="loadedCallback">回调函数</param>
        public void PreloadAct(string actName, System.Action loadedCallback = null)
        {
            // An empty name is ignored. Any other name goes straight to the entity.
            if (!string.IsNullOrEmpty(actName))
            {
                actorEntity.PreLoadAct(actName, loadedCallback);
            }
        }
        /// <summary>
        /// 播放Act
        /// </summary>
        /// <param name="actName">Act名称</param>
        /// <returns></returns>
        public MUEntityAct PlayAct(string actName)
        {
            return actorEntity.PlayAct(actName);
        }
        /// <summary>
        /// 播放Act
        /// </summary>
        /// <param name="actName">Act名称</param>     
        /// <param name="targetPosition">对象位置</param>
        /// <returns></returns>
        public MUEntityAct PlayAct(string actName, Vector3 targetPosition)
        {
            // Sets the target position on the act returned by the name-only overload.
            MUEntityAct act = PlayAct(actName);
            act.TargetPos = targetPosition;
            return act;
        }
        /// <summary>
        /// 播放Act
        /// </summary>
        /// <param name="actName">Act名称</param>
        /// <param name="target">目标对象</param>
        /// <returns></returns>
        public MUEntityAct PlayAct(string actName, StoryActor target)
        {
            MUEntityAct act = PlayAct(actName);
            // A null target leaves the act without a target and keeps its default TargetPos.
            if (target != null)
            {
                act.AddTarget(target.actorEntity);
                act.TargetPos = target.Position;
            }
            return act;
        }
        /// <summary>
        /// 停止Act
        /// </summary>
        /// <param name="actName"></param>
        public void StopAct(string actName)
        {
            actorEntity.StopAct(actName);
        }
        #endregion
        #region Element相关
        /// <summary>
        /// 增加配件
        /// </summary>
        /// <param name="elementType">演员的元素类型</param>
        /// <param name="resourceName">资源的名字</param>
        public void AddElement(EPlayerElement elementType, string resourceName)
        {
            // An empty resource name means the element has nothing to attach.
            // AddElement(StoryActorElement) relies on this for elements whose parameter resolves
            // to nothing.
            if (actorEntity == null || string.IsNullOrEmpty(resourceName))
                return;
            // Adds ".prefab" through MUUtility.GetNameWithExtension, so both "hat" and
            // "hat.prefab" can be given.
            string fixedName = MUUtility.GetNameWithExtension(resourceName, ".prefab");
            actorEntity.AddPlayerComponent(elementType, fixedName);
        }

        /// <summary>
        /// 增加配件
        /// </summary>
        /// <param name="actorElement">演员的对象</param>
        public void AddElement(StoryActorElement actorElement)
        {
            if (actorElement == null)
                return;
            AddElement(actorElement.ElementType, actorElement.ParamedResourceName);
        }
        /// <summary>
        /// 更改配件颜色
        /// </summary>
        /// <param name="elementType">演员的元素类型</param>
        /// <param name="color">颜色数据</param>
        /// <param name="index">索引值</param>
        public void ChangeElementColor(EPlayerElement elementType, Color color, int index)
        {
            if (actorEntity == null)
                return;
            actorEntity.ChangeComponentColor(elementType, color, index);
        }

        /// <summary>
        /// 更改配件颜色
        /// </summary>
        /// <param name="customColor">自定义颜色的对象</param>
        /// <param name="index">索引值</param>
        public void ChangeElementColor(CustomElementColor customColor, int index)
        {
            // Skipped when the colour parameter yields no value. Index 0 is used for CustomColor1
            // and index 1 for CustomColor2, as in ActorElementLoadFinishedHandler.
            if (customColor == null || !customColor.IsEnable)
                return;
            ChangeElementColor(customColor.OwnerElement.ElementType, customColor.TheColor, index);
        }

        /// <summary>
        /// 移除配件
        /// </summary>
        /// <param name="elementType">演员的元素类型</param>
        public void RemoveElement(EPlayerElement elementType)
        {
            if (actorEntity == null)
                return;

            actorEntity.RemovePlayerComponent(elementType);
        }
        #endregion

        /// <summary>
        /// 所有绑定点
        /// 在获取动作的绑定点数据时获取
        /// </summary>
        public Dictionary<string, Transform> AllBindPoints
        {
            get
            {
                // Built once and cached until ActorResourceLoadedHandler clears it. If the
                // GameObject is missing at first access, an empty dictionary is cached.
                if (_allBindPoints == null)
                {
                    _allBindPoints = new Dictionary<string, Transform>();
                    if (actorEntity.GameObject != null)
                    {
                        // Passing true includes inactive children, so hidden nodes can still be
                        // found.
                        Transform[] allTransforms = actorEntity.GameObject.GetComponentsInChildren<Transform>(true);
                        foreach (Transform trans in allTransforms)
                        {
                            // The root transform is left out. When names repeat, the transform
                            // visited last wins.
                            if (trans == actorEntity.GameObject.transform)
                                continue;
                            else
                                _allBindPoints[trans.name] = trans;
                        }
                    }
                }
                return _allBindPoints;
            }
        }
        private Dictionary<string, Transform> _allBindPoints;
        //根节点
        public Transform BipRoot
        {
            get
            {
                // Returns null without marking the search as done, so the search can run again
                // once the model exists.
                if (actorEntity == null || actorEntity.GameObject == null)
                    return null;
                // hasSearchedBipRoot stops a model with no bip child from being scanned again on
                // every access.
                if(_bipRoot == null && !hasSearchedBipRoot)
                {
                    //兼容老版本。老版本把子对象全打一起了，这个id是为了找到子对象处的根节点，提升运动效果
                    for (int i = 0; i < actorEntity.GameObject.transform.childCount; i++)
                    {
                        Transform child = actorEntity.GameObject.transform.GetChild(i);
                        // Only direct children are checked, case-insensitively. For example,
                        // "Bip01" and "bip001 pelvis" both match.
                        if (child.name.ToLower().StartsWith("bip"))
                        {
                            _bipRoot = child;
                            break;
                        }
                    }

                    hasSearchedBipRoot = true;
                }
                return _bipRoot;
            }
        }
        private Transform _bipRoot = null;
        private bool hasSearchedBipRoot = false;

        #endregion

        #region APIManager

        /// <summary>
        /// 通过名字获得骨骼
        /// </summary>
        /// <param name="boneName">目标名称</param>
        /// <returns>返回值</returns>
        public ActorBoneController GetBoneController(string boneName)
        {
            // Returns null for an empty name, a missing entity or a missing model.
            if (string.IsNullOrEmpty(boneName) || actorEntity == null || actorEntity.GameObject == null)
                return null;
            string realBoneName = boneName;
            // If the name is missing, the other spelling is tried. For example, "Bip001 Head" is
            // retried as "Bip01 Head", and "Bip01 Head" as "Bip001 Head". A name with neither
            // token fails at once.
            if (!AllBindPoints.ContainsKey(realBoneName))
            {
                //兼容Bip001
                //第一次配置故事，某个骨骼名称叫Bip001，获取错误后，配置了Bip01，下次进来时
                //"Bip01"已经被替代为"Bip001"，因此这里如果没有获取到，需判断下一个名字是否存在
                if (realBoneName.Contains("Bip001"))
                {
                    realBoneName = realBoneName.Replace("Bip001", "Bip01");
                }
                else if (realBoneName.Contains("Bip01"))
                {
                    realBoneName = realBoneName.Replace("Bip01", "Bip001");
                }
                else
                {
                    return null;
                }

                if (!AllBindPoints.ContainsKey(realBoneName))
                    return null;
            }
            GameObject boneObj = AllBindPoints[realBoneName].gameObject;
            ActorBoneController abc = boneObj.GetComponent<ActorBoneController>();
            // A controller added here starts disabled. Later calls return this same component
            // instead of adding another.
            if (abc == null)
            {
                abc = boneObj.AddComponent<ActorBoneController>();
                abc.enabled = false;
            }
            return abc;
        }

        /// <summary>
        /// 所有材质球
        /// </summary>
        public List<Material> AllMaterials
        {
            get
            {
                // Only a non-empty list is treated as cached. An actor with no renderer materials
                // is scanned again on every access.
                if (_allMaterial.Count > 0)
                    return _allMaterial;
                // The empty list returned here is the shared cache. Anything a caller adds to it
                // changes later results.
                if (actorEntity == null || actorEntity.GameObject == null)
                    return _allMaterial;
                //遍历该GameObject及在其之下的所有子Tranform
                Stack<Transform> transStack = new Stack<Transform>();
                // Walks the whole hierarchy depth-first, using an explicit stack instead of
                // recursion. Inactive children are included.
                transStack.Push(actorEntity.GameObject.transform);
                while (transStack.Count > 0)
                {
                    Transform trans = transStack.Pop();
                    //压入对象的子Tranform
                    for (int i = 0; i < trans.childCount; i++)
                    {
                        transStack.Push(trans.GetChild(i));
                    }
                    //检测一个物体是否有material
                    Renderer rd = trans.GetComponent<Renderer>();
                    // Only each renderer's sharedMaterial, its first material, is collected. These
                    // are shared assets, so edits to them affect every renderer that uses them.
                    if (rd != null && rd.sharedMaterial != null)
                        _allMaterial.Add(rd.sharedMaterial);
                }
                return _allMaterial;
            }
        }

        /// <summary>
        /// 通过名字获得材质球
        /// </summary>
        /// <param name="materialName">目标名称</param>
        /// <returns>返回值</returns>
        public Material GetMaterial(string materialName)
        {
            // Linear search by exact name. It returns the first match, or null.
            for (int i = 0; i < AllMaterials.Count; i++)
            {
                if (AllMaterials[i].name == materialName)
                    return AllMaterials[i];
            }
            return null;
        }


        /// <summary>
        /// 增加一个附件，通常用于挂在挂点，返回附件对象
        /// </summary>
        public Entity AddAttach(string name, string bd)
        {
            // Attaches through the entity's named bind point (bd) and returns the new attachment
            // entity.
            return actorEntity.AddAttach(name, bd);
        }
        /// <summary>
        /// 增加一个附件，通常用于挂在挂点
        /// </summary>
        public void AddAttach(Entity itemEntity, string bd)
        {
            actorEntity.AddAttach(itemEntity, bd);
        }
        /// <summary>
        /// 移除挂件
        /// </summary>
        public void RemoveAttach(Entity itemEntity, bool noDelete = false)
        {
            actorEntity.RemoveAttach(itemEntity, noDelete);
        }

        /// <summary>
        /// 获取挂接点
        /// </summary>
        /// <param name="nodeName">挂接点名称</param>
        public Transform GetNode(string nodeName)
        {
            Transform target = null;
            // Searches the bind-point cache, so the model root itself is never returned. It
            // returns null when the name is not found.
            if (AllBindPoints.TryGetValue(nodeName, out target))
                return target;
            return null;
        }

        /// <summary>
        /// 显示节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        public void ShowNode(string nodeName)
        {
            if (actorEntity == null)
                return;
            // Unlike GetNode, FindNode searches the live hierarchy, including the root, and
            // returns the first match in depth-first order.
            GameObject obj = FindNode(actorEntity.GameObject, nodeName);
            if (obj != null)
                obj.SetActive(true);
        }

        /// <summary>
        /// 隐藏节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        public void HideNode(string nodeName)
        {
            if (actorEntity == null)
                return;
            GameObject obj = FindNode(actorEntity.GameObject, nodeName);
            if (obj != null)
                obj.SetActive(false);
        }
        #endregion
        #region Shader相关
        /// <summary>
        /// 设置角色演员的阴影
        /// </summary>
        public void SetShadowLevel(EActorShadowLevel shadowLevel)
        {
            if (actorEntity != null && shadowLevel != EActorShadowLevel.Default)
            {
                // Default means "leave the current shadow unchanged". High is lowered to Low on
                // clients without high quality. The value is passed to the engine by its numeric
                // value.
                EActorShadowLevel realShadow = shadowLevel;
                //高阴影要判断客户端画质高低
                if (realShadow == EActorShadowLevel.High && !StoryModule.ClientProxy.IsHighQuality)
                    realShadow = EActorShadowLevel.Low;
                actorEntity.SetShadowLevel((MUEngine.ShadowLevel)realShadow);
            }
        }

        /// <summary>
        /// 获取当前演员的阴影值
        /// </summary>
        public EActorShadowLevel GetShadowLevel()
        {
            // Without an entity this reports Default. Otherwise the engine value is cast back by
            // number.
            if (actorEntity == null)
                return EActorShadowLevel.Default;
            return (EActorShadowLevel)actorEntity.GetShadowLevel();
        }
        #endregion

        #region Others
        /// <summary>
        /// 播放前恢复初始位置、旋转、缩放和可见性
        /// </summary>
        public override void PrePlay()
        {
            // Puts the actor back to its saved start values on every play. Position is not
            // snapped, so the saved start position is kept exactly.
            SetPosition(StartPosition, false);
            Rotation = Quaternion.Euler(StartRotation);
            Scale = StartScale;
            Visible = !HideWhenStart;
        }

        /// <summary>
        /// 播放结束后重置动画状态
        /// </summary>
        public override void AfterPlay()
        {
            // Leaves every animator layer in its "default" state, at speed 1, once playback ends.
            ResetAnimator(0f);
        }

        /// <summary>
        /// 资源加载完成后通知外界
        /// </summary>
        private void ActorResourceLoadedHandler()
        {
            //1.加载完成后设置
            actorEntity.OnLoadResource -= ActorResourceLoadedHandler;
            //2.隐藏模型和阴影，确保不显示两次
            Visible = false;
            //3.加载完成后再设置一次位置和旋转，确保位置和角度正确
            SetPosition(StartPosition,false);
            Rotation = Quaternion.Euler(StartRotation);
            Scale = StartScale;
            //4.设置演员阴影值
            SetShadowLevel(ShadowLevel);
            //5.动作同样换了，需要重新加载动作
            _allBindPoints = null;
            // The new model may have different children, so the bip-root search is allowed to run
            // again.
            _bipRoot = null;
            hasSearchedBipRoot = false;
            _allMaterial.Clear();
            // Reloaded here because the entity's animator controller may have changed with the new
            // model.
            ReloadAnimation();
            //6.载入演员的所有element
            LoadAllActorElements();
            //7.显示
            if (OwnerStory.Mode == EStoryMode.Edit)
            {
                //编辑器加载时挂在剧情对象下
                actorEntity.GameObject.transform.SetParent(transform);
                // In other modes the model stays hidden from step 2 until PrePlay applies
                // HideWhenStart.
                Visible = !HideWhenStart;
            }

          
        }
        #endregion

        #region 私有成员

        /// <summary>
        /// 演员实体
        /// </summary>
        protected MUActorEntity actorEntity;

        /// <summary>
        /// 目标演员身上Animation动画组件的引用
        /// </summary>
        private Animator TheAnimator
        {
            get
            {
                // Reload is retried on each access until a controller is found, because
                // needReloadAnimation is cleared only in that case.
                if (needReloadAnimation)
                    ReloadAnimation();
                return theAnimator;
            }
        }
        private Animator theAnimator;
        private List<Material> _allMaterial = new List<Material>();
        #endregion

        protected override void OnDestroyStoryComponent()
        {
            // Removes the entity from the scene and clears the reference, so later calls guarded
            // by null checks do nothing.
            if (actorEntity != null)
            {
                MURoot.Scene.DelEntity(actorEntity);
                actorEntity = null;
            }
        }

        protected override bool OnLoadResource()
        {
            // Reset first so that, unless loading completes during Load() itself, callers see
            // false and wait for RaiseResourceLoaded.
            HasResourceLoaded = false;
            actorEntity = OnGetActorEntity();
            actorEntity.Name = MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            actorEntity.Priority = LoadPriority.LP_Realtime;
            // The handler removes itself when it runs, so it fires once for each load.
            actorEntity.OnLoadResource += ActorResourceLoadedHandler;
            actorEntity.Load();
            // True only if the entity and all elements finished loading during the Load() call
            // above.
            return HasResourceLoaded;
        }
        /// <summary>
        /// 获取演员
        /// </summary>
        /// <returns></returns>
        protected virtual MUActorEntity OnGetActorEntity()
        {
            // Subclasses can override this to supply a different entity. OnLoadResource then names
            // it, loads it and subscribes to it.
            return MURoot.Scene.AddActor();
        }

        #region 动画相关
        /// <summary>
        /// 演员身上Animation动画组件的状态信息中，动作名字（Key）对应AnimationClip（Value）
        /// </summary>
        private Dictionary<string, AnimationClip> allAnimations = new Dictionary<string, AnimationClip>();
        /// <summary>
        /// 是否需要AnimationClip
        /// </summary>
        private bool needReloadAnimation = true;
        /// <summary>
        /// 重新载入动作
        /// </summary>
        protected void ReloadAnimation()
        {
            // Cleared first, so null placeholders from GetClipLength are dropped as well.
            allAnimations.Clear();

            // With no model yet, needReloadAnimation stays true and the next access tries again.
            if (actorEntity.GameObject == null)
            {
                theAnimator = null;
            }
            else
            {
                theAnimator = actorEntity.GameObject.GetComponent<Animator>();
                if (theAnimator == null)
                    return;

                List<AnimationClip> _clips = new List<AnimationClip>();
                RuntimeAnimatorController _rac = theAnimator.runtimeAnimatorController;
                // With no controller, the table stays empty and needReloadAnimation stays true.
                if (_rac == null)
                    return;
                //通过AnimatorController直接获取
                for (var i = 0; i < _rac.animationClips.Length; ++i)
                {
                    _clips.Add(_rac.animationClips[i]);
                }
                // Clips are sorted by name before being added. If two clips share a name, the
                // later one in this order replaces the earlier.
                _clips.Sort((clipA, clipB) => clipA.name.CompareTo(clipB.name));
                for (int i = 0; i < _clips.Count; i++)
                    allAnimations[_clips[i].name] = _clips[i];

                // Set only after a successful rebuild from a controller.
                needReloadAnimation = false;
            }

            
        }
        #endregion

        #region 演员配件相关
        /// <summary>
        /// 载入所有Element
        /// </summary>
        private void LoadAllActorElements()
        {
            // With no elements, loading completes at once.
            if (ActorElements.Count == 0)
            {
                HasResourceLoaded = true;
                RaiseResourceLoaded();
            }
            else
            {
                // Each element may report completion synchronously, inside LoadResource, when its
                // resolved resource name is empty. The handler can therefore run while this loop
                // is still going.
                for (int i = 0; i < ActorElements.Count; i++)
                {
                    ActorElements[i].LoadFinished += ActorElementLoadFinishedHandler;
                    ActorElements[i].LoadResource();
                }
            }
        }

        /// <summary>
        /// 演员的配件加载完成
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        private void ActorElementLoadFinishedHandler(object sender, System.EventArgs e)
        {
            // Unsubscribing keeps a later reload from calling this handler twice for one element.
            StoryActorElement element = sender as StoryActorElement;
            element.LoadFinished -= ActorElementLoadFinishedHandler;
            // 加载材质
            AddElement(element);
            // 设置新颜色
            ChangeElementColor(element.CustomColor1, 0);
            // Colours are applied after AddElement so the component they target already exists.
            ChangeElementColor(element.CustomColor2, 1);
            // Completion is raised only when every element reports HasResourceLoaded. For example,
            // with three elements, the first two callbacks find one still pending, and only the
            // third raises.
            bool loaded = true;
            for (int i = 0; i < ActorElements.Count; i++)
            {
                if (!ActorElements[i].HasResourceLoaded)
                {
                    loaded = false;
                    break;
                }
            }
            if (loaded)
            {
                HasResourceLoaded = true;
                RaiseResourceLoaded();
            }
        }
        #endregion

        #region 挂载点相关
        /// <summary>
        /// Recursive pre-order search that starts at gameObj itself. Inactive objects are found
        /// too.
        /// </summary>
        private GameObject FindNode(GameObject gameObj, string nodeName)
        {
            if (gameObj == null)
                return null;
            // Names are compared exactly, including case.
            if (gameObj.name == nodeName)
                return gameObj;
            for (int i = 0; i < gameObj.transform.childCount; i++)
            {
                GameObject node = gameObj.transform.GetChild(i).gameObject;
                GameObject findObj = FindNode(node, nodeName);
                if (findObj != null)
                    return findObj;
            }
            return null;
        }
        #endregion

        #region 序列化
        /// <summary>
        /// 演员配件
        /// </summary>
        public List<StoryActorElement> ActorElements = new List<StoryActorElement>();

        protected override System.Type JsonType
        {
            get { return typeof(JsonActor); }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);
            JsonActor actor = target as JsonActor;
            // Saves the resource name with ".prefab" added, so saved data always has the
            // extension.
            actor.ResourceName = MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            actor.OnlyUsedInHighQuality = OnlyUsedInHighQuality;
            actor.StartPosition = StartPosition;
            actor.StartRotation = StartRotation;
            actor.StartScale = StartScale;
            actor.HideWhenStart = HideWhenStart;
            actor.ShadowLevel = ShadowLevel;
            // Each element is converted to a JsonActorElement and added to the target's list.
            for (int i = 0; i < ActorElements.Count; i++)
            {
                actor.ActorElements.Add(new JsonActorElement(ActorElements[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonActor actor = source as JsonActor;
            ResourceName = actor.ResourceName;
            OnlyUsedInHighQuality = actor.OnlyUsedInHighQuality;
            StartPosition = actor.StartPosition;
            StartRotation = actor.StartRotation;
            StartScale = actor.StartScale;
            HideWhenStart = actor.HideWhenStart;
            // Cleared before rebuilding, so loading JSON twice does not duplicate elements.
            ActorElements.Clear();
            ShadowLevel = actor.ShadowLevel;
            // Each element is rebuilt with this actor as its owner. Dynamic parameters are
            // resolved through that owner's story.
            for (int i = 0; i < actor.ActorElements.Count; i++)
            {
                ActorElements.Add(new StoryActorElement(this, actor.ActorElements[i]));
            }
        }

        /// <summary>
        /// Default means SetShadowLevel makes no change when the load handler applies this value.
        /// </summary>
        public EActorShadowLevel ShadowLevel = EActorShadowLevel.Default;
        #endregion
    }
}
