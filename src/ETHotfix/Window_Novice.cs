/*
 * Runs a step-by-step novice guide window. A Novice UI message names a step; the window shows the
 * matching "StepN" child and hides the others. It then cuts a highlight hole into that step's
 * BackGround material and wires the button so a press counts only inside that hole. SetClickArea
 * writes _Center and size values into the material, and IsInClickArea reads the same values back
 * against the pointer, so both must agree on property names and on the UIRoot canvas-local units.
 * A successful step closes the window and then shows the next step, sends a server request or
 * opens another window.
 */
using BDFramework.Core.Tools;
using BDFramework.UFlux;
using System;
using BDFramework.DataListener;
using BDFramework.ScreenView;
using BDFramework.UI;
using ETHotfix;
using ETModel;
using Game;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under Win_Novice together with the prefab path it is built from.
    /// </summary>
    [UI((int) WinEnum.Win_Novice, "Windows/UFlux/Novice/Window_Novice")]
    public class Window_Novice : AWindow
    {
        private System.DateTime LastDateTime;
        /// <summary>
        /// Canvas on the UIRoot object. Every click-area calculation converts into its local space,
        /// so Init must run before any step message is handled.
        /// </summary>
        private Canvas GameCanvas;

        /// <summary>
        /// Bound from the child at path SkipBtn; pressing it closes the window without finishing
        /// the guide.
        /// </summary>
        [TransformPath("SkipBtn")]
        private Button SkipBtn;

        public Window_Novice(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            // Needs an active object named UIRoot that carries a Canvas when the window
            // initialises.
            GameCanvas = GameObject.Find("UIRoot").GetComponent<Canvas>();
            LastDateTime = System.DateTime.Now;
            //初始化步骤
            NoviceComponent.Instance.SetStepGameObjectAndAction(1, Transform.Find("Step1/Base/Image").gameObject, null);
            // Registers the highlight targets for steps 1 and 2 with NoviceComponent. SetClickArea
            // looks steps up in NoviceSteps, and a step with no registered target gets no hole or
            // hit area set.
            NoviceComponent.Instance.SetStepGameObjectAndAction(2, Transform.Find("Step2/Button").gameObject, null);

            //初始化跳过新手引导按钮监听
            SkipBtn.onClick.AddListener(() => { Close(); });
        }

        /// <summary>
        /// Handles WinMsg.Novice. The payload is the step number as a string, for example "3",
        /// which selects the child named Step3.
        /// </summary>
        [UIMessage((int) WinMsg.Novice)]
        private void NoviceMessage(UIMessageData msg)
        {
            string step = msg.GetData<string>();
            Debug.Log("收到引导提示信息:" + step);
            // A step with no matching child finds nothing, and the whole message is ignored.
            Transform trans = Transform.Find($"Step{step}");

            if (trans != null)
            {
                Log.Info(trans.name);
                // Hides every child first, so only the requested step's panel stays visible.
                for (int i = 0; i < Transform.childCount; i++)
                {
                    Transform.GetChild(i).gameObject.SetActive(false);
                }

                trans.gameObject.SetActive(true);
                DataListenerServer.GetService("ChangeWindow");
                // Steps 1 and 4 use the fixed round hole; every other step gets a rectangle
                // measured from its registered target. int.Parse throws on non-numeric text, but
                // only once a child with that name has been found.
                if (int.Parse(step) == 1 || int.Parse(step) == 4)
                {
                    SetClickArea(int.Parse(step), trans.Find("BackGround"), true);
                }
                else
                {
                    SetClickArea(int.Parse(step), trans.Find("BackGround"), false);
                }

                // Clears earlier handlers, so showing the same step again does not stack a second
                // handler on its BackGround button.
                trans.Find("BackGround").GetComponent<Button>().onClick.RemoveAllListeners();

                // The closure captures step and trans. Each press reads the material values again,
                // so the hit test always matches the hole most recently set by SetClickArea.
                trans.Find("BackGround").GetComponent<Button>().onClick.AddListener(() =>
                {
                    SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                    switch (int.Parse(step))
                    {
                        case 1:
                            // Step 1 tests the round area. With _Slider at 160 and _Center at
                            // zero, a press counts when it lies strictly within 160 canvas units
                            // of the origin on both axes.
                            if (IsInClickArea(trans.Find("BackGround"), true))
                            {
                                Close();
                                NoviceComponent.Instance.ShowNoviceStep(2);
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/getreward", 0.6f);
                            }
                            else
                            {
                                // A press outside the highlighted area keeps the window open and
                                // only shows a hint tip.
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }

                            break;
                        case 2:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                NoviceComponent.Instance.ShowNoviceStep(3);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 3:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Asks the server to refresh map type 2, records map 2 locally and
                                // then navigates the main layer to the Map screen.
                                SessionComponent.Instance.Session.Send(new Actor_StartMapRefresh() {MapType = 2});
                                MapHelper.CurrentMapId = 2;
                                ScreenViewManager.Inst.MainLayer.BeginNavTo(ScreenViewEnum.Map);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        // Steps 4 and 5 advance on any press, without an area check.
                        case 4:
                            Close();
                            NoviceComponent.Instance.ShowNoviceStep(5);
                            break;
                        case 5:
                            Close();
                            NoviceComponent.Instance.ShowNoviceStep(6);
                            break;
                        case 6:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // The AutoAttackChange entry is added to the custom data listener
                                // server before it is set to true.
                                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true, true);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 7:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Asks the server to equip cannon multiple 2, then plays the click
                                // sound.
                                SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip() {CannonMultipleId = 2});
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 8:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Opens the Win_RedPocketEx window after closing the guide.
                                UIManager.Inst.ShowWindow(WinEnum.Win_RedPocketEx);

                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 9:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Sends red pocket progress 1 to the server.
                                SessionComponent.Instance.Session.Send(new Actor_GetRedPocketEx() {RedPocketProgress = 1});
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 10:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                UIManager.Inst.ShowWindow(WinEnum.Win_Exchange);
                                // Win_Exchange is shown before the ShowRedPacket message with
                                // payload "4" is sent to it.
                                UIMessageData data = new UIMessageData(WinMsg.ShowRedPacket, "4");
                                UIManager.Inst.SendMessage(WinEnum.Win_Exchange, data);
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 11:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Without real-name verification, the user gets a tip and the
                                // real-name window. This break leaves the switch, so no exchange
                                // message or click sound follows.
                                if (!UserComponent.Instance.User.IsRealName)
                                {
                                    FlyingComponent.Instance.ShowTips("根据国家法律法规，请先进行实名认证");
                                    UIManager.Inst.ShowWindow(WinEnum.Win_RealName);
                                    break;
                                }
                                UIMessageData data = new UIMessageData(WinMsg.ExchangeFirstRedPacket, "101");
                                UIManager.Inst.SendMessage(WinEnum.Win_Exchange, data);
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 12:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                UIManager.Inst.ShowWindow(WinEnum.Win_NewUserActivity);
                                SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        case 13:
                            if (IsInClickArea(trans.Find("BackGround")))
                            {
                                Close();
                                // Requests the reward for new-user activity 66, login day 1, level
                                // 0.
                                SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivityReward() {NewUserActivityId = 66, LoginDay = 1, Level = 0});
                            }
                            else
                            {
                                FlyingComponent.Instance.ShowTips("请按照引导步骤来哦！");
                            }
                            break;
                        // Steps not listed here do nothing on a press, and the window stays open.
                        default:
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// 把新手区域实时得出来
        /// </summary>
        /// <param name="step"></param>
        private void SetClickArea(int step, Transform backGround, bool iscircle = false)
        {
            // Without a registered target, the step leaves the material exactly as it was.
            if (NoviceComponent.Instance.NoviceSteps.ContainsKey(step))
            {
                var noviceStep = NoviceComponent.Instance.NoviceSteps[step];

                //判断是否是圆形
                if (iscircle)
                {
                    // In round mode the hole is fixed rather than measured. Step 1 sets _Slider to
                    // 160 around the canvas origin; step 4 sets it to 0 and moves the Kuang marker
                    // over the player.
                    Material mat = backGround.GetComponent<Image>().material;
                    switch (step)
                    {
                        case 1:
                            mat.SetVector("_Center", Vector4.zero);
                            mat.SetFloat("_Slider", 160);
                            break;
                        case 4:
                            mat.SetVector("_Center", Vector4.zero);
                            mat.SetFloat("_Slider", 0);
                            // WorldToUgui returns canvas units measured from the centre. These are
                            // divided by 100 and assigned as a world position, so canvas (480, 0)
                            // becomes (4.8, 0).
                            Vector2 pos = WorldToUgui(GameCanvas, Game.Scene.GetComponent<PlayerComponent>().PlayerObj.transform.position);
                            pos = new Vector2(pos.x / 100, pos.y / 100);
                            Transform Star = backGround.transform.parent.Find("Kuang");
                            if (Star != null)
                                Star.position = pos;
                            break;
                    }
                    // Returns here so round steps skip the rectangle measurement below.
                    return;
                }

                // Halves the measured width and height to get the half-extents that the hit test
                // expects.
                var zoom = 2;
                Vector3[] _array = new Vector3[4];

                Vector3 center = new Vector3();

                Material bgMaterial = backGround.GetComponent<Image>().material;

                var rectTransform = noviceStep.GameObject.GetComponent<RectTransform>();
                if (rectTransform != null)
                {
                    // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right. Index
                    // 0 to 3 therefore spans the width, and index 0 to 1 spans the height.
                    rectTransform.GetWorldCorners(_array);

                    for (int i = 0; i < _array.Length; i++)
                    {
                        // Converts each corner into UIRoot canvas-local units, the same space
                        // IsInClickArea uses for the pointer.
                        _array[i] = WorldToScreenPoint(GameCanvas, _array[i]);
                    }

                    // Example: corners (-100,-50), (-100,50), (100,50), (100,-50) give a centre of
                    // (0,0).
                    center.x = _array[0].x + (_array[3].x - _array[0].x) / 2;
                    center.y = _array[0].y + (_array[1].y - _array[0].y) / 2;
                    bgMaterial.SetVector("_Center", center);

                    // The same corners give xSlider 200/2 = 100 and ySlider 100/2 = 50. These are
                    // half-extents, so the hit box covers exactly the target rect.
                    float xSlider = (_array[3].x - _array[0].x) / zoom;
                    float ySlider = (_array[1].y - _array[0].y) / zoom;
                    // Step 3 writes a fixed 80 by 200 half-extent instead of the measured one. The
                    // hand below still uses the measured values.
                    if (step == 3)
                    {
                        bgMaterial.SetFloat("_SliderX", 80);
                        bgMaterial.SetFloat("_SliderY", 200);
                    }
                    else
                    {
                        bgMaterial.SetFloat("_SliderX", xSlider);
                        bgMaterial.SetFloat("_SliderY", ySlider);
                    }

                    Transform hand = backGround.transform.parent.Find("Hand");
                    if (hand != null)
                        hand.localPosition = new Vector3(center.x + xSlider / zoom, center.y - ySlider / zoom, 0);

                    //同时更改星星的位置
                    switch (step)
                    {
                        // Steps 1 and 2 leave the Kuang marker where it is; each listed step moves
                        // it to the target centre.
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                            Transform Star = backGround.transform.parent.Find("Kuang");
                            if (Star != null)
                                Star.localPosition = center;
                            break;
                    }
                }
                else
                {
                    // This branch writes no material property, so the material keeps whatever hole
                    // values it had before.
                    center = Vector3.zero;
                    _array[0] = new Vector3(-2000, -2000);
                    _array[1] = new Vector3(-2000, 2000);
                    _array[2] = new Vector3(2000, 2000);
                    _array[3] = new Vector3(2000, -2000);
                }
            }
        }

        /// <summary>
        /// 判断按下的点是否属于可点击区域
        /// </summary>
        /// <returns></returns>
        private bool IsInClickArea(Transform backGround, bool iscircle = false)
        {
            Vector2 pos = Vector2.zero;
            // Converts the current mouse position into UIRoot canvas-local units, the space in
            // which SetClickArea stores _Center.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(GameCanvas.transform as RectTransform, Input.mousePosition,
                GameCanvas.worldCamera, out pos);
            var center = backGround.GetComponent<Image>().material.GetVector("_Center");
            if (iscircle)
            {
                // _Slider is subtracted from and added to the centre on each axis. The round mode
                // therefore tests a square of side twice _Slider, which is 320 units for step 1.
                float diameter = backGround.GetComponent<Image>().material.GetFloat("_Slider");
                float xMin = center.x - diameter;
                float xMax = center.x + diameter;
                float yMax = center.y + diameter;
                float yMin = center.y - diameter;
                Debug.Log($"鼠标的x:{pos.x.ToString()}鼠标的y:{pos.y.ToString()}");
                Debug.Log($"x:[{xMin.ToString()},{xMax.ToString()}]" + $",    y:[{yMin.ToString()},{yMax.ToString()}]");
                // The bounds are strict, so a press exactly on an edge is rejected.
                if (pos.x > xMin && pos.x < xMax && pos.y > yMin && pos.y < yMax)
                {
                    return true;
                }
            }
            else
            {
                // Reads the half-extents written by SetClickArea. With 100 and 50 around (0,0), x
                // must lie in (-100,100) and y in (-50,50).
                float xSlider = backGround.GetComponent<Image>().material.GetFloat("_SliderX");
                float ySlider = backGround.GetComponent<Image>().material.GetFloat("_SliderY");
                float xMin = center.x - xSlider;
                float xMax = center.x + xSlider;
                float yMax = center.y + ySlider;
                float yMin = center.y - ySlider;
                if (pos.x > xMin && pos.x < xMax && pos.y > yMin && pos.y < yMax)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Maps a world point into UIRoot canvas-local coordinates. It projects through the canvas
        /// camera to screen space, then back into the canvas RectTransform.
        /// </summary>
        public Vector2 WorldToScreenPoint(Canvas canvas, Vector3 world)
        {
            Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, world);
            Vector2 localPos;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.GetComponent<RectTransform>(), screenPos,
                canvas.worldCamera, out localPos);
            return localPos;
        }

        /// <summary>
        /// Maps a world position to canvas units measured from the canvas centre, by scaling the
        /// screen offset with the canvas size.
        /// </summary>
        public static Vector2 WorldToUgui(Canvas canvas, Vector3 position)
        {
            //转屏幕坐标
            Vector2 tempPos = canvas.worldCamera.WorldToScreenPoint(position);
            Vector2 screenCenter = new Vector2(Screen.width, Screen.height);
            // Example: on a 1920×1080 screen, point (1440, 540) is offset (480, 0) from the
            // centre, which scales to (0.25, 0). With a sizeDelta of 1920×1080 the result is (480,
            // 0).
            return (tempPos - screenCenter / 2f) / screenCenter * canvas.GetComponent<RectTransform>().sizeDelta;
        }
    }
}
