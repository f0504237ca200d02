/*
 * Map UI element that acts as a clickable map button with an image, a hidden text label and an
 * optional adventure sub-button showing up to six stars. After the base class places the loaded
 * prefab, onResLoaded finds the child controls and wires clicks and presses both to this object's
 * callbacks and to Map2DManager. It then applies the star state and image set earlier. Settings
 * made before the load, such as ImageName, SetAdventureStars and BtnAdventurePos, are stored and
 * applied then; TextName reads empty and ignores writes until the label exists.
 */
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;
using System.Collections.Generic;

namespace PelvaVio
{
    public class Map2DUIButton : Map2DUIBase
    {
        //状态
        public int State { get; set; }
        //点击回调
        public System.Action<GameObject, int> OnClickAction;
        //Ui点击按钮Down回调
        public System.Action<GameObject, int> OnUIBtnDown;
        //按钮
        private Button button;
        //图片
        private Image image;
        //文本
        private Text label;
        //冒险按钮
        private Button btnAdventure;
        //冒险按钮Transform
        private RectTransform btnAdventureRT;
        //按钮点击回调
        public System.Action<GameObject, int> OnClickBtnAdventureAction;
        //绑定数据
        public int BindData;
        //按钮位置
        private Vector3 vBtnAdventurePos = Vector3.zero;

        //图片名字
        private string strImgName;
        //冒险按钮是否可见
        private bool bShowAdventureBtn;
        //冒险按钮最大星级
        private int nNowAdventureMaxStarNum;
        //冒险按钮已经激活的星级
        private int nNowAdventureActiveStarNum;
        //冒险按钮星级数量
        private int nAdventureStarsMaxNum = 6;
        //冒险按钮Image
        private List<Image> imgAdventureBackStars = new List<Image>();
        //冒险按钮Image
        private List<Image> imgAdventureStars = new List<Image>();

        public override MAP2D_UI_TYPE GetUIType()
        {
            return MAP2D_UI_TYPE.Button;
        }

        protected override void onResLoaded(string strName, Object obj)
        {
            base.onResLoaded(strName, obj);

            if (strResName != strName)
            {
                return;
            }

            if (null == go)
            {
                return;
            }

            button = go.GetComponentInChildren<Button>(true);
            if (null == button)
            {
                return;
            }
            // Removing the listener before adding it keeps it from being attached twice if the
            // prefab is loaded again.
            button.onClick.RemoveListener(onClick);
            button.onClick.AddListener(onClick);

            // Clicks and presses also go to the map manager's handlers. Those are added once,
            // on top of any the caller set.
            EventTriggerListener.Get(button.gameObject).onDown -= onUIBtnDown;
            EventTriggerListener.Get(button.gameObject).onDown += onUIBtnDown;
            OnClickAction -= Map2DManager.Inst.OnUIBtnClick;
            OnClickAction += Map2DManager.Inst.OnUIBtnClick;
            OnUIBtnDown -= Map2DManager.Inst.OnUIBtnDown;
            OnUIBtnDown += Map2DManager.Inst.OnUIBtnDown;

            image = go.GetComponentInChildren<Image>(true);
            label = go.GetComponentInChildren<Text>(true);
            // The text label starts hidden; TextName changes its text, and nothing here shows it
            // again.
            label.gameObject.SetActive(false);

            //初始化 冒险按钮
            Transform tTrans = go.transform.Find("BtnAdventure");
            if (tTrans != null) 
            {
                btnAdventure = tTrans.GetComponentInChildren<Button>();
                btnAdventureRT = btnAdventure.transform as RectTransform;
                btnAdventureRT.anchoredPosition3D = vBtnAdventurePos;
                btnAdventure.onClick.RemoveListener(onClickButton1);
                btnAdventure.onClick.AddListener(onClickButton1);
                OnClickBtnAdventureAction -= Map2DManager.Inst.OnUIBtnAdventureClick;
                OnClickBtnAdventureAction += Map2DManager.Inst.OnUIBtnAdventureClick;

                imgAdventureBackStars.Clear();
                imgAdventureStars.Clear();
                
                // Looks up a back image and a star image for each of the six slots; for i = 2 the
                // star path is "BtnAdventure:image:imgBackStar2:imgStar2". Missing images are
                // skipped, so each list holds only the images found.
                for (int i = 0; i < nAdventureStarsMaxNum; i++)
                {
                    GameObject ImageObj = MUGuiExtensions.GetNGUIComponentByID(this.go, string.Format("BtnAdventure:image:imgBackStar{0}", i));
                    if (null != ImageObj)
                        {
                            Image imgAA = ImageObj.GetComponent<Image>();
                            if (imgAA != null)
                            {
                                imgAdventureBackStars.Add(imgAA);
                            }
                        }
                    ImageObj = MUGuiExtensions.GetNGUIComponentByID(this.go, string.Format("BtnAdventure:image:imgBackStar{0}:imgStar{0}", i, i));
                    if (null != ImageObj)
                    {
                        Image imgAA = ImageObj.GetComponent<Image>();
                        if (imgAA != null)
                        {
                            imgAdventureStars.Add(imgAA);
                        }
                    }
                }
            }            

            doSetAdventureStars();
            loadImage();
        }

