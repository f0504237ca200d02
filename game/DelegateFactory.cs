/*
 * Declares static fields, each initially null, typed as one of many delegate types: System
 * actions, a predicate and a comparison, Unity camera, application, audio, canvas and event
 * callbacks, and game, UI and Aliyun OSS callbacks. Init is the entry point and only calls
 * Register. Being static, the fields are shared process-wide and stay null until something assigns
 * them.
 */
using UnityEngine;

public partial class DelegateFactory {
    /// <summary>
    /// A field's type fixes the signature a stored callback must have; a lambda or method group
    /// with a different parameter list will not convert to it.
    /// </summary>
    static System.Action gu;
    static System.Action<string, UnityEngine.Texture2D> gv;
    static UnityEngine.Events.UnityAction gw;
    static System.Predicate<int> gx;
    static System.Action<int> gy;
    static System.Comparison<int> gz;
    static UnityEngine.Camera.CameraCallback ha;
    static UnityEngine.Application.LowMemoryCallback hb;
    static UnityEngine.Application.AdvertisingIdentifierCallback hc;
    /// <summary>
    /// Unity's LogCallback receives the log condition text, the stack trace and a LogType.
    /// </summary>
    static UnityEngine.Application.LogCallback hd;
    /// <summary>
    /// The audio reader callback fills a float sample array, while the set-position callback
    /// receives an int sample position.
    /// </summary>
    static UnityEngine.AudioClip.PCMReaderCallback he;
    static UnityEngine.AudioClip.PCMSetPositionCallback hf;
    static CALTATRA.EventDelegate.Callback hg;
    static System.AsyncCallback hh;
    static UnityEngine.Canvas.WillRenderCanvases hi;
    static System.Action<System.Collections.Generic.List<Vector3>, Vector3, Vector3> hj;
    static System.Action<Vector3> hk;
    static System.Action<float> hl;
    static System.Action<Vector3, Vector3> hm;
    static System.Action<PelvaVio.LuaEntity> hn;
    static System.Action<int, string,PelvaVio.LuaMUEntityAct,int> ho;
    static System.Action<UnityEngine.Camera> hq;
    static System.Action<int,bool,bool> hr;
    static System.Action<string, UnityEngine.Object> hs;
    static System.Action<string, string> ht;
    static System.Action<string, byte[]> hu;
    static System.Action<string, UnityEngine.AssetBundle> hv;
    static System.Action<int, float> hw;
    static System.Action<string,float> hx;
    static CALTATRA.EventTriggerListener.VoidDelegate hy;
    static System.Action<GameObject, float, bool> hz;
    static CALTATRA.EventTriggerDargClickListener.VoidDelegate ia;
    static CALTATRA.EventTriggerListener.VectorDelegate ib;
    static CALTATRA.EventTriggerListener.Vector2Delegate ic;
    static UnityEngine.Events.UnityAction<bool> ie;
    static PelvaVio.GameDragDropImage.OneDataDelegate ig;
    static PelvaVio.GameDragDropImage.TwoDataDelegate ih;
    static UnityEngine.Events.UnityAction<string> ii;
    static UnityEngine.Events.UnityAction<int> ij;
    static System.Action<PelvaVio.GameUIComponent> ik;
    static System.Action<string> il;
    static System.Action<int,string> im;
    static UnityEngine.Events.UnityAction<int,string,PelvaVio.IGameChatUI> io;
    static UnityEngine.Events.UnityAction<PelvaVio.ItemUI> iq;
    static UnityEngine.Events.UnityAction<int,int> ir;
    static UnityEngine.Events.UnityAction<PelvaVio.ItemData> iu;
    static System.Action<GameObject> iv;
    static System.Action<PelvaVio.UISampleLoopListItem> iw;
    static System.Action<int,int> ix;
    static UnityEngine.Events.UnityAction<string,string,string,string> iy;
    /// <summary>
    /// Fields from here on mix Aliyun service callback types with plain System delegates of
    /// differing arities.
    /// </summary>
    static Aliyun.OSS.Helper.OnPutObject iz;
    static UnityEngine.Events.UnityAction<string,string> ja;
    static UnityEngine.Events.UnityAction<bool,int> jb;
    static UnityEngine.RectTransform.ReapplyDrivenProperties jc;
    static System.Action<float, float> jd;
    static System.Action<string, float, float> je;
    static System.Action<string, string, string> jf;
    static PelvaVio.DownloadCallback jg;
    static System.EventHandler<Aliyun.OSS.StreamTransferProgressArgs> jh;
    static Aliyun.OSS.Helper.OnDeleteObject ji;
    static Aliyun.OSS.Helper.OnDeleteObjects jj;
    static Aliyun.Green.Service.OnPronTaskObj jk;

    /// <summary>
    /// Init adds no guard: calling it twice calls Register twice.
    /// </summary>
    public static void Init() {
        Register();
    }
}
