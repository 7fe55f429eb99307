/*
 * Shows a notice window with two tabs that switch between an update-notice scroll view and an
 * activity scroll view. The update text is fetched as plain text over HTTP, in Init and again on
 * every Open, and written into the update view's label.
 */
using BDFramework.Mgr;
using BDFramework.UFlux;
using System.Collections;
using System.Collections.Generic;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.UI;
using BDFramework.DataListener;
using UnityEngine.Networking;
using BDFramework.ScreenView;
using Game;

namespace ETHotfix
{
    /// <summary>
    /// 公告
    /// </summary>
    [UI(WinEnum.Win_Notice, "Windows/UFlux/Notice/Window_Notice")]
    public class Window_Notice : AWindow
    {
        [TransformPath("BtnClose")]
        public Button BtnClose;
        [TransformPath("Menu/Notice")]
        public Toggle BtnNotice;
        [TransformPath("Menu/Activity")]
        public Toggle BtnActivity;

        [TransformPath("UpdateScrollView")]
        public Transform UpdateNotice;

        [TransformPath("ActivityScrollView")]
        public Transform ActivityNotice;
        /// <summary>
        /// Address the notice text is downloaded from.
        /// </summary>
        string mNoticeUrl = "http://notice.example/update/happyplane_main/notice.txt";

        /// <summary>
        /// Holds the last downloaded text or the failure message.
        /// </summary>
        string NoticeMessage = "";

        public Window_Notice(string path) : base(path)
        {

        }

        public override void Init()
        {
            base.Init();
            this.BtnClose.onClick.AddListener(() =>
            {
                // Turning the Notice tab back on before closing fires its listener, so the next
                // opening starts on the update view.
                this.BtnNotice.isOn = true;
                Close();
            });

            // Each listener acts only when its toggle turns on; the view being left is hidden by
            // the other tab's listener.
            BtnNotice.onValueChanged.AddListener(b =>
            {
                if (b)
                {
                    UpdateNotice.gameObject.SetActive(true);
                    ActivityNotice.gameObject.SetActive(false);
                }
            });
            BtnActivity.onValueChanged.AddListener(b =>
            {
                if (b)
                {
                    UpdateNotice.gameObject.SetActive(false);
                    ActivityNotice.gameObject.SetActive(true);
                }
            });
            IEnumeratorTool.StartCoroutine(this.OnGetNoticeMessage());
        }

        IEnumerator OnGetNoticeMessage()
        {
            UnityWebRequest webRequest = UnityWebRequest.Get(mNoticeUrl);
            yield return webRequest.SendWebRequest();
            // On an HTTP or network error the label gets a failure text; otherwise it gets the raw
            // response body.
            if (webRequest.isHttpError || webRequest.isNetworkError)
            {
                Debug.Log(webRequest.error);
                NoticeMessage = "获取公告失败！";
            }
            else
            {
                Debug.Log(webRequest.downloadHandler.text);
                NoticeMessage = webRequest.downloadHandler.text;
            }

            // The request is disposed before the label is written; the text is already copied into
            // NoticeMessage.
            webRequest.Dispose();
            UpdateNotice.Find("Viewport/Text").GetComponent<Text>().text = NoticeMessage;
        }


        public override void Open()
        {
            base.Open();
            // Fetches again on every opening, so the label shows the notice as it stands at that
            // moment.
            IEnumeratorTool.StartCoroutine(this.OnGetNoticeMessage());
        }
    }
}
