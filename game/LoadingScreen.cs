/*
 * A singleton loading panel that shows update and startup progress and, during updates, a
 * five-picture slideshow with captions. Create builds or reuses the static Inst, and InitProgress
 * hands progressHandler and assetHandler to MURoot.ResMgr, which then drive the bar and labels.
 * SetLoadType must run before each phase so the byte counts and the patch flag are in place when
 * progress arrives. DoUpdate has to be called every frame for the slideshow to advance. Finishing
 * a phase, or calling HideLoading, releases the slideshow textures and unregisters progress;
 * HideLoading also destroys the panel and clears Inst, so the null-checked static helpers do
 * nothing until Create runs again.
 */
using System;
using System.Collections.Generic;
using CALTATRA;
using MUEngine;
using PelvaVio;
using UnityEngine;

public class LoadingScreen : GamePanel
{
    /// <summary>
    /// Seconds each slideshow picture stays up; DoUpdate subtracts Time.deltaTime from fInterval
    /// and resets it to this value after each switch.
    /// </summary>
    private static float S_Interval = 6f;
    private static string formatStr1 = "正在讀取 {0} {1}%";
    private static string formatStr2 = "{0}";
    private GameProgressBar bar;
    private GameLabel loadLabel;
    private GameLabel tipsLabel;
    private int loadType;
    /// <summary>
    /// Byte counts set through SetLoadType and progressHandler: needLoadSize is the current phase,
    /// loadedSize adds up finished phases, and totalSize is the figure shown after the slash.
    /// </summary>
    private int totalSize;
    /// <summary>
    /// Last fraction from 0 to 1 received by progressHandler; GetProgressValue reads it.
    /// </summary>
    private float loadPercent;
    private int needLoadSize;
    private int loadedSize;
    /// <summary>
    /// Set once a PATCH phase is announced and never cleared, so a later DOWNLOAD phase is labelled
    /// as step 2 of 2.
    /// </summary>
    private bool hasPatch;

    // 新版進度顯示
    private GameUIComponent uiRootUpdate;
    /// <summary>
    /// Two stacked images cross-faded by their TweenAlpha components; nNowUpdateShowIndex says
    /// which one is currently faded in.
    /// </summary>
    private GameImage[] imgUpdate = new GameImage[2];
    private TweenAlpha[] taUpdate = new TweenAlpha[2];
    private GameLabel lbUpdate;

    /// <summary>
    /// Index into listUpdateImageData of the picture on screen. It starts at 0 with show index 1
    /// because InitUpdateImage puts the first picture on imgUpdate[1].
    /// </summary>
    private int nNowUpdateIndex;
    private int nNowUpdateShowIndex = 1;

    /// <summary>
    /// Countdown to the next picture; any value at or below zero means the slideshow is stopped.
    /// </summary>
    private float fInterval = -1;

    private struct SUpdateImageDate
    {
        public Sprite sp;
        public string des;
    }
    private List<SUpdateImageDate> listUpdateImageData = new List<SUpdateImageDate>();

    private static LoadingScreen Inst;

    public LoadingScreen()
    {
    }

    /// <summary>
    /// With an existing instance, Init is called again on that same object with the new GameObject.
    /// </summary>
    public static void Create(GameObject obj)
    {
        if (Inst == null)
            Inst = new LoadingScreen();
        Inst.Init(obj);
    }
    protected override void OnInit()
    {
        base.OnInit();
        loadLabel = Make<GameLabel>("Text-Loading");
        tipsLabel = Make<GameLabel>("Text-Tips");
        bar = Make<GameProgressBar>("Slider-Jindutiao");
        bar.Visible = false;

        uiRootUpdate = Make<GameUIComponent>("kantu");
        imgUpdate[0] = Make<GameImage>("kantu:Image1");
        // The tweens are read from the images, so both images need a TweenAlpha component for
        // SwitchUpdateImage to work.
        taUpdate[0] = imgUpdate[0].GetComponent<TweenAlpha>();
        imgUpdate[1] = Make<GameImage>("kantu:Image2");
        taUpdate[1] = imgUpdate[1].GetComponent<TweenAlpha>();
        lbUpdate = Make<GameLabel>("kantu:Text-Tips");
    }

    /// <summary>
    /// Runs only while fInterval is positive, that is between InitUpdateImage and
    /// ReleasUpdateImage. After about 6 seconds of frames the countdown reaches zero, the picture
    /// switches and the countdown restarts at 6.
    /// </summary>
    public void DoUpdate()
    {
        if (fInterval <= 0)
            return;
        fInterval -= Time.deltaTime;
        if (fInterval <= 0)
        {
            SwitchUpdateImage();
            fInterval = S_Interval;
        }
    }

