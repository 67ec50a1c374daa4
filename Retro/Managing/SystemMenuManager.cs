/*
 * Builds and drives the system menu buttons, each with a position, state images, an optional
 * MainForm handler and an enabled flag, all keyed by button name. The constructor takes names and
 * positions from embedded marker bitmaps and binds MainForm methods carrying
 * RetroSystemMenuEventAttribute; SetSystemMenuButtonImages must then give each button its images
 * and size. CheckHover sets the hovered key, CheckSelect(false) on press moves it to the pressed
 * key, and CheckSelect(true) on release runs an enabled handler. The Activation methods set
 * enabled flags per screen, and DrawButtons chooses images from these flags and the Random and
 * Auto toggles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Retro.Helper;
using Retro.Data;
using Retro.Data.CustomAttribute;

namespace Retro.Managing
{
    /// <summary>
    /// MainFormで処理されたUIや音選択に対してのUIを描画する処理をその2つのデータに対するInfo関連をすべてここに入れることによって可読性が高くなるように書いたクラス
    /// </summary>
    public class SystemMenuManager
    {
        /// <summary>
        /// ボタン名とSystemMenuDataのDictionary
        /// </summary>
        private Dictionary<string, SystemMenuData> m_systemMenuDictionary;
        
        /// <summary>
        /// SelectButtonKeyのpublicアクセサ
        /// </summary>
        public string SelectButtonName
        {
            get { return m_selectButtonKey; }
        }

        /// <summary>
        /// HoverButttonKeyのプロパティ
        /// </summary>
        public string HoverButtonName
        {
            get
            {
                return m_hoverButtonKey;
            }
            set
            {
                m_hoverButtonKey = value;
            }
        }

        /// <summary>
        /// m_bRandomのプロパティ
        /// </summary>
        public bool IsRandom
        {
            get { return m_bRandom; }
        }

        /// <summary>
        /// m_bAutoのプロパティ
        /// </summary>
        public bool IsAuto
        {
            get { return m_bAuto; }
        }

        /// <summary>
        /// マウスを乗せているボタン
        /// </summary>
        private string m_hoverButtonKey;

        /// <summary>
        /// 選択しているボタンのキー
        /// </summary>
        private string m_selectButtonKey;

        /// <summary>
        /// RandomボタンがONかどうかのフラグ
        /// </summary>
        private bool m_bRandom;

        /// <summary>
        /// AutoボタンがONかどうかのフラグ
        /// </summary>
        private bool m_bAuto;

        /// <summary>
        /// ボタンの有効化、無効化を管理するDictionary
        /// </summary>
        private Dictionary<string, bool> m_availabilityDictionary;

        /// <summary>
        /// 音を選択しているかのフラグ
        /// </summary>
        private bool m_bIsSelectedSound;

        /// <summary>
        /// MainFormに何もない状態で初期化を行う
        /// </summary>
        /// <param name="objMainForm">MainFormのinstance</param>
        public SystemMenuManager(object objMainForm)
        {
            m_systemMenuDictionary = new Dictionary<string, SystemMenuData>();
            m_bRandom = false;
            m_bAuto = false;
            m_availabilityDictionary = new Dictionary<string, bool>();
            // Buttons are found among resources in MainForm's assembly; each resource whose name
            // contains DrawPoint.System adds one button.
            var type = typeof(MainForm);
            var systemMenuEventDictionary = GetSystemMenuEvents(type, objMainForm);
            foreach (string name in type.Assembly.GetManifestResourceNames())
            {
                if (name.Contains("DrawPoint.System"))
                {
                    // The button name is the dot-separated segment before png, for example
                    // ButtonUp for a name ending in ButtonUp.png; a repeated name makes the Add
                    // calls below throw.
                    var buttonName = name.Split('.')[name.Split('.').ToList().IndexOf("png") - 1];
                    Size size;
                    // The marker bitmap is opened only for its size, which RetroHelper.SizeToPoint
                    // turns into the button's location; "Retro." is removed so the Bitmap(Type,
                    // string) constructor resolves the name relative to MainForm's namespace.
                    using (Bitmap drawPoint = new Bitmap(type, name.Replace("Retro.", ""))) size = drawPoint.Size;
                    // A button with no matching handler still gets an entry with a null event, so
                    // it is drawn and hit-tested but CallEvent skips it.
                    if (systemMenuEventDictionary.ContainsKey(buttonName))
                    {
                        m_systemMenuDictionary.Add(buttonName, new SystemMenuData(systemMenuEventDictionary[buttonName],
                        RetroHelper.SizeToPoint(size)));
                    }
                    else
                    {
                        m_systemMenuDictionary.Add(buttonName, new SystemMenuData(null, RetroHelper.SizeToPoint(size)));
                    }
                    // Every button starts disabled until one of the Activation methods turns it
                    // on.
                    m_availabilityDictionary.Add(buttonName, false);
                }
            }
        }

        /// <summary>
        /// Attribute付き関数を取り出して参照を確保する
        /// </summary>
        /// <param name="type">自身の型名</param>
        /// <param name="objMainForm">MainFormの識別子</param>
        /// <returns>イベント名と処理のDictionary</returns>
        private Dictionary<string, SystemMenuEventHandler> GetSystemMenuEvents(Type type, object objMainForm)
        {
            var returnDatas = new Dictionary<string, SystemMenuEventHandler>();

            // Only non-public instance methods of MainForm are scanned, so a public method
            // carrying the attribute is never bound.
            foreach (var method in type.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                foreach (var attr in method.GetCustomAttributes(false))
                {
                    var attribute = attr as RetroSystemMenuEventAttribute;
                    if (attribute != null)
                    {
                        // The delegate is bound by method name to the given MainForm instance; a
                        // method whose signature does not fit SystemMenuEventHandler makes
                        // CreateDelegate throw.
                        var action = (SystemMenuEventHandler)Delegate.CreateDelegate(typeof(SystemMenuEventHandler), objMainForm, method.Name);
                        // Two methods with the same EventName make Add throw.
                        returnDatas.Add(attribute.EventName, action);
                    }
                }
            }
            return returnDatas;
        }

        /// <summary>
        /// SelectButtonKeyの値に対してイベントを呼び出す
        /// </summary>
        private void CallEvent()
        {
            // The handler runs only when the button has one and is enabled; m_selectButtonKey must
            // name a known button or the lookup throws.
            if (m_systemMenuDictionary[m_selectButtonKey].HasEvent && m_availabilityDictionary[m_selectButtonKey])
            {
                m_systemMenuDictionary[m_selectButtonKey].Event();
            }
        }

        /// <summary>
        /// 各ボタンの色の書かれた画像の登録
        /// </summary>
        /// <param name="dataDic">データの入ったDictionary</param>
        public void SetSystemMenuButtonImages(Type type, Dictionary<string, SystemMenuButtonsData> dataDic)
        {
            // Every key in dataDic must be a button found by the constructor. Calling this twice
            // for the same button throws, because the images are stored with Add.
            foreach (var pairs in dataDic)
            {
                // Normal goes first because it also sets the button rectangle's width and height,
                // which are zero until then, so CheckHover cannot hit a button before this runs.
                m_systemMenuDictionary[pairs.Key].AddDictionaryItem("Normal", type, pairs.Value.GetImageData(RetroHelper.RetroImageKind.Normal));
                m_systemMenuDictionary[pairs.Key].AddDictionaryItem("Hover",  type, pairs.Value.GetImageData(RetroHelper.RetroImageKind.Hover));
                m_systemMenuDictionary[pairs.Key].AddDictionaryItem("Select", type, pairs.Value.GetImageData(RetroHelper.RetroImageKind.Select));
                m_systemMenuDictionary[pairs.Key].AddDictionaryItem("Dark",   type, pairs.Value.GetImageData(RetroHelper.RetroImageKind.Dark));
            }
        }

        /// <summary>
        /// 描画用の関数
        /// </summary>
        /// <param name="g">Graphicsの参照</param>
        public void DrawButtons(Graphics g)
        {
            // An enabled button shows Select for an active Random or Auto toggle, then Select if
            // pressed, Hover if hovered, otherwise Normal. A disabled button still shows Select
            // for an active Random or Auto toggle and Dark for everything else.
            foreach (KeyValuePair<string, SystemMenuData> pairs in m_systemMenuDictionary)
            {
                if (m_availabilityDictionary[pairs.Key])
                {
                    if (m_bRandom && pairs.Key == "Random")
                    {
                        g.DrawImage(pairs.Value.GetCurrentDrawingImage("Select"), pairs.Value.Rect);
                    }
                    else if (m_bAuto && pairs.Key == "Auto")
                    {
                        g.DrawImage(pairs.Value.GetCurrentDrawingImage("Select"), pairs.Value.Rect);
                    }
                    else if (pairs.Key == m_selectButtonKey)
                    {
                        g.DrawImage(pairs.Value.GetCurrentDrawingImage("Select"), pairs.Value.Rect);
                    }
                    else if (pairs.Key == m_hoverButtonKey)
                    {
                        g.DrawImage(pairs.Value.GetCurrentDrawingImage("Hover"), pairs.Value.Rect);
                    }
                    else
                    {
                        g.DrawImage(pairs.Value.GetCurrentDrawingImage("Normal"), pairs.Value.Rect);
                    }
                }
                else if (m_bRandom && pairs.Key == "Random")
                {
                    g.DrawImage(pairs.Value.GetCurrentDrawingImage("Select"), pairs.Value.Rect);
                }
                else if (m_bAuto && pairs.Key == "Auto")
                {
                    g.DrawImage(pairs.Value.GetCurrentDrawingImage("Select"), pairs.Value.Rect);
                }
                else
                {
                    g.DrawImage(pairs.Value.GetCurrentDrawingImage("Dark"), pairs.Value.Rect);
                }
            }
        }

        /// <summary>
        /// UIを上から描画してしまうように真っ黒のものを細工する
        /// </summary>
        /// <param name="g">Graphicsの参照</param>
        public void DrawMask(Graphics g)
        {
            // Buttons whose name contains Up, Down, Left or Right are drawn with their Normal
            // image; every other button area is filled black.
            foreach (var pairs in m_systemMenuDictionary)
            {
                if (pairs.Key.Contains("Up") || pairs.Key.Contains("Down") || pairs.Key.Contains("Left") || pairs.Key.Contains("Right"))
                {
                    g.DrawImage(pairs.Value.GetCurrentDrawingImage("Normal"), pairs.Value.Rect);
                }
                else
                {
                    g.FillRectangle(Brushes.Black, pairs.Value.Rect);
                }
            }
        }

        /// <summary>
        /// マウスの位置のチェックをして、合致したボタンをホバー中にする
        /// </summary>
        /// <param name="p">マウスの位置</param>
        /// <returns>ボタンの上にマウスがあるかどうか</returns>
        public bool CheckHover(Point p)
        {
            // The first button whose rectangle contains the point becomes the hover key, whether
            // it is enabled or not.
            m_hoverButtonKey = string.Empty;
            foreach (KeyValuePair<string, SystemMenuData> pairs in m_systemMenuDictionary)
            {
                if (pairs.Value.Rect.Contains(p))
                {
                    m_hoverButtonKey = pairs.Key;
                    // Hovering the pressed button leaves the hover key empty so it keeps its
                    // Select image, yet true is still returned.
                    if (m_hoverButtonKey == m_selectButtonKey)
                    {
                        m_hoverButtonKey = string.Empty;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ボタンの選択と、離したときのイベント呼び出しを行う
        /// </summary>
        public void CheckSelect(bool isMouseUp)
        {
            // Release fires the pressed button's handler, then clears both keys. Press turns the
            // hovered button into the pressed one. For example, hover Play, press, then release:
            // Play's handler runs only if Play is enabled. Pressing over no button leaves the
            // pressed key empty, so that release does nothing.
            if (isMouseUp)
            {
                if (m_selectButtonKey != string.Empty)
                {
                    CallEvent();
                    m_selectButtonKey = string.Empty;
                    m_hoverButtonKey = string.Empty;
                }
                else
                {
                    m_selectButtonKey = string.Empty;
                }
            }
            else
            {
                m_selectButtonKey = m_hoverButtonKey;
                m_hoverButtonKey = string.Empty;
            }
        }

        /// <summary>
        /// Randomのフラグをオンオフにする
        /// </summary>
        public void SetRandomFlag()
        {
            // DrawButtons reads this toggle to keep Random in its Select image, even while Random
            // is disabled.
            m_bRandom = !m_bRandom;
        }

        /// <summary>
        /// Autoのフラグをオンオフにする
        /// </summary>
        public void SetAutoFlag()
        {
            m_bAuto = !m_bAuto;
        }

        /// <summary>
        /// キーボードから操作を行う
        /// </summary>
        /// <param name="keyCode">キーコード</param>
        public void SetSelectFromKeyboard(Keys keyCode)
        {
            // Keys other than these five leave the pressed key unchanged. This only sets the
            // highlight: ReleaseSelectFromKeyboard clears the key without going through CallEvent,
            // so no handler runs.
            switch (keyCode)
            {
                case Keys.Space: m_selectButtonKey = "Play"; break;
                case Keys.Up: m_selectButtonKey = "ButtonUp"; break;
                case Keys.Down: m_selectButtonKey = "ButtonDown"; break;
                case Keys.Left: m_selectButtonKey = "ButtonLeft"; break;
                case Keys.Right: m_selectButtonKey = "ButtonRight"; break;
            }
        }

        /// <summary>
        /// キーボードを離したときに選択しているボタンをなくす
        /// </summary>
        public void ReleaseSelectFromKeyboard()
        {
            m_selectButtonKey = string.Empty;
        }

        //***********************
        //*各ボタンの有効化、無効化
        //***********************

        public void ActivationWhenFromStartUpToMain()
        {
            // Enables the nine navigation and mode buttons, leaving the six sound buttons as they
            // were. Assigning through the indexer adds any name that no resource supplied, which
            // still creates no drawable button.
            m_availabilityDictionary["Random"] = true;
            m_availabilityDictionary["Auto"] = true;
            m_availabilityDictionary["Setting"] = true;
            m_availabilityDictionary["LoadPatch"] = true;
            m_availabilityDictionary["ButtonLeft"] = true;
            m_availabilityDictionary["ButtonRight"] = true;
            m_availabilityDictionary["ButtonUp"] = true;
            m_availabilityDictionary["ButtonDown"] = true;
            m_availabilityDictionary["Help"] = true;
        }

        public void ActivationWhenSelectedSound()
        {
            // Enables the six buttons that need a selected sound and records that a sound is
            // selected, so returning from Setting or Credit can restore them.
            m_availabilityDictionary["Play"] = true;
            m_availabilityDictionary["All"] = true;
            m_availabilityDictionary["SaveAudio"] = true;
            m_availabilityDictionary["SaveGame"] = true;
            m_availabilityDictionary["SavePatch"] = true;
            m_availabilityDictionary["SaveSoft"] = true;
            m_bIsSelectedSound = true;
        }

        public void ActivationWhenSelectedCategory()
        {
            // Disables the six sound buttons and clears the selected-sound flag.
            m_availabilityDictionary["Play"] = false;
            m_availabilityDictionary["All"] = false;
            m_availabilityDictionary["SaveAudio"] = false;
            m_availabilityDictionary["SaveGame"] = false;
            m_availabilityDictionary["SavePatch"] = false;
            m_availabilityDictionary["SaveSoft"] = false;
            m_bIsSelectedSound = false;
        }

        public void ActivationWhenFromMainToSetting()
        {
            // Disables all fifteen buttons but keeps m_bIsSelectedSound, so
            // ActicationWhenFromSettingToMain can restore the sound buttons later.
            m_availabilityDictionary["Random"] = false;
            m_availabilityDictionary["Auto"] = false;
            m_availabilityDictionary["Setting"] = false;
            m_availabilityDictionary["LoadPatch"] = false;
            m_availabilityDictionary["ButtonLeft"] = false;
            m_availabilityDictionary["ButtonRight"] = false;
            m_availabilityDictionary["ButtonUp"] = false;
            m_availabilityDictionary["ButtonDown"] = false;
            m_availabilityDictionary["Help"] = false;
            m_availabilityDictionary["Play"] = false;
            m_availabilityDictionary["All"] = false;
            m_availabilityDictionary["SaveAudio"] = false;
            m_availabilityDictionary["SaveGame"] = false;
            m_availabilityDictionary["SavePatch"] = false;
            m_availabilityDictionary["SaveSoft"] = false;
        }

        public void ActicationWhenFromSettingToMain()
        {
            m_availabilityDictionary["Random"] = true;
            m_availabilityDictionary["Auto"] = true;
            m_availabilityDictionary["Setting"] = true;
            m_availabilityDictionary["LoadPatch"] = true;
            m_availabilityDictionary["ButtonLeft"] = true;
            m_availabilityDictionary["ButtonRight"] = true;
            m_availabilityDictionary["ButtonUp"] = true;
            m_availabilityDictionary["ButtonDown"] = true;
            m_availabilityDictionary["Help"] = true;
            // The sound buttons come back only if a sound was selected before leaving.
            if (m_bIsSelectedSound)
            {
                ActivationWhenSelectedSound();
            }
        }

        public void ActivationWhenFromMainToExportGame()
        {
            // Same full disable as the Setting transition; m_bIsSelectedSound is kept.
            m_availabilityDictionary["Random"] = false;
            m_availabilityDictionary["Auto"] = false;
            m_availabilityDictionary["Setting"] = false;
            m_availabilityDictionary["LoadPatch"] = false;
            m_availabilityDictionary["ButtonLeft"] = false;
            m_availabilityDictionary["ButtonRight"] = false;
            m_availabilityDictionary["ButtonUp"] = false;
            m_availabilityDictionary["ButtonDown"] = false;
            m_availabilityDictionary["Help"] = false;
            m_availabilityDictionary["Play"] = false;
            m_availabilityDictionary["All"] = false;
            m_availabilityDictionary["SaveAudio"] = false;
            m_availabilityDictionary["SaveGame"] = false;
            m_availabilityDictionary["SavePatch"] = false;
            m_availabilityDictionary["SaveSoft"] = false;
        }

        public void ActivationWhenFromExportGameToMain()
        {
            // Unlike the returns from Setting and Credit, this enables all fifteen buttons without
            // checking m_bIsSelectedSound.
            m_availabilityDictionary["Random"] = true;
            m_availabilityDictionary["Auto"] = true;
            m_availabilityDictionary["Setting"] = true;
            m_availabilityDictionary["LoadPatch"] = true;
            m_availabilityDictionary["ButtonLeft"] = true;
            m_availabilityDictionary["ButtonRight"] = true;
            m_availabilityDictionary["ButtonUp"] = true;
            m_availabilityDictionary["ButtonDown"] = true;
            m_availabilityDictionary["Help"] = true;
            m_availabilityDictionary["Play"] = true;
            m_availabilityDictionary["All"] = true;
            m_availabilityDictionary["SaveAudio"] = true;
            m_availabilityDictionary["SaveGame"] = true;
            m_availabilityDictionary["SavePatch"] = true;
            m_availabilityDictionary["SaveSoft"] = true;
        }

        public void ActivationWhenFromMainToCredit()
        {
            // Same full disable as for Setting and ExportGame; m_bIsSelectedSound is kept.
            m_availabilityDictionary["Random"] = false;
            m_availabilityDictionary["Auto"] = false;
            m_availabilityDictionary["Setting"] = false;
            m_availabilityDictionary["LoadPatch"] = false;
            m_availabilityDictionary["ButtonLeft"] = false;
            m_availabilityDictionary["ButtonRight"] = false;
            m_availabilityDictionary["ButtonUp"] = false;
            m_availabilityDictionary["ButtonDown"] = false;
            m_availabilityDictionary["Help"] = false;
            m_availabilityDictionary["Play"] = false;
            m_availabilityDictionary["All"] = false;
            m_availabilityDictionary["SaveAudio"] = false;
            m_availabilityDictionary["SaveGame"] = false;
            m_availabilityDictionary["SavePatch"] = false;
            m_availabilityDictionary["SaveSoft"] = false;
        }

        public void ActivationWhenFromCreditToMain()
        {
            m_availabilityDictionary["Random"] = true;
            m_availabilityDictionary["Auto"] = true;
            m_availabilityDictionary["Setting"] = true;
            m_availabilityDictionary["LoadPatch"] = true;
            m_availabilityDictionary["ButtonLeft"] = true;
            m_availabilityDictionary["ButtonRight"] = true;
            m_availabilityDictionary["ButtonUp"] = true;
            m_availabilityDictionary["ButtonDown"] = true;
            m_availabilityDictionary["Help"] = true;
            // As with Setting, the sound buttons return only when a sound had been selected.
            if (m_bIsSelectedSound)
            {
                ActivationWhenSelectedSound();
            }
        }
    }

    /// <summary>
    /// SystemMenuをマネジメントする
    /// </summary>
    public class SystemMenuData
    {
        /// <summary>
        /// システムメニュー処理へのデータ
        /// </summary>
        private SystemMenuEventHandler m_event;

        /// <summary>
        /// EventのPublicアクセサ
        /// </summary>
        public SystemMenuEventHandler Event
        {
            get { return m_event; }
        }

        /// <summary>
        /// 四角座標
        /// </summary>
        private Rectangle m_rect;

        /// <summary>
        /// RectのPublicアクセサ
        /// </summary>
        public Rectangle Rect
        {
            get { return m_rect; }
        }

        /// <summary>
        /// 処理を入れていたか
        /// </summary>
        public bool HasEvent
        {
            get
            {
                // CallEvent checks this before invoking Event.
                if (m_event == null) return false;
                return true;
            }
        }

        /// <summary>
        /// 描画したい画像へのデータ
        /// </summary>
        private Dictionary<string, Image> m_imageDictionary;

        /// <summary>
        /// コンストラクタ
        /// Dictionaryにデータを入れる
        /// </summary>
        /// <param name="systemMenuEvent">Event</param>
        /// <param name="location">描画位置</param>
        public SystemMenuData(SystemMenuEventHandler systemMenuEvent, Point location)
        {
            // The rectangle starts with zero width and height; only its position is known until
            // AddDictionaryItem adds the Normal image.
            m_event = systemMenuEvent;
            m_rect = new Rectangle();
            m_imageDictionary = new Dictionary<string, Image>();

            m_rect.X = location.X;
            m_rect.Y = location.Y;
        }

        /// <summary>
        /// Dictionaryへのデータを代入する
        /// </summary>
        /// <param name="key">Dictionaryへのキー</param>
        /// <param name="type">画像を取り出すための型データ</param>
        /// <param name="path">画像のリソース名</param>
        public void AddDictionaryItem(string key, Type type, string path)
        {
            // An empty path means the button has no image for this state, and
            // GetCurrentDrawingImage then falls back to Normal.
            if (path == string.Empty) return;
            // The Bitmap(Type, string) constructor loads the embedded resource named relative to
            // type's namespace; a second image under the same key makes Add throw.
            m_imageDictionary.Add(key, new Bitmap(type, path));
            // Only the Normal image sets the hit and draw size, so other state images are scaled
            // into that rectangle by DrawImage.
            if (key == "Normal")
            {
                m_rect.Width = m_imageDictionary[key].Width;
                m_rect.Height = m_imageDictionary[key].Height;
            }
        }

        /// <summary>
        /// 画像を返却するメソッド
        /// </summary>
        /// <param name="key">Dictionaryへのキー</param>
        /// <returns>背景の画像</returns>
        public Image GetCurrentDrawingImage(string key)
        {
            // Missing states fall back to Normal; a button with no Normal image throws here.
            if (!m_imageDictionary.ContainsKey(key)) return m_imageDictionary["Normal"];
            return m_imageDictionary[key];
        }
    }
}
