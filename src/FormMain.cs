/*
 * Keeps the app's notes and the settings screen together, and is the hub that every note window
 * (FormData) calls back into. The constructor creates the save folder. Shown then reads
 * setting.txt, opens one note per matching "hatt" file and hides this window. Each note's Tag is a
 * fixed-width string that is also its file name after "hatt". CreateSaveFName builds the tag and
 * ChangeFNameAndTag renames the file to match it. The public flags and topmost IDs are shared
 * state that the note windows read and set. The show/hide and TopMost helpers walk every open
 * note. Closing this window only hides it unless BtnExit_Click has set Tag to "_" first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Welvirex
{
    /// <summary>
    /// メインフォーム（メモの管理と設定画面）
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            // Field initializers run before the constructor body, so slctBkColor is already filled
            // when its first entry becomes the default note colour.
            InitializeComponent();
            defBkColor = slctBkColor[0];

            // 保存フォルダ（なければ作成）
            saveFldr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName;
            // CreateDirectory does nothing if the folder already exists, so this is safe to run on
            // every start.
            _ = Directory.CreateDirectory(saveFldr);
        }

        /// <summary> メモの保存フォルダ </summary>
        public string saveFldr;

        /// <summary> 右ボタンのドラッグでメモを移動する </summary>
        public bool defDragBtnRight = false;
        /// <summary> アラーム時にサウンドを鳴らす </summary>
        public bool defPlayAlmSound = true;
        /// <summary> 新しいメモの背景色（OLE） </summary>
        public int defBkColor;
        /// <summary> Ctrl+Shift+クリックで切り替える背景色（OLE）。先頭がメモの既定色 </summary>
        public readonly int[] slctBkColor =
        {
            0x00ADFFFF, 0x00C0E0FF, 0x00E0C0FF, 0x00FFC0E0, 0x00FFE0C0, 0x00C0FFC0, 0x00C0FFFF, 0x00FFFFC0,
            0x00FFFFFF, 0x00E0E0E0, 0x0080FFFF, 0x0080C0FF, 0x00C080FF, 0x00FF80C0, 0x00FFC080, 0x0080FF80,
        };

        /// <summary> ポップアップメモもしくはダイアログ表示中 </summary>
        public bool ingPupOrDlg = false;
        /// <summary> TopMost切替中 </summary>
        public bool ingTmstOnOff = false;
        /// <summary> 全メモの一時非表示中 </summary>
        public bool flgAFHideing = false;
        /// <summary> 設定画面表示前の一時非表示状態 </summary>
        public bool flgAFHideingBfrMainShow = false;
        /// <summary> 再表示直後の右クリックメニュー抑止 </summary>
        public bool flgDidAFHide = false;
        /// <summary> アラーム停止中 </summary>
        public bool flgAlarmOff = false;
        /// <summary> 常時最前面表示のメモID </summary>
        public string strAllTmTmstTag = "";
        /// <summary> 一時的に最前面表示のメモID </summary>
        public string strOneTmTmstTag = "";
        /// <summary> マウス操作中のメモのタグ </summary>
        public string strMsOnFmTag = "";

        /// <summary>
        /// スクロール位置の取得・設定（EM_GETSCROLLPOS, EM_SETSCROLLPOS）
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref Point lParam);

        /// <summary> 設定ファイル </summary>
        private string SettingFile => saveFldr + "\\setting.txt";

        /// <summary> 開いているメモ（非表示メモを含む） </summary>
        private FormData[] Memos => Application.OpenForms.OfType<FormData>().ToArray();

        #region フォームオブジェクトのイベントハンドラ

        /// <summary>
        /// フォームが表示された後、保存されたメモを開き、メインフォームは隠す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The file holds three lines in the order BtnClose_Click writes them: drag flag, sound
            // flag, OLE colour. Without the file, the field defaults stay in force.
            if (File.Exists(SettingFile))
            {
                string[] setting = File.ReadAllLines(SettingFile);
                defDragBtnRight = bool.Parse(setting[0]);
                defPlayAlmSound = bool.Parse(setting[1]);
                defBkColor = int.Parse(setting[2]);
            }

            // Counts only notes that will be visible. If every saved note is hidden, or none is
            // valid, a fresh note is opened below.
            int cntMemo = 0;
            foreach (string path in Directory.GetFiles(saveFldr, "hatt*"))
            {
                // The first 4 characters are the "hatt" prefix, so the remainder is the tag. A
                // full tag is 81 characters: ID 0–13, topmost flag 14, colour 15–24, saved time
                // 25–38, zoom 39–41, scroll Y 42–45, caret 46–49, alarm 50–62, left 63–67, top
                // 68–72, width 73–76, height 77–80. A trailing "_" marks a hidden note.
                string tag = Path.GetFileName(path).Substring(4);
                // 命名規則に合わないファイルは無視する
                if (tag.Length != 81 && !(tag.Length == 82 && tag.EndsWith("_"))) continue;
                // A tag with the right length but non-numeric fields makes int.Parse throw
                // FormatException. That file is skipped, and the rest still load.
                try
                {
                    FormData f = new FormData(this)
                    {
                        StartPosition = FormStartPosition.Manual,
                        Left = int.Parse(tag.Substring(63, 5)),
                        Top = int.Parse(tag.Substring(68, 5)),
                        Width = int.Parse(tag.Substring(73, 4)),
                        Height = int.Parse(tag.Substring(77, 4)),
                        BackColor = ColorTranslator.FromOle(int.Parse(tag.Substring(15, 10))),
                        TopMost = tag[14] == '1',
                        Tag = tag
                    };
                    // Hidden notes are shown as forms too, so they exist and can be brought back
                    // later; they just do not count toward cntMemo.
                    f.Show();
                    // 表示するメモのみ数える（非表示メモだけなら新しいメモを開く）
                    if (!tag.EndsWith("_")) cntMemo++;
                }
                catch (FormatException)
                {
                }
            }
            if (cntMemo == 0) CreateNewMemo();

            // The designer sets Opacity to 0 and ShowInTaskbar to false, so the settings window
            // never flashes on screen before it is hidden here.
            Visible = false;
        }

        /// <summary>
        /// 閉じるボタン（×）は設定画面を閉じるだけにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 終了ボタン（Tag="_"）以外
            if (e.CloseReason == CloseReason.UserClosing && (string)Tag != "_")
            {
                // Only the title-bar close is turned into "hide and save settings". Other close
                // reasons, such as Windows shutting down, go ahead.
                e.Cancel = true;
                BtnClose_Click(sender, e);
            }
        }

        /// <summary>
        /// 背景色ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBkColor_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the button keeps its current colour, because
            // ChoiceBackColor returns the colour it was given.
            btnBkColor.BackColor = ColorTranslator.FromOle(ChoiceBackColor(btnBkColor.BackColor));
        }

        /// <summary>
        /// 設定画面を閉じる（設定の保存）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            defDragBtnRight = ckbDragBtnRight.Checked;
            defPlayAlmSound = ckbPlayAlmSound.Checked;
            flgAlarmOff = ckbAlarmOff.Checked;
            defBkColor = ColorTranslator.ToOle(btnBkColor.BackColor);
            // flgAlarmOff is not written, so the alarm pause lasts only for this run.
            File.WriteAllLines(SettingFile, new string[] { defDragBtnRight.ToString(), defPlayAlmSound.ToString(), defBkColor.ToString() });

            // Opacity, TopMost and Visible are reset together so that the next opening starts from
            // the same hidden state that Shown left.
            Opacity = 0;
            TopMost = false;
            Visible = false;
            // 設定画面を開く前に一時非表示でなければ、メモを再表示する
            if (flgAFHideingBfrMainShow == false) FormShowAll(false);
            // Turning everything off and then back on re-applies TopMost to the topmost notes,
            // putting them back above the notes that were just shown again.
            TopMostOff();
            TopMostOn();
            ingPupOrDlg = false;
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // メモのFormClosingでキャンセルさせない
            Tag = "_";
            // Tag is set before Close so that FormMain_FormClosing lets the close through. Closing
            // the main form ends Application.Run.
            Close();
        }

        #endregion

        #region メモの管理

        /// <summary>
        /// 新しいメモを作成する
        /// </summary>
        public void CreateNewMemo()
        {
            // A new note's tag is only 63 characters: a 14-digit timestamp that serves as its ID,
            // then 49 zeros. The zero fields are enough for CreateSaveFName, which reads only
            // positions 0–13 and 50–62.
            FormData f = new FormData(this)
            {
                StartPosition = FormStartPosition.Manual,
                BackColor = ColorTranslator.FromOle(defBkColor),
                // 25～38桁（保存日時）が0のメモはShownで保存される
                Tag = DateTime.Now.ToString("yyyyMMddHHmmss") + new string('0', 49)
            };
            // Places the note beside the mouse cursor, flipped and clamped by GetBestLocation so
            // that it stays on the working area.
            int[] best = GetBestLocation(f.Width, f.Height, Cursor.Position);
            f.Left = best[0];
            f.Top = best[1];
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// 保存ファイル名（タグ）の作成
        /// </summary>
        /// <param name="fData">メモ</param>
        /// <param name="rtb">メモのリッチテキストボックス</param>
        /// <returns>タグ</returns>
        public string CreateSaveFName(FormData fData, RichTextBox rtb)
        {
            // Only the ID (0–13) and the alarm field (50–62) are carried over from the old tag.
            // Every other field is rebuilt from the note's current state.
            string tag = (string)fData.Tag;
            string id = tag.Substring(0, 14);
            // スクロール位置の取得（EM_GETSCROLLPOS）
            Point pt = new Point();
            _ = SendMessage(rtb.Handle, 0x04DD, 0, ref pt);

            // Example: zoom 1.5 gives "015"; left −40 gives "-0040"; a back colour of RGB
            // 0x11,0x22,0x33 gives OLE 3351057, written as "0003351057". The topmost flag is "1"
            // only for the always-on-top ID, not for the one-time one. The "_" hidden marker
            // survives a rebuild.
            return id
                + (id == strAllTmTmstTag ? "1" : "0")
                + ColorTranslator.ToOle(fData.BackColor).ToString("0000000000")
                + DateTime.Now.ToString("yyyyMMddHHmmss")
                + ((int)Math.Round(rtb.ZoomFactor * 10)).ToString("000")
                + pt.Y.ToString("0000")
                + rtb.SelectionStart.ToString("0000")
                + tag.Substring(50, 13)
                + fData.Left.ToString("+0000;-0000")
                + fData.Top.ToString("+0000;-0000")
                + fData.Width.ToString("0000")
                + fData.Height.ToString("0000")
                + (tag.EndsWith("_") ? "_" : "");
        }

        /// <summary>
        /// 保存ファイル名とタグの変更
        /// </summary>
        /// <param name="nFName">新しいタグ（"_"のみの場合は非表示メモにする）</param>
        /// <param name="fData">メモ</param>
        public void ChangeFNameAndTag(string nFName, FormData fData)
        {
            // Passing "_" appends the hidden marker to the current tag. The file is renamed before
            // Tag changes, so if File.Move throws, the Tag still names the existing file.
            string tag = (string)fData.Tag;
            if (nFName == "_") nFName = tag + "_";
            if (nFName != tag) File.Move(saveFldr + "\\hatt" + tag, saveFldr + "\\hatt" + nFName);
            fData.Tag = nFName;
        }

        /// <summary>
        /// 保存ファイルの削除
        /// </summary>
        /// <param name="tag">メモのタグ</param>
        public void DeleteMemoFile(string tag)
        {
            // Every note file is the folder path plus "hatt" plus the tag, the same way Shown and
            // ChangeFNameAndTag build it.
            File.Delete(saveFldr + "\\hatt" + tag);
        }

        /// <summary>
        /// 全メモの再表示
        /// </summary>
        /// <param name="withHidden">true: 非表示メモも再表示する</param>
        public void FormShowAll(bool withHidden)
        {
            // With withHidden false, only notes hidden by FormHideShowingAll come back. Notes
            // hidden on purpose keep their "_" and stay hidden. With true, the "_" is removed from
            // both the tag and the file name.
            flgAFHideing = false;
            foreach (FormData f in Memos)
            {
                string tag = (string)f.Tag;
                if (tag.EndsWith("_"))
                {
                    if (withHidden == false) continue;
                    ChangeFNameAndTag(tag.Substring(0, tag.Length - 1), f);
                }
                f.Opacity = 1;
                f.Visible = true;
            }
            // Set after the notes reappear. The note code reads it to suppress the right-click
            // menu straight after re-showing.
            flgDidAFHide = true;
            TopMostOff();
            TopMostOn();
        }

        /// <summary>
        /// 最前面表示以外の表示中メモを一時非表示にする
        /// </summary>
        public void FormHideShowingAll()
        {
            // Notes are compared by their 14-character ID, so the always-on-top note and the
            // one-time topmost note stay visible.
            flgAFHideing = true;
            foreach (FormData f in Memos)
            {
                string id = ((string)f.Tag).Substring(0, 14);
                if (f.Visible == true && id != strAllTmTmstTag && id != strOneTmTmstTag)
                {
                    f.Opacity = 0;
                    f.Visible = false;
                }
            }
        }

        /// <summary>
        /// すべてのメモのTopMostをOff
        /// </summary>
        public void TopMostOff()
        {
            // ingTmstOnOff is true only while the loop runs. Other code can read it to tell these
            // TopMost changes apart from a user's own.
            ingTmstOnOff = true;
            foreach (FormData f in Memos) f.TopMost = false;
            ingTmstOnOff = false;
        }

        /// <summary>
        /// 最前面表示のメモのTopMostをOn
        /// </summary>
        public void TopMostOn()
        {
            ingTmstOnOff = true;
            foreach (FormData f in Memos)
            {
                string id = ((string)f.Tag).Substring(0, 14);
                if (id == strAllTmTmstTag || id == strOneTmTmstTag) f.TopMost = true;
            }
            ingTmstOnOff = false;
        }

        /// <summary>
        /// マウスホイールによるスクロール
        /// </summary>
        /// <param name="handle">リッチテキストボックスのハンドル</param>
        /// <param name="direction">1: 下, 0: 上</param>
        /// <returns>キャレットを置く文字位置</returns>
        public int FormScroll(IntPtr handle, int direction)
        {
            RichTextBox rtb = (RichTextBox)FromHandle(handle);
            int line;
            if (direction == 1)
            {
                // 表示中の最終行の3行下（最終行まで）
                line = rtb.GetLineFromCharIndex(rtb.GetCharIndexFromPosition(new Point(0, rtb.ClientSize.Height - 1))) + 3;
                line = Math.Min(line, rtb.GetLineFromCharIndex(rtb.TextLength));
            }
            else
            {
                // 表示中の先頭行の3行上（先頭行まで）
                line = Math.Max(rtb.GetLineFromCharIndex(rtb.GetCharIndexFromPosition(new Point(0, 0))) - 3, 0);
            }
            return rtb.GetFirstCharIndexFromLine(line);
        }

        #endregion

        #region 設定画面

        /// <summary>
        /// 設定画面に現在の設定値を表示する
        /// </summary>
        public void ShowDefValue()
        {
            // Copies the current values into the controls; BtnClose_Click reads them back in the
            // opposite direction.
            ckbDragBtnRight.Checked = defDragBtnRight;
            ckbPlayAlmSound.Checked = defPlayAlmSound;
            ckbAlarmOff.Checked = flgAlarmOff;
            btnBkColor.BackColor = ColorTranslator.FromOle(defBkColor);
        }

        /// <summary>
        /// フォントとフォント色の選択
        /// </summary>
        /// <param name="font">現在のフォント</param>
        /// <param name="color">現在の色</param>
        /// <returns>{ フォント文字列, 色（OLE）文字列 }</returns>
        public string[] ChoiceTextFont(Font font, Color color)
        {
            // If the dialog is cancelled, the font and colour passed in are returned, converted to
            // the same string forms.
            using (FontDialog dlg = new FontDialog { ShowColor = true, Font = font, Color = color })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    font = dlg.Font;
                    color = dlg.Color;
                }
            }
            return new string[] { new FontConverter().ConvertToString(font), ColorTranslator.ToOle(color).ToString() };
        }

        /// <summary>
        /// 背景色の選択
        /// </summary>
        /// <param name="color">現在の色</param>
        /// <returns>色（OLE）</returns>
        public int ChoiceBackColor(Color color)
        {
            // Returns the OLE form of the chosen colour, or of the one passed in when the dialog
            // is cancelled.
            using (ColorDialog dlg = new ColorDialog { Color = color })
            {
                if (dlg.ShowDialog() == DialogResult.OK) color = dlg.Color;
            }
            return ColorTranslator.ToOle(color);
        }

        #endregion

        #region 共通メソッド

        /// <summary>
        /// カーソルの横で作業領域に収まる表示位置
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="pt">カーソル位置</param>
        /// <returns>{ left, top }</returns>
        public static int[] GetBestLocation(int width, int height, Point pt)
        {
            // Example: working area 0–1920 wide, cursor at X 1800, width 300. Since 1800+300 >
            // 1920, left becomes 1500. Left and top are then raised to the area's edge if the flip
            // pushed them past it.
            Rectangle area = Screen.FromPoint(pt).WorkingArea;
            // 右、下にはみ出す場合はカーソルの左、上に置く
            int left = (pt.X + width <= area.Right) ? pt.X : pt.X - width;
            int top = (pt.Y + height <= area.Bottom) ? pt.Y : pt.Y - height;
            return new int[] { Math.Max(left, area.Left), Math.Max(top, area.Top) };
        }

        /// <summary>
        /// 次の指定曜日の指定時刻までの秒数
        /// </summary>
        /// <param name="strWeek">"2" + 月～日の7桁(1/0) + "W" + HHmm</param>
        /// <returns>秒数</returns>
        public static double GetSecndToNextDayOfWeek(string strWeek)
        {
            DateTime now = DateTime.Now;
            // Characters 9–10 are the hour and 11–12 the minute, so "21111111W0730" gives 07:30.
            TimeSpan time = new TimeSpan(int.Parse(strWeek.Substring(9, 2)), int.Parse(strWeek.Substring(11, 2)), 0);
            // i runs to 7 inclusive. If today is the only selected day and its time has passed,
            // the same weekday next week is still found. When no day is selected, the result is 0.
            for (int i = 0; i <= 7; i++)
            {
                DateTime day = now.Date.AddDays(i);
                // 月曜日=1桁目 … 日曜日=7桁目
                int wd = ((int)day.DayOfWeek + 6) % 7;
                if (strWeek[1 + wd] == '1' && day + time > now) return (day + time - now).TotalSeconds;
            }
            return 0;
        }

        #endregion
    }
}