    public void InitUpdateImage()
    {
		// Returning when pictures are already loaded keeps repeated calls from loading the
		// textures twice.
		if (this.listUpdateImageData.Count > 0)
		{
			return;
		}
		this.uiRootUpdate.SetActive(true);

		// item is a struct, so each Add stores a copy and refilling its fields for the next
		// picture leaves earlier entries unchanged.
		LoadingScreen.SUpdateImageDate item;
		Texture2D tex = Resources.Load("Gui/GameGUINew/UpdateImage/guochangtupian1") as Texture2D;
		item.sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
		item.des = "神鵰俠侶六大門派，唯美3D武俠世界";
		// Only the first picture is placed directly on imgUpdate[1], matching the initial show
		// index of 1; the others appear through SwitchUpdateImage.
		this.imgUpdate[1].GetSprite().sprite = item.sp;
		this.lbUpdate.Text = item.des;
		this.listUpdateImageData.Add(item);

		tex = Resources.Load("Gui/GameGUINew/UpdateImage/guochangtupian2") as Texture2D;
		item.sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
		item.des = "海量經典劇情，武俠世界在你手中開啟";
		this.listUpdateImageData.Add(item);

		tex = Resources.Load("Gui/GameGUINew/UpdateImage/guochangtupian3") as Texture2D;
		item.sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
		item.des = "創新策略回合制戰鬥，一招一式還原武俠精髓";
		this.listUpdateImageData.Add(item);

		tex = Resources.Load("Gui/GameGUINew/UpdateImage/guochangtupian4") as Texture2D;
		item.sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
		item.des = "原著豪俠江湖隨行，可愛寵物朝夕陪伴";
		this.listUpdateImageData.Add(item);

		tex = Resources.Load("Gui/GameGUINew/UpdateImage/guochangtupian5") as Texture2D;
		item.sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
		item.des = "海量時裝搭配組合，各種風格任君挑選";
		this.listUpdateImageData.Add(item);

		// Starting the countdown last means DoUpdate cannot switch before all five entries exist.
		this.fInterval = LoadingScreen.S_Interval;
    }
    public void ReleasUpdateImage()
    {
        // An empty list means nothing is loaded, which makes the repeated calls from
        // SetProgressValue, progressHandler and HideLoading no-ops.
        if (listUpdateImageData.Count <= 0)
            return;
        // Stops DoUpdate before the list is emptied.
        fInterval = -1;

        uiRootUpdate.SetActive(false);
        for (int i = 0; i < listUpdateImageData.Count; i++)
        {
            // Each texture came from Resources.Load, so it is handed back through
            // Resources.UnloadAsset.
            Resources.UnloadAsset(listUpdateImageData[i].sp.texture);
        }
        listUpdateImageData.Clear();
        imgUpdate[0].GetSprite().sprite = null;
        imgUpdate[1].GetSprite().sprite = null;
    }
    private void SwitchUpdateImage()
    {
        int nMax = listUpdateImageData.Count;
        if (nMax <= 0)
            return;
        // Wraps to the first picture after the last: with five pictures, index 4 goes to 0.
        nNowUpdateIndex++;
        nNowUpdateIndex = nNowUpdateIndex >= nMax ? 0 : nNowUpdateIndex;
        SUpdateImageDate data = listUpdateImageData[nNowUpdateIndex];

        // The visible image fades from its current alpha to 0 while the other fades from its
        // current alpha to 1, so a switch during a running fade starts from where it is instead of
        // jumping.
        taUpdate[nNowUpdateShowIndex].from = taUpdate[nNowUpdateShowIndex].alpha;
        taUpdate[nNowUpdateShowIndex].to = 0;
        taUpdate[nNowUpdateShowIndex].PlayForward();

        nNowUpdateShowIndex = nNowUpdateShowIndex == 1 ? 0 : 1;
        taUpdate[nNowUpdateShowIndex].from = taUpdate[nNowUpdateShowIndex].alpha;
        taUpdate[nNowUpdateShowIndex].to = 1;
        taUpdate[nNowUpdateShowIndex].PlayForward();

        // The new picture goes onto the image that is fading in, while the shared caption changes
        // at once.
        imgUpdate[nNowUpdateShowIndex].GetSprite().sprite = data.sp;
        lbUpdate.Text = data.des;
    }

    public void SetStartState()
    {
        tipsLabel.Text = "正在檢查版本更新";
        loadLabel.Text = "0%";
    }

    /// <summary>
    /// Any value above 0.9 snaps to 1 and ends the phase as progressHandler does near completion.
    /// Example: 0.95 shows 100 and 0.5 shows 50; the label gets no percent sign because formatStr2
    /// is just the number.
    /// </summary>
    public void SetProgressValue(float value)
    {
        if (value > 0.9)
        {
            value = 1;
            Inst.bar.Value = value;
            ReleasUpdateImage();
            MURoot.ResMgr.RemoveProgress();
        }
        int percent = (int)(value * 100);
        loadLabel.Text = string.Format(formatStr2, percent);
    }