        //加载图片
        private void loadImage()
        {
            // If no Image child was found, neither the placeholder nor the visibility is changed.
            if (image != null)
            {
                //第一次 背景图还是设置为透明
                image.sprite = Resources.Load("Gui/Share/TouMing", typeof(Sprite)) as Sprite;
                // An empty image name hides the whole button instead of showing a blank one.
                if (string.IsNullOrEmpty(strImgName))
                {
                    SetActive(false);
                    return;
                }
                else
                {
                    SetActive(true);
                    MUEngine.MURoot.ResMgr.GetAsset(strImgName, onImageLoaded, MUEngine.LoadPriority.PRI_DEFAULT, MUEngine.ECacheType.KeepGlobal);
                }
            }
        }

        //图片加载回调
        private void onImageLoaded(string strName, Object obj)
        {
            // Only the sprite for the current ImageName is applied, so a slower earlier load
            // cannot overwrite a newer choice.
            if (strImgName == strName)
            {
                Sprite tx = obj as Sprite;
                {
                    image.sprite = tx;
                }
            }
        }

        /// <summary>
        /// Setting this before the prefab has loaded only stores the name, because loadImage needs
        /// the Image child; onResLoaded loads the image then.
        /// </summary>
        public string ImageName
        {
            get
            { 
                return strImgName;
            }
            set
            {
                strImgName = value;
                loadImage();
            }
        }

        public string TextName
        {
            get
            {
                string strText = string.Empty;
                if (label != null)
                {
                    strText = label.text;
                }
                return strText;
            }
            set
            {
                if (label != null)
                {
                    label.text = value;
                }
            }
        }

        private void onClick()
        {
            // Only state 1 forwards the click to OnClickAction, while 0 and any other value do
            // nothing here. The Lua interface is told of the click in every state.
            switch (State)
            {
                case 0:
                {
                    break;
                }
                case 1:
                {
                    if (OnClickAction != null)
                    {
                        OnClickAction(go, BindData);
                    }
                    break;
                }
            }
            LuaMap2DInterface.OnClickMap2DBtnFunc(BindData);
        }

        /// <summary>
        /// The go passed on is this method's parameter from the trigger listener, not the field of
        /// the same name.
        /// </summary>
        private void onUIBtnDown(GameObject go)
        {
            if (OnUIBtnDown != null)
            {
                OnUIBtnDown(go, BindData);
            }
        }

        public Vector3 BtnAdventurePos
        {
            set
            {
                vBtnAdventurePos = value;
                if (this.btnAdventureRT != null)
                {
                    this.btnAdventureRT.anchoredPosition3D = vBtnAdventurePos;
                }
            }

        }

        /// <summary>
        /// The values are stored even before the prefab loads and are shown once the adventure
        /// button exists.
        /// </summary>
        public void SetAdventureStars(bool bShow, int nMaxNum, int nActiveNum)
        {
            bShowAdventureBtn = bShow;
            nNowAdventureMaxStarNum = nMaxNum;
            nNowAdventureActiveStarNum = nActiveNum;
            doSetAdventureStars();
        }

        private void doSetAdventureStars()
        {
            if (this.btnAdventure != null)
            {
                this.btnAdventure.gameObject.SetActive(bShowAdventureBtn);

                // Slot i shows its back star while i is below the maximum and its filled star
                // while i is below the active count. With max 3 and active 1, back stars 0 to 2
                // and star 0 are shown. Back and filled stars are paired by list index.
                int nQMaxNum = nNowAdventureMaxStarNum;
                int nQActiveNum = nNowAdventureActiveStarNum;

                for (int i = 0; i < imgAdventureBackStars.Count; i++)
                {
                    Image imgQBackStar = imgAdventureBackStars[i];
                    imgQBackStar.gameObject.SetActive(nQMaxNum > 0);
                    Image imgQActiveStar = imgAdventureStars[i];
                    imgQActiveStar.gameObject.SetActive(nQActiveNum > 0);
                    nQMaxNum--;
                    nQActiveNum--;
                }
            }
        }

        private void onClickButton1()
        {
            if (OnClickBtnAdventureAction != null)
            {
                // Passes the root object and BindData, the same pair that OnClickAction receives.
                OnClickBtnAdventureAction(go, BindData);
            }
        }

    }
}
