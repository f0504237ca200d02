/*
 * Base MonoBehaviour for objects placed in a story: it parents itself under its owning MUStory,
 * loads resources once and reports completion through ResourceLoaded, forwards per-frame updates
 * only while IsEnable holds, and raises property-change notifications. Serialization goes through
 * JsonType: ToJsonObject builds an instance of it and fills it via OnSetValueToJsonComponent, and
 * FromJsonObject creates the game object from the JSON and restores values via
 * OnGetValueFromJsonEvent. The same file adds a position snapshot for actors and a base for 3D
 * entities with position and rotation.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace PrilaTia.Story
{ 
    public abstract class StoryComponent : MonoBehaviour,IStoryPropertyChanged
    {
        public abstract string DefaultName
        {
            get;
        }
        //是否启用该组件，默认为该组件存在于故事场景中即就是启用该组件
        public virtual bool IsEnable
        {
            get
            {
                return true;
            }
        }
        public MUStory OwnerStory
        {
            get;
            private set;
        }

        /// <summary>
        /// Passing the current story does nothing; null detaches the transform to the scene root,
        /// otherwise it becomes a child of the story's transform.
        /// </summary>
        public void SetStory(MUStory story)
        {
            if (OwnerStory == story)
                return;
            OwnerStory = story;
            if (OwnerStory == null)
                transform.parent = null;
            else
                transform.parent = OwnerStory.transform;
        }

        public void Initialize()
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        { }

        public bool HasResourceLoaded
        {
            get;
            protected set;
        }

        public event EventHandler ResourceLoaded;

        /// <summary>
        /// Once a load succeeds further calls return at once, until OnDestroy clears the flag. A
        /// subclass returning false leaves the event unraised and lets a later call try again.
        /// </summary>
        public void LoadResource()
        {
            if (HasResourceLoaded)
                return;
            HasResourceLoaded = OnLoadResource();
            if (HasResourceLoaded)
                RaiseResourceLoaded();
        }

        protected virtual bool OnLoadResource()
        {
            return true;
        }

        protected void RaiseResourceLoaded()
        {
            if (ResourceLoaded != null)
                ResourceLoaded(this, new EventArgs());
        }

        public virtual void PrePlay()
        { }

        public virtual void AfterPlay()
        { }

        public event System.EventHandler<FPropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        /// The subclass hook runs before outside listeners, so they see any state it updates.
        /// </summary>
        public void RaisePropertyChanged(string propName)
        {
            OnPropertyChanged(propName);
            if(PropertyChanged != null)
                PropertyChanged(this, new FPropertyChangedEventArgs(propName));
        }

        protected virtual void OnPropertyChanged(string propName)
        {
            
        }

        void Update()
        {
            // Unity calls this each frame; while IsEnable is false OnUpdate is skipped.
            if (!IsEnable)
                return;
            OnUpdate();
        }

        protected virtual void OnUpdate()
        { }

        void OnDestroy()
        {
            OnDestroyStoryComponent();
            HasResourceLoaded = false;
        }

        protected virtual void OnDestroyStoryComponent()
        {

        }

        /// <summary>
        /// 序列化后统一使用的标识符.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// ID is assigned before the hook runs so the base hook copies it. JsonType needs a public
        /// parameterless constructor, or Activator throws, and must derive from JsonStoryComponent,
        /// or the cast gives null and the hook throws.
        /// </summary>
        public JsonStoryComponent ToJsonObject(int id)
        {
            ID = id;
            JsonStoryComponent jComponent = Activator.CreateInstance(JsonType) as JsonStoryComponent;
            OnSetValueToJsonComponent(jComponent);
            return jComponent;
        }

        protected virtual void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            target.ID = ID;
            target.Name = gameObject.name;
        }

        /// <summary>
        /// The JSON object creates the game object and component; values are then restored through
        /// the hook of the returned component's type.
        /// </summary>
        public static StoryComponent FromJsonObject(JsonStoryComponent jComponent)
        {
            StoryComponent sComponent = jComponent.ToGameObject();
            sComponent.OnGetValueFromJsonEvent(jComponent);
            return sComponent;
        }

        protected virtual void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            ID = source.ID;
            gameObject.name = source.Name;
        }

        protected abstract Type JsonType { get; }
    }

    // 每个故事组件的状态
    public class StoryComponentState

    {

    }

    // 演员的状态
    public class StoryActorState : StoryComponentState
    {
        public Vector3 Position
        {
            get;
            private set;
        }

        public StoryActorState(StoryActor actor)
        {
            // Vector3 is a struct, so this is a snapshot taken at construction; later moves of the
            // actor do not change it.
            Position = actor.Position;
        }
    }
    
    // 所有在故事场景中要摆放的3D物体的基类
    public abstract class StoryEntity3D : StoryComponent ,ITranslationMoveable,IRotationMoveable
    {
        public Vector3 StartPosition = Vector3.zero;
        public Vector3 StartRotation = Vector3.zero;

        [NotifyChange]
        public abstract Vector3 Position { get; set; }

        /// <summary>
        /// Defaults to Position; subclasses may report a different effective position.
        /// </summary>
        public virtual Vector3 ActualPosition
        {
            get
            {
                return Position;
            }
        }

        public abstract Quaternion Rotation { get; set; }
    }

}