    /// <summary>
    /// Registers the two static handlers; both check Inst on every call, so they do nothing once
    /// HideLoading has cleared it.
    /// </summary>
    public static void InitProgress()
    {
        MURoot.ResMgr.InitProgress(new Action<int, float>(progressHandler), new Action<string, float>(assetHandler), null);
    }

    public static void progressHandler(int type, float value)
    {
        if (Inst == null) return;

        Inst.bar.Value = value;
        Inst.loadPercent = value;
        int percent = (int)(value * 100);
        Inst.loadLabel.Text = string.Format(formatStr2, percent);
        // Megabytes done: this phase's share of needLoadSize plus the bytes of finished phases.
        // Example: needLoadSize 10485760, loadedSize 5242880 and value 0.5 give 5 + 5 = 10.00M.
        float doneSize = Inst.needLoadSize * value / 1024f / 1024f + Inst.loadedSize / 1024f / 1024f;
        switch ((EProgressType)type)
        {
            case EProgressType.PATCH:
                Inst.tipsLabel.Text = "正在更新資源(1/2)：" + doneSize.ToString("#0.00") + "M/" + (Inst.totalSize / 1024f / 1024f).ToString("#0.00") + "M";
                Inst.bar.Visible = true;
                break;
            case EProgressType.DOWNLOAD:
                string prefix = Inst.hasPatch ? "正在更新資源(2/2)：" : "正在更新資源：";
                Inst.tipsLabel.Text = prefix + doneSize.ToString("#0.00") + "M/" + (Inst.totalSize / 1024f / 1024f).ToString("#0.00") + "M";
                Inst.bar.Visible = true;
                break;
            // Other phase types hide the bar and choose a tip by percent: up to 50, 51 to 90, or
            // above 90.
            default:
                Inst.bar.Visible = false;
                if (percent <= 50)
                {
                    Inst.tipsLabel.Text = "正在進行遊戲初始化（不消耗流量）";
                }
                else if (percent <= 90)
                {
                    Inst.tipsLabel.Text = "正在整理遊戲資源（不消耗流量）";
                }
                else
                {
                    Inst.tipsLabel.Text = "正在連入新神鵰俠侶";
                }
                break;
        }
        // Above 0.99 the phase counts as finished: its bytes join loadedSize so the next phase's
        // doneSize starts from them, then the slideshow and the progress registration are
        // released.
        if (Inst.loadPercent > 0.99f)
        {
            Inst.loadedSize += Inst.needLoadSize;
            Inst.ReleasUpdateImage();
            MURoot.ResMgr.RemoveProgress();
        }
    }

    /// <summary>
    /// Dereferences Inst without a null check, so Create must have run. Announcing PATCH sets
    /// hasPatch for the rest of the instance's life.
    /// </summary>
    public static void SetLoadType(int type, int needLoadSize = 0, int totalSize = 0)
    {
        Inst.loadType = type;
        Inst.needLoadSize = needLoadSize;
        Inst.totalSize = totalSize;
        if(type == (int)EProgressType.PATCH)
        {
            Inst.hasPatch = true;
        }
    }

    /// <summary>
    /// Replaces the tip with the asset name and that asset's percent; a value of 0.42 shows 42.
    /// </summary>
    public static void assetHandler(string name, float value)
    {
        if (Inst == null) return;

        int percent = (int)(value * 100);
        Inst.tipsLabel.Text = string.Format(formatStr1, name, percent);
    }

    /// <summary>
    /// SetProgressValue(0) writes 0 to the label, and the bar is hidden and zeroed afterwards so
    /// the screen starts empty.
    /// </summary>
    public static void ShowLoading(string title = "")
    {
        if (Inst == null) return;
        Inst.SetStartState();
        Inst.SetVisible(true);
        Inst.SetProgressValue(0);
        Inst.OnShow(null);
        Inst.bar.Visible = false;
        Inst.bar.Value = 0;
    }

    public static void HideLoadContent()
    {
        if (Inst == null) return;
        Inst.bar.Visible = false;
    }

    /// <summary>
    /// The slideshow and progress registration are released before the GameObject is destroyed, and
    /// Inst is cleared last so later static calls find nothing.
    /// </summary>
    public static void HideLoading()
    {
        if (Inst == null) return;
        Inst.OnHide();
        Inst.SetVisible(false);
        Inst.ReleasUpdateImage();
        MURoot.ResMgr.RemoveProgress();
        GameObject.Destroy(Inst.gameObject);
        Resources.UnloadUnusedAssets();
        Inst = null;
    }

    /// <summary>
    /// The current phase's percent (0 to 100) while the screen is visible, else 0. Inst must exist;
    /// unlike the other static helpers there is no null check here.
    /// </summary>
    public static int GetProgressValue()
    {
        if (Inst.Visible)
            return (int)(Inst.loadPercent * 100);
        return  0;
    }

    static public void Update()
    {
        if (Inst != null)
        {
        }
    }
}
