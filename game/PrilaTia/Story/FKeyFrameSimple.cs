/*
 * Defines the key frame components that events store. FKeyFrameBase holds a frame and an easing
 * type, orders keys by frame, and raises PropertyChanged through an explicit IStoryPropertyChanged
 * implementation. FKeyFrame<T> adds a typed value, and each concrete subclass picks the JSON key
 * frame type used when saving. Create makes each key a child GameObject of the given root.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    public abstract class FKeyFrameBase : MonoBehaviour, IComparable, IStoryPropertyChanged
    {
        [SerializeField]
        private int _frame;

        [SerializeField]
        private FEasingType _easingType;
        
        /// <summary>
        /// Set by Create from the story mode passed in.
        /// </summary>
        private EStoryMode currentStoryMode;
        
        /// <summary>
        /// The setter only stores the frame. It raises no event and does not reorder any list that
        /// holds this key.
        /// </summary>
        [NotifyChangeAttribute]
        public int Frame
        {
            get
            {
                return _frame;
            }
            set
            {
                _frame = value;                
            }
        }

        [NotifyChangeAttribute]
        public FEasingType EasingType
        {
            get
            {
                return _easingType;
            }
            set
            {
                _easingType = value;
            }
        }
        
        public abstract JsonKeyFrame ToJsonKeyFrame();
        
        public event EventHandler<FPropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        /// Compares by frame, so List.Sort orders keys in ascending frame order. A null or non-key
        /// argument returns -1, which places this key ahead of it.
        /// </summary>
        public int CompareTo(object obj)
        {
            FKeyFrameBase other = obj as FKeyFrameBase;
            if (other == null)
            {
                return -1;
            }
            return this.Frame.CompareTo(other.Frame);
        }

        /// <summary>
        /// Reachable only through the interface, so changes are raised by casting to
        /// IStoryPropertyChanged. With no subscribers, nothing happens.
        /// </summary>
        void IStoryPropertyChanged.RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new FPropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Adds a new GameObject named "KeyFrame" under root and attaches the key component to it.
        /// The caller then stores the returned component, as OnAddKeyFrameAt does.
        /// </summary>
        public static KEYFRAME Create<KEYFRAME>(GameObject root, EStoryMode storyMode) where KEYFRAME : FKeyFrameBase
        {
            GameObject obj = new GameObject("KeyFrame");
            obj.transform.SetParent(root.transform);
            KEYFRAME keyFrame = obj.AddComponent<KEYFRAME>();
            keyFrame.currentStoryMode = storyMode;
            return keyFrame;
        }
    }

    public abstract class FKeyFrame<T> : FKeyFrameBase
    {
        [SerializeField]
        private T _value;
		
        [NotifyChangeAttribute]
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }

    /// <summary>
    /// Each subclass binds its value type to a JSON key frame class by passing itself to that
    /// class's constructor in ToJsonKeyFrame.
    /// </summary>
    public class FKeyFrameVector2 : FKeyFrame<Vector2>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameV2(this);
        }
    }

    public class FKeyFrameVector3 : FKeyFrame<Vector3>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameV3(this);
        }
    }

    public class FKeyFrameVector4 : FKeyFrame<Vector4>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameV4(this);
        }
    }

    public class FKeyFrameFloat : FKeyFrame<float>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameFloat(this);
        }
    }

    public class FKeyFrameColor : FKeyFrame<Color>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameColor(this);
        }
    }

    public class FKeyFrameTraceNode : FKeyFrame<FTraceNode>, IKeyFrameTraceNode
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameTraceNode(this);
        }
    }

    public class FKeyFrameCameraNode : FKeyFrame<FCameraNode>, IKeyFrameTraceNode
    {
        /// <summary>
        /// Exposes the camera node as an FTraceNode through IKeyFrameTraceNode, which works because
        /// FCameraNode derives from FTraceNode. Camera keys and plain trace keys can then be read
        /// through the same interface.
        /// </summary>
        FTraceNode IKeyFrameTraceNode.Value
        {
            get
            {
                return base.Value;
            }
        }

        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameCameraNode(this);
        }
    }

    public class FKeyFrameAroundState : FKeyFrame<FAroundState>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameAroundState(this);
        }
    }

    public class FKeyFrameSunLight : FKeyFrame<FSunLightParam>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameSunLight(this);
        }
    }

    public class FKeyFrameShakeCamera : FKeyFrame<FShakeCameraParam>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameShakeCamera(this);
        }
    }

    public class FKeyFrameUIShake : FKeyFrame<FUIShakeParam>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameUIShake(this);
        }
    }
}
