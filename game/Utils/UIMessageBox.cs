/*
 * A singleton message panel with three button layouts. Create builds or reuses Inst, and
 * ShowMessage sets the text, shows the panel and picks the visible buttons by EMessageBoxType.
 * Close and Cancel both quit the application, while Update hides the panel and starts the resource
 * download through MURoot. The file also holds date and time formatting extensions.
 */
using System;
using MUEngine;
using PelvaVio;
using UnityEngine;

public class UIMessageBox : GamePanel
{
    public GameLabel lbMsg;

    private GameButton btnClose;
    private GameButton btnCancel;
    private GameButton btnUpdate;

    private static UIMessageBox Inst;

    public enum EMessageBoxType { Update, NoNetWork, UpdateApp }

    public UIMessageBox()
    {
    }

    public static void Create(GameObject obj)
    {
        if (Inst == null)
            Inst = new UIMessageBox();
        Inst.Init(obj);
    }

    protected override void OnInit()
    {
        base.OnInit();
        lbMsg = Make<GameLabel>("Text-Prompt");

        btnClose = Make<GameButton>("Button-Close");
        btnClose.AddClickCallBack(onCancel);
        btnCancel = Make<GameButton>("Button-Cancel");
        btnCancel.AddClickCallBack(onCancel);
        btnUpdate = Make<GameButton>("Button-Update");
        btnUpdate.AddClickCallBack(onClickUpdate);
    }

    /// <summary>
    /// Application.Quit has no effect in the editor, so hideMessage still runs there.
    /// </summary>
    void onCancel(GameObject obj)
    {
        Application.Quit();
        hideMessage();
    }

    void onClickUpdate(GameObject obj)
    {
        // The panel is hidden and destroyed before the download starts.
        hideMessage();
        MURoot.StartDownloadRes();
    }

    /// <summary>
    /// Uses Inst without a null check, so Create must have run.
    /// </summary>
    static public void ShowMessage(string strMsg, EMessageBoxType eType)
    {
        Inst.lbMsg.Text = strMsg;
        Inst.SetVisible(true);
        Inst.OnShow(null);
        switch (eType)
        {
            case EMessageBoxType.NoNetWork:
                Inst.btnClose.Visible = false;
                Inst.btnCancel.Visible = false;
                Inst.btnUpdate.Visible = false;
                break;
            case EMessageBoxType.Update:
                Inst.btnClose.Visible = true;
                Inst.btnCancel.Visible = true;
                Inst.btnUpdate.Visible = true;
                break;
            // Only close and cancel are set here; the update button keeps whatever visibility it
            // last had.
            case EMessageBoxType.UpdateApp:
                Inst.btnClose.Visible = true;
                Inst.btnCancel.Visible = true;
                break;
        }
    }

    void hideMessage()
    {
        if (Inst != null)
        {
            Inst.OnHide();
            Inst.SetVisible(false);
            GameObject.Destroy(Inst.gameObject);
            Resources.UnloadUnusedAssets();
        }
    }
}

namespace Utils
{
    public static class DateUtil
    {
        /// <summary>
        /// Unix epoch; DateTime.ToLocalTime treats its Unspecified kind as UTC.
        /// </summary>
        static DateTime BaseDate = new DateTime(1970, 1, 1); 
        public static DateTime ToDateTime(this long miliseconds)
        {
            // The sub-second part is dropped, so 1500 ms adds 1 second, and the UTC result is
            // converted to local time.
            return (BaseDate + new TimeSpan(0, 0, 0, (int)(miliseconds / 1000))).ToLocalTime();
        }

        //格式化时间
        public static string toTime(this int sec, bool showHour = true, bool showSecond = true)
        {
            // Example: 3725 gives h 1, m 62 % 60 = 2 and s 5, so "01:02:05"; with 125 the hour is
            // 0 and omitted, giving "02:05". With showSecond false the seconds go but the colon
            // after the minutes stays.
            int s = sec;
            int h = s / 3600;
            int m = s / 60;
            m %= 60;

            s %= 60;
            string hsep = showHour && h > 0 ? (h < 10 ? "0" : string.Empty) + h + ":" : string.Empty;
            string msep = (m < 10 ? "0" : string.Empty) + m + ":";
            string ssep = showSecond ? (s < 10 ? "0" : string.Empty) + s : string.Empty;
            return hsep + msep + ssep;
        }
    }
}
