/*
 * Swaps the standard WinForms controls a designer placed in a ControlCollection for the Retro
 * custom controls, copying their size, place, tab order, name and state, and later finds those
 * replacements by Name to read or set their values and active flags. The Replace methods must run
 * before any lookup, because each lookup matches only Retro types and returns a default when no
 * name matches. A shared PrivateFontCollection is loaded from a Resources/Font folder beside the
 * executable when the class is first used; GetFont draws from it and DisposeFontCollection
 * releases it. The file also holds dialog wrappers, Mono-specific font, painting and file-opening
 * paths, shared structs and enums, a SelectionState tracker, a buffered RetroLogger and Win32
 * declarations for layered windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Retro.CustomControl;
using System.Reflection;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace Retro.Helper
{
    /// <summary>
    /// Holds only static members, so all state here (the random source and the font collection) is
    /// shared across the whole process.
    /// </summary>
    public static class RetroHelper
    {
        /// <summary>
        /// A single public, mutable Random that any caller can draw from or replace.
        /// </summary>
        public static Random s_Random = new Random();
        /// <summary>
        /// Built by the static initializer before first use. If the font folder is missing or holds
        /// only .txt files, the collection is empty and GetFont's First() throws
        /// InvalidOperationException.
        /// </summary>
        public static PrivateFontCollection s_Fonts = GetFontCollection();
        /// <summary>
        /// Running under Mono, whose drawing and shell differ from Windows in GetFont,
        /// GetSystemDefaultFont, DrawToBitmap and OpenWithSystem.
        /// </summary>
        private static readonly bool s_IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Extension method that maps Width to X and Height to Y, so a size of 640x480 becomes the
        /// point (640, 480).
        /// </summary>
        public static Point SizeToPoint(this Size source)
        {
            return new Point(source.Width, source.Height);
        }

        /// <summary>
        /// Not an extension, unlike the Size overload. The casts truncate toward zero, so (3.9,
        /// -2.7) becomes (3, -2).
        /// </summary>
        public static Point SizeToPoint(SizeF source)
        {
            return new Point((int)source.Width, (int)source.Height);
        }

        //"splitSeparator"で分けた文字の中から、"indexOfStr"がどこにあるか、返す
        public static int GetStrSplitIndex(string source, string indexOfStr, params char[] splitSeparator)
        {
            //sourceを分割
            var temp = source.Split(splitSeparator).ToList();

            //indexOfStrがどこにあるか検索
            return temp.IndexOf(indexOfStr);
        }

        //エラーメッセージを出す際の座標を、中間位置にもってきてから、「画面座標」を足して、返す
        public static Point GetInScreenMessageBoxLocation(Point formLocation, Point screenLocation, Size messageBoxSize)
        {
            // Places the box's centre at a fixed offset of 294,204 from the sum of both locations.
            // For example, form (100,50), screen (10,20) and box 200x100 give X = 100+10+294-100 =
            // 304 and Y = 50+20+204-50 = 224. Integer division drops the odd pixel, so a width of
            // 201 also subtracts 100.
            return new Point(
                formLocation.X + screenLocation.X + 294 - (messageBoxSize.Width / 2),
                formLocation.Y + screenLocation.Y + 204 - (messageBoxSize.Height / 2)
            );
        }

        //リソースにあるフォントを使用するとき
        public static Font GetFont(float fontSize)
        {
            // Takes the first family in the collection, whose order follows the AddFontFile calls
            // and therefore the unsorted order that Directory.GetFiles returns.
            FontFamily family = s_Fonts.Families.First<FontFamily>();
            // libgdiplus draws a privately loaded family as empty boxes, so under Mono the same
            // family is taken by name from the system's fonts.
            if (s_IsMono)
                family = new FontFamily(family.Name);
            // Each call returns a new Font that the caller owns and must dispose.
            return new Font(family, fontSize);
        }

        //システムフォントを使用するとき
        public static Font GetSystemDefaultFont(float fontSize)
        {
            // Under Mono the default family is DejaVu Sans: at 12 points its line does not fit
            // whole in the 18 pixels inside the 20-pixel selector labels, where Mono then draws no
            // text, and its underscore falls below the text boxes. At one point less both show.
            // The buttons' 8 points already show and stay.
            if (s_IsMono && fontSize > 8)
                fontSize -= 1;
            // On Mono, sizes above 8 lose one point: 12 becomes 11, 8 stays 8, and 8.5 becomes
            // 7.5.
            return new Font(SystemFonts.DefaultFont.FontFamily, fontSize);
        }

        //コントロールを子コントロールごとビットマップに描く
        public static void DrawToBitmap(Control control, Bitmap bitmap, Rectangle targetBounds)
        {
            // Mono's Control.DrawToBitmap paints only the control itself, clipped to its Bounds in
            // its parent, so under Mono the control and its visible children are painted here the
            // way its paint message does, each moved to its place.
            if (!s_IsMono)
            {
                // On .NET the built-in method already renders the child controls, so no manual
                // walk is needed.
                control.DrawToBitmap(bitmap, targetBounds);
                return;
            }
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Clips first so nothing drawn by the control or its children lands outside
                // targetBounds in the bitmap.
                graphics.IntersectClip(targetBounds);
                // Shifts the origin so the control's (0,0) maps to the top-left of targetBounds.
                graphics.TranslateTransform(targetBounds.X, targetBounds.Y);
                PaintWithChildren(control, graphics);
            }
        }

        /// <summary>
        /// Recursively paints one control and then its visible children on the same Graphics, which
        /// arrives already translated so the control's top-left is at (0,0). It calls non-public
        /// Control members by reflection, so it depends on those members existing under the running
        /// runtime. If GetMethod finds nothing, Invoke is called on null and throws.
        /// </summary>
        private static void PaintWithChildren(Control control, Graphics graphics)
        {
            // Non-public instance members only, which is what GetMethod and GetField need to reach
            // the internal paint hooks.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            // Narrows the clip to this control's own area. Because IntersectClip only shrinks the
            // region, a nested child can never paint past the edges of any of its ancestors.
            graphics.IntersectClip(new Rectangle(Point.Empty, control.Size));
            PaintEventArgs e = new PaintEventArgs(graphics, new Rectangle(Point.Empty, control.Size));
            // An opaque control paints its whole area itself, so its background step is skipped,
            // as the normal paint path does.
            if (!(bool)typeof(Control).GetMethod("GetStyle", flags).Invoke(control, new object[] { ControlStyles.Opaque }))
                typeof(Control).GetMethod("OnPaintBackground", flags).Invoke(control, new object[] { e });
            // The internal background and paint hooks run in this order, ahead of OnPaint, so that
            // custom painting ends up on top.
            typeof(Control).GetMethod("OnPaintBackgroundInternal", flags).Invoke(control, new object[] { e });
            typeof(Control).GetMethod("OnPaintInternal", flags).Invoke(control, new object[] { e });
            // When the internal hook marks the event as handled, OnPaint is skipped.
            if (!(bool)typeof(PaintEventArgs).GetField("Handled", flags).GetValue(e))
                typeof(Control).GetMethod("OnPaint", flags).Invoke(control, new object[] { e });

            // The first control in Controls is on top, so the children are painted from the last.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                // Children are taken by index from Controls, so they are painted in reverse
                // collection order.
                Control child = control.Controls[i];
                if (!child.Visible)
                    continue;
                // Moves the origin to the child's Left and Top within this control. The offsets
                // build up through the recursion, so a grandchild at (5,5) inside a child at
                // (10,20) is drawn at (15,25).
                graphics.TranslateTransform(child.Left, child.Top);
                PaintWithChildren(child, graphics);
                // Undoes this child's offset before the next sibling, keeping every sibling
                // relative to the same parent origin.
                graphics.TranslateTransform(-child.Left, -child.Top);
            }
            // Restores the saved state, so the caller's clip and transform are as they were before
            // this control was painted.
            graphics.Restore(state);
        }

        //ファイルやURLをシステムの既定のアプリケーションで開く
        public static void OpenWithSystem(string target)
        {
            // Mono's shell execute under Linux opens neither documents nor URLs, so there the
            // desktop's opener, xdg-open, is started with the target. A missing file throws, as
            // the shell does on Windows.
            if (!s_IsMono || Environment.OSVersion.Platform != PlatformID.Unix)
            {
                // Passes the target unchanged to the default Process.Start path, which also covers
                // Mono when not on Unix.
                System.Diagnostics.Process.Start(target);
                return;
            }
            string path = target.Trim('"');
            if (!path.Contains("://") && !File.Exists(path))
                throw new FileNotFoundException(path);
            // With UseShellExecute off, the opener runs directly as a process with the quoted path
            // as its only argument.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
        }

        //フォントコレクションを破棄する
        public static void DisposeFontCollection()
        {
            // Disposes the shared collection but leaves s_Fonts pointing at it, so GetFont must
            // not be called afterwards. This belongs at shutdown.
            s_Fonts.Dispose();
        }

        //OpenFileDialogを表示させる
        public static bool ShowOpenFileDialog(string title, string filter, string defaultExt, Environment.SpecialFolder initialFolder, out string fileName)
        {
            // Single-select open dialog starting in a special folder. Only an OK result yields a
            // path; Cancel or any other result gives false with an empty string.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = title;
            ofd.FileName = "";
            // GetFolderPath can return an empty string for a folder that does not exist on the
            // machine, and the dialog then opens at its own default.
            ofd.InitialDirectory = Environment.GetFolderPath(initialFolder);
            ofd.Filter = filter;
            ofd.Multiselect = false;
            // With CheckFileExists on, the dialog accepts only an existing file, so a returned
            // path named a real file when it closed.
            ofd.CheckFileExists = true;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = ofd.FileName;
                return true;
            }

            fileName = string.Empty;
            return false;
        }

        //OpenFileDialogを表示させる(所定の場所から)
        public static bool ShowOpenFileDialog(string title, string filter, string defaultExt, string initialFolder, out string fileName)
        {
            // Same as the overload above, except the start folder is a path string instead of a
            // SpecialFolder.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = title;
            ofd.FileName = "";
            ofd.InitialDirectory = initialFolder;
            ofd.Filter = filter;
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = ofd.FileName;
                return true;
            }

            fileName = string.Empty;
            return false;
        }

        //FolderBrowserDialogを表示させる
        public static bool ShowFolderBrowerDialog(string desc, string selectedPath, out string resultSelectedPath)
        {
            // Preselects selectedPath. On cancel the out value is empty, not the folder that was
            // passed in.
            FolderBrowserDialog fdb = new FolderBrowserDialog();
            fdb.Description = desc;
            fdb.SelectedPath = selectedPath;

            if (fdb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                resultSelectedPath = fdb.SelectedPath;
                return true;
            }

            resultSelectedPath = string.Empty;
            return false;
        }

        //SaveFileDialogを表示させる
        public static bool ShowSaveFileDialog(string title, string filter, int filterIndex, string fileName, string lastSavedFolder, out string outLastSavedFolder, out string outFileName)
        {
            // This overload chooses the filter by FilterIndex, which WinForms counts from 1, and
            // sets no DefaultExt.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = title;
            sfd.Filter = filter;
            sfd.FilterIndex = filterIndex;
            sfd.FileName = fileName;
            sfd.CheckFileExists = false;

            //特に設定がなければ、マイドキュメントを開く
            if (lastSavedFolder != string.Empty)
            {
                sfd.InitialDirectory = lastSavedFolder;
            }
            else
            {
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            //書き込むファイルを開く
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Hands back the folder of the chosen file so the caller can pass it in on the
                // next call and reopen there.
                outLastSavedFolder = Path.GetDirectoryName(sfd.FileName);
                outFileName = sfd.FileName;
                return true;
            }

            // On cancel the previous folder comes back unchanged, and outFileName is read from the
            // dialog rather than from the fileName argument, unlike the overload below.
            outLastSavedFolder = lastSavedFolder;
            outFileName = sfd.FileName;
            return false;
        }

        //SaveFileDialogを表示させる
        public static bool ShowSaveFileDialog(string title, string filter, string defaultExt, string fileName, string lastSavedFolder, out string outLastSavedFolder, out string outFileName)
        {
            // The DefaultExt overload: the dialog adds this extension when the user types a name
            // without one.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = title;
            sfd.Filter = filter;
            sfd.DefaultExt = defaultExt;
            sfd.FileName = fileName;
            sfd.CheckFileExists = false;

            //特に設定がなければ、マイドキュメントを開く
            if (lastSavedFolder != string.Empty)
            {
                sfd.InitialDirectory = lastSavedFolder;
            }
            else
            {
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            //書き込むファイルを開く
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                outLastSavedFolder = Path.GetDirectoryName(sfd.FileName);
                outFileName = sfd.FileName;
                return true;
            }

            outLastSavedFolder = lastSavedFolder;
            // On cancel this overload returns the fileName argument unchanged.
            outFileName = fileName;
            return false;
        }

        //ボタンを、classのRetroButtonに置き換える(MainForm用)
        public static void ReplaceRetroButton(Control.ControlCollection cc, MainFormDrawing mainfomDrawing = null, Dictionary<string, EventHandler> clickEventDic = null)
        {
            //ボタンのリストを作成
            List<Button> buttonList = new List<Button>();
            // Buttons are first collected into a list, because removing items from cc while
            // enumerating it would invalidate the enumerator.
            foreach (var cl in cc)
            {
                Button button = cl as Button;

                if (button != null)
                {
                    buttonList.Add(button);
                }
            }

            // Each Button is removed and a RetroButton built from it is appended. Appended
            // controls go to the end of Controls, which is the back of the z-order, so
            // replacements sit behind controls that were not replaced.
            foreach (Button b in buttonList)
            {
                //ボタンを削除
                cc.Remove(b);

                //追加するButtonを作る
                RetroButton newButton = new RetroButton(b, mainfomDrawing);

                //Button専用イベントリスナーの創造
                newButton.Name = b.Name;

                // Handlers attached to the old Button are not carried over. Only a dictionary
                // entry whose key equals the button's Name gives the new button a Click handler;
                // with no dictionary, or no matching key, it has none.
                if (clickEventDic != null)
                {
                    if (clickEventDic.ContainsKey(newButton.Name))
                    {
                        newButton.Click += clickEventDic[newButton.Name];
                    }
                }

                //新しくRetroButtonを作ったので、追加
                cc.Add(newButton);
            }
        }

        //チェックボックスを、classのRetroCheckBoxに置き換える(MainForm, SettingScreen用)
        public static void ReplaceRetroCheckBox(Control.ControlCollection cc, MainFormDrawing mainformDrawing)
        {
            //ボタンのリストを作成
            List<CheckBox> checkBoxList = new List<CheckBox>();
            foreach (var cl in cc)
            {
                // Only direct children are scanned; check boxes inside nested containers are left
                // as they are.
                CheckBox checkBox = cl as CheckBox;

                if (checkBox != null)
                {
                    checkBoxList.Add(checkBox);
                }
            }

            foreach (CheckBox b in checkBoxList)
            {
                //ボタンを削除
                cc.Remove(b);

                //追加するButtonを作る
                RetroCheckBox newCheckBox = new RetroCheckBox(mainformDrawing, b.Size, b.Text, b.Font, b.Checked, b.Enabled);
                // The constructor receives size, text, font, checked state and enabled state,
                // while location and tab order are copied afterwards.
                newCheckBox.Location = b.Location;
                newCheckBox.TabIndex = b.TabIndex;

                //CheckBox専用イベントリスナーの創造
                newCheckBox.Name = b.Name;
                newCheckBox.Enabled = b.Enabled;

                //新しくRetroButtonを作ったので、追加
                cc.Add(newCheckBox);
            }
        }

        //リストボックスを、classのRetroListBoxに置き換える(MainForm, SettingScreen用)
        public static void ReplaceRetroListBox(Control.ControlCollection cc, MainFormDrawing mainformDrawing, Dictionary<string, string[]> listBoxItemDic)
        {
            //リストボックスのリストを作成
            List<ListBox> listBoxList = new List<ListBox>();
            foreach (var cl in cc)
            {
                // Same collect-then-replace pattern as for buttons, so the collection is not
                // changed during enumeration.
                ListBox listBox = cl as ListBox;

                if (listBox != null)
                {
                    listBoxList.Add(listBox);
                }
            }

            // Every ListBox must carry a Font in its Tag. Any other Tag type makes the cast throw
            // InvalidCastException, and a null Tag passes a null font.
            foreach (ListBox b in listBoxList)
            {
                //リストボックスを削除
                cc.Remove(b);

                //追加するリストボックスを作る
                RetroSelector newSelector = null;

                //リストボックスの文字列が設定されているかどうか
                //設定されている場合は、それを入れる

                //リストボックスにセットする文字列が、特殊なものかどうか判定
                if (listBoxItemDic.ContainsKey(b.Name))
                {
                    //フォント(リストボックスのタグに入ってるもの)作成
                    Font boxFont = (Font)b.Tag;

                    //文字を入れる
                    newSelector = new RetroSelector(b.Size, b.Font, boxFont, mainformDrawing, b.Enabled, listBoxItemDic[b.Name]);
                    try
                    {
                        // Maps the old selection to an index in the supplied items: items
                        // {"A","B","C"} with "B" selected give 1. An item missing from the array
                        // gives -1, which is assigned as it is.
                        newSelector.SelectedIndex = listBoxItemDic[b.Name].ToList().IndexOf(b.SelectedItem.ToString());
                    }
                    catch (Exception)
                    {
                        // Reached when no item was selected (a null SelectedItem makes ToString
                        // throw) or when the setter throws; selection falls back to the first
                        // entry.
                        newSelector.SelectedIndex = 0;
                    }
                }
                else
                {
                    //タグが持っているフォントを持ってくる
                    Font boxFont = (Font)b.Tag;

                    //文字を入れない(デザイナで入力した文字を入れる)
                    newSelector = new RetroSelector(b.Size, b.Font, boxFont, mainformDrawing, b.Enabled);

                }


                // In both branches location, tab order and Name are copied after construction and
                // before the control is added.
                newSelector.Location = b.Location;
                newSelector.TabIndex = b.TabIndex;

                //新しくRetroListBoxを作ったので、追加
                newSelector.Name = b.Name;
                // Like the other replacements, the selector is appended at the end of the
                // collection.
                cc.Add(newSelector);
            }
        }

        //ニューメリックアップダウンを、classのRetroNumericUpDownに置き換える(MainForm, SettingScreen用)
        public static void ReplaceRetroNumericUpDown(Control.ControlCollection cc, MainFormDrawing mainformDrawing)
        {
            //ニューメリックアップダウンのリストを作成
            List<NumericUpDown> numericUpDownList = new List<NumericUpDown>();
            foreach (var cl in cc)
            {
                NumericUpDown numericUpDown = cl as NumericUpDown;

                if (numericUpDown != null)
                {
                    numericUpDownList.Add(numericUpDown);
                }
            }

            foreach (NumericUpDown b in numericUpDownList)
            {
                //ニューメリックアップダウンを削除
                cc.Remove(b);

                //追加するニューメリックアップダウンを作る
                Font boxFont = (Font)b.Tag;
                RetroNumericUpDown newNud = new RetroNumericUpDown(mainformDrawing, b.Size, b.Font, boxFont, b.Maximum, b.Minimum, b.Increment, b.Enabled);
                newNud.Location = b.Location;
                newNud.Value = b.Value;
                newNud.TabIndex = b.TabIndex;

                //新しくTextBoxを作ったので、追加
                newNud.Name = b.Name;
                cc.Add(newNud);
            }
        }

        //テキストボックスを、classのRetroTextBoxに置き換える(SettingScreen用)
        public static void ReplaceRetroTextBox(Control.ControlCollection cc, MainFormDrawing mainformDrawing)
        {
            //テキストボックスのリストを作成
            List<TextBox> textBoxList = new List<TextBox>();
            foreach (var cl in cc)
            {
                TextBox textBox = cl as TextBox;

                if (textBox != null)
                {
                    textBoxList.Add(textBox);
                }
            }

            foreach (TextBox b in textBoxList)
            {
                //テキストボックスを削除
                cc.Remove(b);

                //追加するテキストボックスを作る
                RetroTextBox newTextBox = new RetroTextBox(mainformDrawing, b.Size, b.Font, b.Enabled, b.ReadOnly, b.Text);
                // Text and the ReadOnly flag go through the constructor; location, tab order and
                // Name are copied afterwards.
                newTextBox.Location = b.Location;
                newTextBox.TabIndex = b.TabIndex;

                //新しくRetroTextBoxを作ったので、追加
                newTextBox.Name = b.Name;
                cc.Add(newTextBox);
            }
        }

        //保存されているステートを取り出す(MainForm用)
        public static decimal GetRetroNumeriUpDownValue(Control.ControlCollection cc, string name)
        {
            // Linear scan of direct children only; the first RetroNumericUpDown whose Name matches
            // wins.
            foreach (var cl in cc)
            {
                RetroNumericUpDown nud = cl as RetroNumericUpDown;

                if (nud != null)
                {
                    if (nud.Name == name)
                    {
                        return nud.Value;
                    }
                }
            }

            // With no match the result is zero, which callers cannot tell apart from a real zero
            // value.
            return decimal.Zero;
        }

        //保存されているステートを取り出す(MainForm用)
        public static bool CheckRetroCheckBoxSelected(Control.ControlCollection cc, string name)
        {
            foreach (var cl in cc)
            {
                RetroCheckBox rcb = cl as RetroCheckBox;

                if (rcb != null)
                {
                    if (rcb.Name == name)
                    {
                        return rcb.IsSelected;
                    }
                }
            }

            // With no match the result is false, the same as an unchecked box.
            return false;
        }

        //保存されているステートを取り出す(MainForm用)
        public static int GetRetroListBoxSelectedIndex(Control.ControlCollection cc, string name)
        {
            foreach (var cl in cc)
            {
                RetroSelector boxes = cl as RetroSelector;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        return boxes.SelectedIndex;
                    }
                }
            }

            // With no match the result is 0, which is also a valid first index.
            return 0;
        }

        //保存されているステートを取り出す(MainForm用)
        public static string GetRetroListBoxSelectedItem(Control.ControlCollection cc, string name)
        {
            foreach (var cl in cc)
            {
                RetroSelector boxes = cl as RetroSelector;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        return boxes.SelectedItem;
                    }
                }
            }

            // With no match the result is an empty string.
            return string.Empty;
        }

        //保存されているステートを取り出す(SettingScreen用)
        public static void SetRetroListBoxSelectedItem(Control.ControlCollection cc, string name, string itemName)
        {
            foreach (var cl in cc)
            {
                RetroSelector boxes = cl as RetroSelector;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Sets the first matching selector and stops. A name that matches nothing
                        // is silently ignored.
                        boxes.SelectedItem = itemName;
                        return;
                    }
                }
            }
        }

        //保存されているステートを取り出す(SettingScreen用)
        public static void SetRetroTextBoxText(Control.ControlCollection cc, string name, string text)
        {
            foreach (var cl in cc)
            {
                RetroTextBox boxes = cl as RetroTextBox;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Sets the first matching text box and stops. A name that matches nothing
                        // is silently ignored.
                        boxes.Text = text;
                        return;
                    }
                }
            }
        }

        //保存されているステートを取り出す(SettingScreen用)
        public static string GetRetroTextBoxText(Control.ControlCollection cc, string name)
        {
            foreach (var cl in cc)
            {
                RetroTextBox boxes = cl as RetroTextBox;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        return boxes.Text;
                    }
                }
            }

            // With no match the result is an empty string, the same as an empty box.
            return string.Empty;
        }

        //RetroButtonの、Activatingを変化させる
        public static void RetroButtonIsActivating(Control.ControlCollection cc, string name, bool isActive)
        {
            foreach (var cl in cc)
            {
                RetroButton boxes = cl as RetroButton;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Only the first RetroButton with this Name is changed; a name that
                        // matches nothing does nothing.
                        boxes.IsActive = isActive;
                        return;
                    }
                }
            }
        }

        //RetroListBoxの、Activatingを変化させる
        public static void RetroListBoxIsActivating(Control.ControlCollection cc, string name, bool isActive)
        {
            foreach (var cl in cc)
            {
                RetroSelector boxes = cl as RetroSelector;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Only the first RetroSelector with this Name is changed; a name that
                        // matches nothing does nothing.
                        boxes.IsActive = isActive;
                        return;
                    }
                }
            }
        }

        //RetroNumericUpDownの、Activatingを変化させる
        public static void RetroRetroNumericUpDownIsActivating(Control.ControlCollection cc, string name, bool isActive)
        {
            foreach (var cl in cc)
            {
                RetroNumericUpDown boxes = cl as RetroNumericUpDown;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Only the first RetroNumericUpDown with this Name is changed; a name that
                        // matches nothing does nothing.
                        boxes.IsActive = isActive;
                        return;
                    }
                }
            }
        }

        //RetroTextBoxの、Activatingを変化させる
        public static void RetroTextBoxActivating(Control.ControlCollection cc, string name, bool isActive)
        {
            foreach (var cl in cc)
            {
                RetroTextBox boxes = cl as RetroTextBox;

                if (boxes != null)
                {
                    if (boxes.Name == name)
                    {
                        // Only the first RetroTextBox with this Name is changed; a name that
                        // matches nothing does nothing.
                        boxes.IsActive = isActive;
                        return;
                    }
                }
            }
        }

        //プライベートフォントコレクションの設定
        private static PrivateFontCollection GetFontCollection()
        {
            // Runs once from the static initializer of s_Fonts.
            PrivateFontCollection retFontCollection = new PrivateFontCollection();

            //実行ファイルの場所\Resources\Font
            string selfPath = Assembly.GetExecutingAssembly().Location.Replace(
            Assembly.GetExecutingAssembly().Location.Split(Path.DirectorySeparatorChar).Last(), Path.Combine("Resources", "Font"));

            // A missing folder is not an error; the collection is simply returned empty.
            if (Directory.Exists(selfPath))
            {
                //フォントはここから読む
                var files = Directory.GetFiles(selfPath);

                foreach (var path in files)
                {
                    // Contains matches ".txt" anywhere in the path, so a file such as "a.txt.ttf"
                    // is skipped too; every other file is loaded as a font.
                    if (path.Contains(".txt"))
                    {
                        //テキストファイルだったら、飛ばす
                        continue;
                    }

                    // AddFontFile reads the file from disk, so the folder must hold only font
                    // files besides the skipped text files.
                    retFontCollection.AddFontFile(path);
                }
            }

            return retFontCollection;
        }

        //共通で使用している構造体・enum

        //サウンドのアニメーションデータ
        public struct SoundAnimationData
        {
            /// <summary>
            /// Read-only pair of an image and its draw position. The default value has a null image
            /// and the point (0,0).
            /// </summary>
            private Image m_animation;
            private Point m_animationLocation;

            public Image Animation
            {
                get
                {
                    return m_animation;
                }
            }

            public Point AnimationLocation
            {
                get
                {
                    return m_animationLocation;
                }
            }

            public SoundAnimationData(Image anime, Point animeLoc)
            {
                m_animation = anime;
                m_animationLocation = animeLoc;
            }
        }

        //サウンドパッチのデータ
        public struct SoundPatchData
        {
            /// <summary>
            /// Keeps a reference to the stream without opening or disposing it, so whoever creates
            /// the struct decides when the stream is closed.
            /// </summary>
            private string m_synth;
            private Stream m_data;

            public string Synth
            {
                get
                {
                    return m_synth;
                }
            }

            public Stream Data
            {
                get
                {
                    return m_data;
                }
            }

            public SoundPatchData(string synth, Stream data)
            {
                m_synth = synth;
                m_data = data;
            }
        }

        //スライダーの位置データ
        public struct SliderPosData
        {
            /// <summary>
            /// Three read-only float positions set together by the constructor; the default value
            /// has all three at 0.
            /// </summary>
            private float m_centerPos;
            private float m_leftPos;
            private float m_rightPos;

            public float CenterPos
            {
                get
                {
                    return m_centerPos;
                }
            }

            public float LeftPos
            {
                get
                {
                    return m_leftPos;
                }
            }

            public float RightPos
            {
                get
                {
                    return m_rightPos;
                }
            }

            public SliderPosData(float center, float left, float right)
            {
                m_centerPos = center;
                m_leftPos = left;
                m_rightPos = right;
            }
        }

        //コンソール画面の役割分担
        public enum ConsoleState
        {
            /// <summary>
            /// Values of the console screen's modes.
            /// </summary>
            Opening,
            CategorySelect,
            SoundEdit,
            Setting
        }

        //キーイベントの種類
        public enum KeyEventKind
        {
            /// <summary>
            /// Key event kinds; only KeyUp is defined.
            /// </summary>
            KeyUp,
        }

        //メインフォーム描画用のデリゲート
        public delegate void MainFormDrawing();

        //画像の種類
        public enum RetroImageKind
        {
            /// <summary>
            /// Image variants for one control state: normal, hover, selected and dark.
            /// </summary>
            Normal,
            Hover,
            Select,
            Dark
        }

        //レトロモードの種類(時代)
        public enum RetroMode
        {
            /// <summary>
            /// The three retro mode values.
            /// </summary>
            Age1,
            Age2,
            Age3
        }

        //画面の種類
        public enum ScreenKind
        {
            /// <summary>
            /// One value per screen of the application.
            /// </summary>
            StartUpScreen,
            MainScreen,
            SettingScreen,
            ExporterScreen,
            CreditScreen,
        }

        //スクロールボタンの状態
        public enum ScrollState
        {
            /// <summary>
            /// Which scroll directions are available: both, only positive, only negative, or none.
            /// </summary>
            Both,
            Positive,
            Negative,
            CanNot
        }
    }

    /// <summary>
    /// Remembers names for hover and for selection, each as a current and a previous value, and
    /// compares them through IsSame.
    /// </summary>
    public class SelectionState
    {
        /// <summary>
        /// Mutable struct. Hover and Select return copies, so setting a field through them does not
        /// compile; callers change the values through SetHoverData and SetSelectData, or by
        /// assigning a whole Data.
        /// </summary>
        public struct Data
        {
            private string m_current;
            private string m_before;

            public string Current
            {
                set
                {
                    m_current = value;
                }

                get
                {
                    return m_current;
                }
            }
            public string Before
            {
                set
                {
                    m_before = value;
                }

                get
                {
                    return m_before;
                }
            }
        }

        public enum Condition
        {
            HoverSelectCurrent,
            HoverCurrentBefore,
            HoverBeforeSelectCurrent,
            SelectCurrentBefore
        }

        private Data m_hover;
        private Data m_select;

        public Data Hover
        {
            set
            {
                m_hover = value;
            }

            get
            {
                return m_hover;
            }
        }

        public Data Select
        {
            set
            {
                m_select = value;
            }

            get
            {
                return m_select;
            }
        }

        /// <summary>
        /// Starts all four names as empty strings, so on a fresh instance IsSame returns true for
        /// every Condition.
        /// </summary>
        public SelectionState()
        {
            m_hover.Current = string.Empty;
            m_hover.Before = string.Empty;
            m_select.Current = string.Empty;
            m_select.Before = string.Empty;
        }

        /// <summary>
        /// Writes only the slot chosen by isBefore. Nothing moves Current into Before, so callers
        /// must store the previous name themselves before overwriting Current.
        /// </summary>
        public void SetHoverData(string name, bool isBefore = false)
        {
            if (!isBefore)
            {
                m_hover.Current = name;
            }
            else
            {
                m_hover.Before = name;
            }
        }

        /// <summary>
        /// Same slot rule as SetHoverData, applied to the selection pair.
        /// </summary>
        public void SetSelectData(string name, bool isBefore = false)
        {
            if (!isBefore)
            {
                m_select.Current = name;
            }
            else
            {
                m_select.Before = name;
            }
        }

        /// <summary>
        /// Compares string values, not references, so two equal names give true and two nulls count
        /// as equal.
        /// </summary>
        public bool IsSame(Condition condition)
        {
            // A Condition value outside the four cases returns false.
            bool ret = false;
            switch (condition)
            {
                case Condition.HoverSelectCurrent:
                    ret = m_select.Current == m_hover.Current;
                    break;

                case Condition.HoverCurrentBefore:
                    ret = m_hover.Current == m_hover.Before;
                    break;

                case Condition.HoverBeforeSelectCurrent:
                    ret = m_hover.Before == m_select.Current;
                    break;

                case Condition.SelectCurrentBefore:
                    ret = m_select.Current == m_select.Before;
                    break;
            }

            return ret;
        }
    }

    //ログ出力のクラス
    public class RetroLogger
    {
        /// <summary>
        /// Tags written into each log line; the name is written exactly as it is spelled here.
        /// </summary>
        public enum LogKind
        {
            Debug,
            Infomation,
        }

        private string m_fileName = string.Empty;
        /// <summary>
        /// Buffers lines in memory; nothing reaches disk until WritingLogFile is called.
        /// </summary>
        private List<string> m_logStringList;

        //コンストラクタ
        public RetroLogger()
        {
            // Builds the log path from two folders nested under LocalApplicationData, creates
            // whatever is missing, and creates an empty log file if none exists.
            m_logStringList = new List<string>();

            //ディレクトリの設定
            string commonDirStr = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\cylerel";
            // The paths are joined with literal backslashes rather than Path.Combine.
            string retroDirStr = commonDirStr + "\\DSP Retro";
            m_fileName = retroDirStr + "\\DSP Retro.log";

            //ディレクトリが無かったら
            if(!Directory.Exists(commonDirStr))
            {
                //作る
                Directory.CreateDirectory(commonDirStr);
            }

            if(!Directory.Exists(retroDirStr))
            {
                //作る
                Directory.CreateDirectory(retroDirStr);
            }

            //ログファイルが無かったら作る
            if(!File.Exists(m_fileName))
            {
                // File.Create returns an open stream; disposing it right away releases the handle
                // so StreamWriter can later open the file.
                File.Create(m_fileName).Dispose();
            }
        }

        //ログ文字列を追加
        public void AddLogString(LogKind kind, string logString)
        {
            // Tab-separated line of local time in the current culture's format, kind name and
            // message, for example "<time>\tInfomation\tstarted".
            m_logStringList.Add(DateTime.Now.ToString() + "\t" + kind.ToString() +
                                "\t" + logString);
        }

        //ログを書き込む(ログファイル)
        public void WritingLogFile()
        {
            // Opens in append mode, so earlier runs' lines are kept. The buffer is not cleared
            // here, so calling this twice writes the earlier lines again.
            using (StreamWriter sw = new StreamWriter(m_fileName, true))
            {
                foreach(var str in m_logStringList)
                {
                    sw.WriteLine(str);
                }

                sw.Close();
            }
        }

        //DLLのテキスト
        public void AddLogTextForDLL(Assembly assem)
        {
            // Adds three lines per assembly: file name, version and last write time. The last two
            // start with a tab so they indent under the name once the columns are split.
            AddLogString(LogKind.Infomation, Path.GetFileName(assem.Location));
            AddLogString(LogKind.Infomation, "\tVersion: " + assem.GetName().Version);
            AddLogString(LogKind.Infomation, "\tLast write time: " + File.GetLastWriteTime(assem.Location).ToString());
        }
    }


    //とりあえず主なWin32を
    class Win32API
    {
        //定数
        public const byte AC_SRC_OVER = 0;
        /// <summary>
        /// Values for UpdateLayeredWindow: AC_SRC_ALPHA makes the source's per-pixel alpha be used,
        /// and ULW_ALPHA makes the call apply the blend function.
        /// </summary>
        public const byte AC_SRC_ALPHA = 1;
        public const int ULW_ALPHA = 0x00000002;

        //構造体
        public struct Win32_Size
        {
            /// <summary>
            /// Same layout as the Win32 SIZE structure: two ints, width then height.
            /// </summary>
            public Win32_Size(int x, int y)
            {
                cx = x; cy = y;
            }
            public int cx;
            public int cy;
        }

        /// <summary>
        /// Same layout as the Win32 POINT structure, two ints.
        /// </summary>
        public struct Win32_Point
        {
            public Win32_Point(int x, int y)
            {
                this.x = x; this.y = y;
            }
            public int x;
            public int y;
        }

        /// <summary>
        /// Pack = 1 keeps the four bytes back to back, matching the native BLENDFUNCTION layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Win32_BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        //関数
        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        /// <summary>
        /// A DC from GetDC must be returned with ReleaseDC, while one from CreateCompatibleDC is
        /// freed with DeleteDC.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Returns the object that was selected before, which should be selected back before the DC
        /// is deleted.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObj);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int DeleteDC(IntPtr hDC);

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int DeleteObject(IntPtr hObj);

        /// <summary>
        /// Updates a layered window's position, size and contents from a source DC in one call; it
        /// returns 0 on failure, and SetLastError lets the caller read the error code.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Win32_Point pptDst, ref Win32_Size psize, IntPtr hdcSrc, ref Win32_Point pptSrc, Int32 crKey, ref Win32_BLENDFUNCTION pblend, Int32 dwFlags);

        /// <summary>
        /// Creates a region from a native region data buffer; the returned handle is released with
        /// DeleteObject.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern IntPtr ExtCreateRegion(IntPtr lpXform, uint nCount, IntPtr rgnData);

        /// <summary>
        /// Milliseconds since Windows started; as a uint it wraps to zero after about 49.7 days, so
        /// differences should be taken with unsigned subtraction.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeGetTime")]
        public static extern uint GetTime();

        /// <summary>
        /// Fills the point with the caret position, in client coordinates of the window that owns
        /// the caret.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetCaretPos(out Point lpPoint);
    }
}
