/*
 * Each FormData is a small tool window that shows one rich-text memo and works with the shared
 * FormMain for file names, always-on-top state and dialogs. Its Tag holds the memo's file name,
 * and fixed positions in that name carry its state. On Shown the form either saves a new memo or
 * loads the file named by Tag, then restores zoom, scroll, caret and any alarm timer from those
 * positions. Edits are saved on every TextChanged, and on Deactivate the name and Tag are rebuilt
 * through ChangeFNameAndTag. A fired timer centres the memo and blinks it until it is clicked, and
 * a snooze dialog then decides what happens next.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Welvirex
{
    /// <summary>
    /// メモ用フォームクラス
    /// </summary>
    public partial class FormData : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mForm"></param>
        public FormData(FormMain mForm)
        {
            // FormMain is stored before InitializeComponent, so it is already set when the
            // designer code wires the handlers that use it.
            _mForm = mForm;
            InitializeComponent();

            // ホイールするとフォームもスクロールされるため、
            // マウス関連のイベントハンドラはrichTextBoxに追加し
            richTextBox.MouseWheel += RichTextBox_MouseWheel;
            // The text box covers almost the whole client area, so the form's own mouse handlers
            // are also attached to it. e.X and e.Y are then relative to whichever control raised
            // the event.
            richTextBox.MouseDown += Form_MouseDown;
            richTextBox.MouseMove += Form_MouseMove;
            richTextBox.MouseUp += Form_MouseUp;

            // 見出しの左寄せ右寄せを可能にする
            // AcceptsTabを付けないとShift+Tabでタブ表示になる
            richTextBox.AcceptsTab = true;

            richTextBox.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
        }

        /// <summary> FormMainクラスの参照 </summary>
        private readonly FormMain _mForm;
        // マウスポインタ位置
        private Point mousePoint;
        // アラーム時に保持する座標
        private int valThisLeft    = 0;
        /// <summary>
        /// valThisLeft and valThisTop hold the position from before an alarm moved the memo to the
        /// screen centre. Form_MouseUp puts the memo back there when the alarm is dismissed.
        /// </summary>
        private int valThisTop     = 0;

        // 右クリックメニュー表示のキャンセルフラグ
        private bool flgCancelContMenuShow   = false;
        // マウスの移動終了直後の右クリック呼出キャンセルフラグ
        private bool flgAfterMoved      = false;
        // コントロールマウス移動フラグ
        private bool flgFirstClick      = false;
        // 左クリック開始時の座標
        private int valFirstClick      = -1;

        // ShiftｷｰとCtrlキーを押しながらのマウスクリックで背景色を変更する際の
        // 色配列用のカウント変数
        private int cntBkColor   = 0;
        // スクロールで押し出されたかどうかの判定用
        private int bfrPost      = 0;
        /// <summary>
        /// RTF読み込み中フラグ
        /// </summary>
        private bool ingRtfLoad = false;
        /// <summary>
        ///  アラームのポップアップ中フラグ
        /// </summary>
        private bool ingPopUpThis = false;
        /// <summary>
        ///  アラームの点滅終了フラグ
        /// </summary>
        private bool flgPupBlinkEnd = false;
        /// <summary>
        /// 不要なアクティベートフラグ
        /// </summary>
        private bool flgCancelDctvtEvnt = false;

        #region フォームオブジェクトのイベントハンドラ

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Lays the text box out from the window size: a 300 by 210 window gives a 276 by 184
            // text box. The constants 16, 8 and 10 are the outer sizes minus the client area and
            // the margins.
            richTextBox.Location = new Point(4, 5);
            richTextBox.Width = Width - 16 - 8;
            richTextBox.Height = Height - 16 - 10;

            // Copies the form's colours and font into the text box so both look the same before
            // any saved RTF is loaded.
            richTextBox.BackColor = BackColor;
            richTextBox.Font = Font;
            richTextBox.ForeColor = ForeColor;
        }

        /// <summary>
        /// フォームが表示された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Shown(object sender, EventArgs e)
        {
            // 不要なイベント抑止
            flgCancelDctvtEvnt = true;

            // A Tag ending in "_" marks a memo that stays hidden when it starts. It is made fully
            // transparent as well as invisible.
            string tag = (string)Tag;
            if (tag.Substring(tag.Length - 1, 1) == "_")
            {
                Opacity = 0;
                Visible = false;
            }

            // 25, 8 は 8桁の日付部分
            if (tag.Substring(25, 8) == "00000000")
            {
                // 保存ファイルの命名、保存
                string nFName = _mForm.CreateSaveFName(this, richTextBox);
                // The new memo is saved at once as saveFldr\hatt plus the generated name, and Tag
                // takes that name. Every later save, load and rename depends on that Tag value.
                richTextBox.SaveFile(_mForm.saveFldr + "\\hatt" + nFName, RichTextBoxStreamType.RichText);
                Tag = nFName;
            }
            else
            {
                // A missing file, any Tag field that does not parse, or an alarm field that is
                // neither kind 1, kind 2 nor all zeros ends in the catch, which throws away this
                // memo window.
                try
                {
                    //保存されたメモの読み込み
                    ingRtfLoad = true;

                    // ingRtfLoad is set before LoadFile so that the TextChanged raised by loading
                    // does not write the file straight back.
                    richTextBox.LoadFile(_mForm.saveFldr + "\\hatt" + tag, RichTextBoxStreamType.RichText);
                    // Clearing the flag here as well means a load that raised no TextChanged still
                    // lets the next real edit be saved.
                    ingRtfLoad = false;
                    // Characters 39 to 41 hold the zoom times ten, so "015" gives 15 / 10 = 1.5.
                    richTextBox.ZoomFactor = float.Parse(tag.Substring(39, 3)) / 10;
                    // Characters 42 to 45 hold the vertical scroll offset, for example "0120"
                    // gives y = 120. EM_SETSCROLLPOS takes it by reference.
                    Point pt = new Point(0, int.Parse(tag.Substring(42, 4)));

                    // スクロール位置の復元（EM_SETSCROLLPOS）
                    _ = FormMain.SendMessage(richTextBox.Handle, 0x04DE, 0, ref pt);

                    // Characters 46 to 49 hold the caret index that is restored.
                    richTextBox.SelectionStart = int.Parse(tag.Substring(46, 4));

                    // タグの51桁目={ 0: アラーム無し、  1: 指定の日時に設定, 2: 曜日指定}
                    // 指定の日時の場合
                    if (tag[50] == '1')
                    {
                        // The twelve digits from character 51 are yyyyMMddHHmm. They get "00"
                        // appended as seconds so that ParseExact can read them as a full
                        // timestamp.
                        DateTime dt = DateTime.ParseExact(tag.Substring(51, 12) + "00", "yyyyMMddHHmmss", null);
                        double second = (dt - DateTime.Now).TotalSeconds;
                        //指定時刻まで1分以上ある場合
                        if (second >= 60)
                        {
                            // An alarm that is less than 60 seconds away, or already past, gets no
                            // timer, and the alarm bar stays hidden. Otherwise between 0 and 9,999
                            // ms are added at random to the delay.
                            var r = new Random();
                            TimerSetOn((second * 1000) + r.Next(0, 10000));
                        }
                    }
                    // 曜日指定の場合
                    else if (tag[50] == '2')
                    {
                        // 次の指定曜日までの秒数
                        double secondSum = FormMain.GetSecndToNextDayOfWeek(tag.Substring(50, 13));

                        // Weekly alarms always arm the timer with the seconds to the next listed
                        // weekday, plus the same random 0 to 9,999 ms.
                        var r = new Random();
                        TimerSetOn(((int)secondSum * 1000) + r.Next(0, 10000));
                    }
                    // アラームなし
                    else if (tag.Substring(50, 13) != "0000000000000")
                    {
                        // Kind 0 must have all thirteen alarm characters set to zero. Anything
                        // else is treated as a broken name.
                        throw new Exception();
                    }
                }
                catch
                {
                    // The deactivate guard is cleared before Dispose. Dispose also ends this Shown
                    // handler's effect on the memo.
                    flgCancelDctvtEvnt = false;
                    Dispose();
                }
            }

            // An always-on-top memo records the first 14 characters of its Tag as FormMain's
            // identifier for the single always-on-top memo.
            if (TopMost == true) _mForm.strAllTmTmstTag = ((string)Tag).Substring(0, 14);
            flgCancelDctvtEvnt = false;
        }

        /// <summary>
        /// マウスホイールによるスクロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Turning the wheel brings the memo forward even when it was not focused.
            Activate();

            // ズームするとき
            if ((ModifierKeys & Keys.Control) == Keys.Control) return;
            else
            {
                // A negative Delta is the wheel turned toward the user, which scrolls down.
                // Holding Ctrl returns above and leaves zooming to the RichTextBox.
                if (e.Delta < 0)
                {
                    // キャレットが末尾にある場合は何もしない
                    if (richTextBox.SelectionStart == richTextBox.Text.Length) return;

                    // 下スクロール
                    richTextBox.SelectionStart = _mForm.FormScroll(richTextBox.Handle, 1);
                    // When scrolling down leaves the caret index where the last down-scroll left
                    // it, the view cannot move any further that way. The caret then jumps to the
                    // end and a Down key is sent to show the last line.
                    if (bfrPost == richTextBox.SelectionStart)
                    {
                        // スクロールで押し出された場合
                        richTextBox.SelectionStart = richTextBox.Text.Length;
                        richTextBox.ScrollToCaret();
                        SendKeys.SendWait("{down}");
                    }
                    // bfrPost keeps the caret index after each down-scroll so the next one can
                    // compare against it.
                    bfrPost = richTextBox.SelectionStart;
                }
                else
                {
                    // 上スクロール
                    richTextBox.SelectionStart = _mForm.FormScroll(richTextBox.Handle, 0);
                }
                // 選択の解除
                richTextBox.SelectionLength = 0;
            }

        }

        /// <summary>
        /// マウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // 右クリックからの簡易移動機能の為のタグ（他フォームで使うために退避
            _mForm.strMsOnFmTag = (string)Tag;

            //( 1) 右ボタン押下での簡易移動に変更の場合
            if (_mForm.defDragBtnRight == true && (e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                // mousePoint keeps the grab offset inside the control. Setting
                // flgCancelContMenuShow makes the right-button drag not open the context menu.
                flgCancelContMenuShow = true;
                mousePoint = new Point(e.X, e.Y);
            }
            // ( 2) コントロールでフォーム移動するとき
            // ( 2) CtrlキーとShiftキーではない（アラーム）とき
            else if ((ModifierKeys & Keys.Control) == Keys.Control &&
                     (ModifierKeys & Keys.Shift) != Keys.Shift &&
                     (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // A Ctrl+left drag is a move, and Ctrl+Shift+left is left to MouseUp for the
                // background colour cycle.
                flgCancelContMenuShow = true;
                mousePoint = new Point(e.X, e.Y);
            }
            // ( 3)
            else if (_mForm.ingPupOrDlg == true && (e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                // ブロードキャストで表示済みのポップアップメモもしくは設定画面が前面にある時点で
                // 右クリックするとポップアップメモが前面に移動する
                // そのキャンセルフラグ
                flgCancelContMenuShow = true;
            }
            // コントロールキー押しながらの連続クリックでの簡易移動の為左クリックが1度も押されていない時
            else
            {
                //( 4) コントロール移動用の初回クリックフラグが真ではないとき
                if (flgFirstClick == false)
                {
                    // 左クリックしたときの座標の保存
                    valFirstClick = richTextBox.GetCharIndexFromPosition(e.Location);
                    // The first left press after focus collapses the selection at the clicked
                    // character. That index becomes the anchor for drag selection in
                    // Form_MouseMove.
                    richTextBox.SelectionStart = valFirstClick;
                    richTextBox.SelectionLength = 0;
                    // 左クリックしたときの座標の保存完了
                    flgFirstClick = true;
                }

                // ( 5) 左クリック＋CtrlとShiftのキー操作のとき
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                    (ModifierKeys & Keys.Control) == Keys.Control &&
                    (ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // 背景色変更時に選択状態を解除する
                    richTextBox.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// マウスの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            //フォーカスチェック
            if (!richTextBox.Focused) return;

            // ポップアップメモ表示中
            if (ingPopUpThis == true) return;

            // ( 1) 右ボタン押下での簡易移動に変更の場合
            if (_mForm.defDragBtnRight == true && (e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                // The window moves by how far the pointer has left its grab offset. A grab at
                // (10,10) with the pointer now at (15,12) moves it 5 right and 2 down, after which
                // the pointer is back at (10,10) relative to the form.
                if (e.X - mousePoint.X != 0 | e.Y - mousePoint.Y != 0)
                {
                    Left += e.X - mousePoint.X;
                    Top += e.Y - mousePoint.Y;
                    // flgAfterMoved lets the MouseUp that ends the drag skip the context menu.
                    flgAfterMoved = true;
                }
            }
            // ( 2) コントロールキーで簡易移動に変更の場合
            // ( 2) CtrlキーとShiftキーではない（アラーム）とき
            else if (_mForm.defDragBtnRight == false &&
                (ModifierKeys & Keys.Control) == Keys.Control &&
                     (ModifierKeys & Keys.Shift) != Keys.Shift &&                
                (e.Button & MouseButtons.Left) == MouseButtons.Left &&
                flgCancelContMenuShow == true)
            {
                // The Ctrl drag only moves the window when MouseDown armed it through
                // flgCancelContMenuShow, and only while right-button dragging is turned off.
                if (e.X - mousePoint.X != 0 | e.Y - mousePoint.Y != 0)
                {
                    Left += e.X - mousePoint.X;
                    Top += e.Y - mousePoint.Y;
                    flgAfterMoved = true;
                }
            }
            // ( 3) 左クリック押下のままのドラッグによる範囲選択
            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                     flgFirstClick == true &&
                     valFirstClick >= 0)
            {
                // The selection runs between the anchor and the current character whichever way
                // the drag goes. With anchor 10 and pointer at 4 it selects from 4 with length 6.
                int secondClickPos = richTextBox.GetCharIndexFromPosition(e.Location);
                richTextBox.SelectionStart = Math.Min(valFirstClick, secondClickPos);
                richTextBox.SelectionLength = Math.Max(valFirstClick, secondClickPos) - richTextBox.SelectionStart;
            }
        }

        /// <summary>
        /// マウスのアップ判定（クリック解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            // 簡易移動機能の為のタグ（他フォーム退避値
            _mForm.strMsOnFmTag = "";
            // コントロールキー押しながらの連続クリックでの簡易移動の為左クリックが1度も押されていない時
            valFirstClick = -1;

            // A click while the alarm popup is showing dismisses it. Setting flgPupBlinkEnd stops
            // PopUpBlink, and then the snooze dialog is shown modally.
            if (ingPopUpThis == true)
            {
                string tag = (string)Tag;
                flgPupBlinkEnd = true;
                FormSnzSet f = new FormSnzSet();
                _ = f.ShowDialog(this);
                // SNZに時間を置いている場合
                if (f.SnzScnd > 0)
                {
                    // A positive SnzScnd is a snooze in seconds, so the timer is re-armed that
                    // many seconds from now.
                    TimerSetOn(f.SnzScnd * 1000);
                    f.Dispose();
                }
                else
                {
                    // 削除を選択
                    if (f.SnzScnd == -2)
                    {
                        // SnzScnd -2 means delete. The memo's file and the window are removed, and
                        // ingPupOrDlg is released here because the code below no longer runs.
                        DeleteThis();
                        _mForm.ingPupOrDlg = false;

                        f.Dispose();
                        Dispose();
                        return;
                    }

                    // タグの51桁目={ 0: アラーム無し、  1: 指定の日時に設定, 2: 曜日指定}
                    // 指定の日時に設定の場合
                    if (tag[50] == '1')
                    {
                        // A one-time alarm that has been shown is cleared by replacing the 13
                        // alarm characters from character 50 with zeros. The timer and the alarm
                        // bar go with it.
                        _mForm.ChangeFNameAndTag((tag.Substring(0, 50) + "0000000000000") + tag.Substring(63), this);
                        timer.Dispose();
                        lineAlmOn.Visible = false;
                    }
                    // 毎週同じ時刻の場合
                    else
                    {
                        //次の指定曜日までの秒数
                        double secondSum = FormMain.GetSecndToNextDayOfWeek(tag.Substring(50, 13));
                        // Weekly alarms are re-armed for the next listed weekday with 0 to 9,999
                        // ms of random extra delay.
                        Random r = new Random();
                        TimerSetOn(((int)secondSum * 1000) + r.Next(0, 10000));
                    }

                    f.Dispose();
                    // SnzScnd -1 opens the alarm dialog again so the alarm can be set anew.
                    if (f.SnzScnd == -1) AlarmDlgShowAndSet();
                }

                // アラーム終了処理で普段起動時消えているのであれば消滅させる。一部の操作中は問答無用で開くのに対応するため
                // ポップアップ中に追加出来るため、表示条件から外す
                if ( _mForm.flgAFHideing == true && 
                    tag.Substring(0, 14) != _mForm.strOneTmTmstTag && tag.Substring(0, 14) != _mForm.strAllTmTmstTag)
                {
                    // A memo shown only for its alarm is hidden again when FormMain is in hide-all
                    // mode, unless it is one of the recorded one-time or always-on-top memos.
                    Opacity = 0;
                    Visible = false;
                }

                // アラーム時に保持した座標に飛ばして
                Left = valThisLeft;
                // The memo returns to the position saved when the alarm fired.
                Top = valThisTop;

                //TopMostフラグOffしてOn
                _mForm.TopMostOff();
                // The always-on-top state is switched off and on again, which puts back the
                // TopMost that Timer_Tick forced.
                _mForm.TopMostOn();

                ingPopUpThis = false;
                // Both flags are released only after the dialog has closed, so other memos' timers
                // and deactivate handlers wait until then.
                _mForm.ingPupOrDlg = false;

                // 起動時消すメモはOpacity=0する。
                if (tag.Substring(tag.Length - 1, 1) == "_")
                {
                    // Memos marked with a trailing "_" are hidden again after their alarm.
                    Opacity = 0;
                    Visible = false;
                }
            }

            // 移動し終わった直後の右クリック呼出キャンセル
            if (flgAfterMoved == true)
            {
                // The release that ends a drag only clears the flag, so no menu appears.
                flgAfterMoved = false;
            }
            // 右クリックメニュー操作
            else if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                // While a popup or dialog is open, right-clicks never open the menu.
                if (_mForm.ingPupOrDlg == true) return;

                // このメソッド限定で案内する非表示メモ再表示機能
                if (_mForm.flgDidAFHide == true)
                {
                    _mForm.flgDidAFHide = false;
                    // The first right-click after FormMain.flgDidAFHide was set only consumes that
                    // flag and suppresses the menu.
                    flgCancelContMenuShow = true;
                }
                //簡易移動以外の場合
                else
                {
                    flgCancelContMenuShow = false;
                    // The menu is opened by hand at the cursor with the cancel flag cleared. The
                    // Opening handler therefore lets it through.
                    ctmMnuRightClick.Show(Cursor.Position);
                }
            }
            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                     (ModifierKeys & Keys.Control) == Keys.Control &&
                     (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Ctrl+Shift+left click steps through FormMain.slctBkColor, which holds OLE colour
                // integers.
                BackColor = ColorTranslator.FromOle(_mForm.slctBkColor[cntBkColor]);
                richTextBox.BackColor = ColorTranslator.FromOle(_mForm.slctBkColor[cntBkColor]);

                cntBkColor++;
                // The index wraps around: with four colours it goes 0, 1, 2, 3, then back to 0.
                if (cntBkColor == _mForm.slctBkColor.Length) cntBkColor = 0;

                richTextBox.SelectionLength = 0;
            }
        }

        /// <summary>
        /// テキスト変更時に起こるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichTextBox_TextChanged(object sender, EventArgs e)
        {
            // RTF読み込みによる変更は保存しない
            if (ingRtfLoad == false)
            {
                // 変更作業が起きたら保存する
                SaveOver();
            }
            else
            {
                // The flag is dropped on the first change raised by loading, so a second change
                // event during the same load would be saved.
                ingRtfLoad = false;
            }
        }

        /// <summary>
        /// 他のウィンドウがアクティブになったときに発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormData_Deactivate(object sender, EventArgs e)
        {
            // コントロールキー押しながら連続クリックで簡易移動させる場合の判定用
            flgFirstClick = false;

            // 設定画面、ポップアップメモ表示中
            if (_mForm.ingPupOrDlg == true) return;

            //設定画面が表示されている場合
            if (_mForm.Opacity == 1) return;

            //TopMostフラグ切替によるイベント発生の場合
            if (_mForm.ingTmstOnOff == true) return;

            //不要なイベント起動だった場合
            if (flgCancelDctvtEvnt == true) return;

            //ポップアップ中の場合
            if (ingPopUpThis == true) return;

            // 最終更新日を変更する
            FActiveDateChange();

            // 保存ファイル名の作成
            string nFName = _mForm.CreateSaveFName(this, richTextBox);

            //ファイル名の変更、タグ再登録
            _mForm.ChangeFNameAndTag(nFName, this);
        }

        /// <summary>
        /// リンクがクリックされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The link text goes straight to Process.Start, which opens it with the shell's
            // default handler.
            try
            {
                _ = Process.Start(e.LinkText);

            }
            catch
            {
                // ingPupOrDlg stays set while the message box is open so timers and deactivate
                // handlers hold off.
                _mForm.ingPupOrDlg = true;

                MsgboxShow("リンク先が開けません。");

                _mForm.ingPupOrDlg = false;
            }

        }

        /// <summary>
        /// フォームが閉じられる前のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Windows終了
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                // Windows shutdown disposes the memo and lets the close go ahead.
                Dispose();
            }
            //非表示メモ以外の場合 フォーム再構築要求以外
            else if (_mForm.Tag.ToString().Substring(0, 1) != "_" && flgCancelDctvtEvnt == false)
            {
                // 閉じる操作をキャンセルする
                e.Cancel = true;
            }
        }

        /// <summary>
        /// キー操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // 「Ctrl + B」を押したとき
            if (e.Control == true && e.KeyCode == Keys.B)
            {
                // 選択文字列がないとき
                if (richTextBox.SelectionLength == 0) return;

                // When the selection mixes fonts, SelectionFont is null and reading Bold throws.
                // The catch then reports the mixed fonts.
                try
                {
                    Font sltnFnt = richTextBox.SelectionFont;
                    // ボールド
                    Font fnt;
                    // Bold is toggled for the whole selection based on the selection's current
                    // font. Other style bits are kept.
                    if (richTextBox.SelectionFont.Bold == true)
                        fnt = new Font(sltnFnt, sltnFnt.Style & ~FontStyle.Bold);
                    else
                        fnt = new Font(sltnFnt, sltnFnt.Style | FontStyle.Bold);

                    richTextBox.SelectionFont = fnt;
                    // Changing the font raises no TextChanged, so the memo is saved here directly.
                    SaveOver();
                }
                catch
                {
                    changeFontError();
                }
            }
            // 「Ctrl + U」を押したとき
            if (e.Control == true && e.KeyCode == Keys.U)
            {
                // 選択文字列がないときはメソッドを終了
                if (richTextBox.SelectionLength == 0) return;

                // Underline follows the same rules as the bold toggle, including the null
                // SelectionFont on mixed fonts.
                try
                {
                    Font sltnFnt = richTextBox.SelectionFont;
                    // underline(アンダーライン
                    Font fnt;
                    if (richTextBox.SelectionFont.Underline == true)
                        fnt = new Font(sltnFnt, sltnFnt.Style & ~FontStyle.Underline);
                    else
                        fnt = new Font(sltnFnt, sltnFnt.Style | FontStyle.Underline);

                    richTextBox.SelectionFont = fnt;
                    SaveOver();
                }
                catch
                {
                    changeFontError();
                }
            }
            // 「Ctrl and Shift + m」を押したとき
            if (e.Control == true && e.Shift == true && e.KeyCode == Keys.M)
            {
                // 選択文字列がないときはメソッドを終了
                if (richTextBox.SelectionLength == 0) return;

                Color color = richTextBox.SelectionColor;
                // Red text turns back to black, and every other colour turns red.
                if (color == Color.Red)
                    richTextBox.SelectionColor = Color.Black;
                else
                    richTextBox.SelectionColor = Color.Red;
                SaveOver();
                // Ctrl+Mの文字（改行）で選択文字列が置き換わらないようにする
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #region 右クリックメニューのイベントハンドラ

        /// <summary>
        /// 右クリックメニューを表示するときに開始して管理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmMnuRightClick_Opening(object sender, CancelEventArgs e)
        {
            // マウスの移動開始位置=マウスの移動終了位置のとき、
            // 右クリックメニューの表示のキャンセルフラグがたつため判定
            if (flgCancelContMenuShow == true)
            {
                // The flag covers one opening only and is reset each time it blocks one.
                flgCancelContMenuShow = false;
                // The label follows whether this memo's 14-character identifier is the recorded
                // always-on-top one.
                e.Cancel = true;
            }

            //このメモが常時最前面表示になっている場合
            if (((string)Tag).Substring(0, 14) == _mForm.strAllTmTmstTag)
                ctmItmShowFront.Text = "常時最前面表示をやめる";
            else
                ctmItmShowFront.Text = "常時最前面表示にする";
        }

        /// <summary>
        /// アラームを設定するが選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmSetAlarm_Click(object sender, EventArgs e)
        {
            // Goes through the same dialog flow that the snooze dialog's -1 result uses.
            AlarmDlgShowAndSet();
        }

        /// <summary>
        /// 新しいメモを作成するが選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmNewMemo_Click(object sender, EventArgs e)
        {
            _mForm.CreateNewMemo();
        }

        /// <summary>
        /// テキスト形式で貼り付けるが選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmPasteTextFmt_Click(object sender, EventArgs e)
        {
            // Pastes the clipboard as plain text, which drops formatting. The resulting
            // TextChanged saves the memo.
            richTextBox.Paste(DataFormats.GetFormat(DataFormats.Text));
        }

        /// <summary>
        /// 常時最前面表示にするが選択された時
        /// TopMost切替時の不要な起動を抑止するためのTopMost切替フラグをセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmShowFront_Click(object sender, EventArgs e)
        {
            // ingPupOrDlg guards against the Deactivate events raised while TopMost states switch.
            _mForm.ingPupOrDlg = true;

            //このメモが常時最前面表示になっている場合
            if (((string)Tag).Substring(0, 14) == _mForm.strAllTmTmstTag)
            {
                //すべてのTopMostをOff
                _mForm.TopMostOff();
                // Turning the option off clears all TopMost flags and forgets the identifier.
                _mForm.strAllTmTmstTag = "";
            }
            else
            {
                //一旦すべてのTopMostをOff
                _mForm.TopMostOff();

                //このメモのTopMostフラグをオン
                TopMost = true;
                // Only one memo can be always on top: all are cleared first, then this one is
                // recorded. It is also removed from the one-time identifier if it was stored
                // there.
                _mForm.strAllTmTmstTag = ((string)Tag).Substring(0, 14);
                if (((string)Tag).Substring(0, 14) == _mForm.strOneTmTmstTag)
                    _mForm.strOneTmTmstTag = "";
            }

            Activate();

            _mForm.ingPupOrDlg = false;
        }

        /// <summary>
        /// このメモを削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmDeleteDo_Click(object sender, EventArgs e)
        {
            // DeleteThis removes the file and closes the window. Dispose then releases the form.
            DeleteThis();
            Dispose();
        }

        /// <summary>
        /// このメモを非表示メモにするが 選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmHideThis_Click(object sender, EventArgs e)
        {
            // タグの変更
            _mForm.ChangeFNameAndTag("_", this);
            // The "_" argument goes to ChangeFNameAndTag, and the memo is then made transparent
            // and invisible.
            Opacity = 0;
            Visible = false;
        }

        /// <summary>
        /// 非表示メモを再表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmShowAll_Click(object sender, EventArgs e)
        {
            // ポップアップ抑止
            _mForm.ingPupOrDlg = true;

            // 非表示メモの再表示
            _mForm.FormShowAll(true);

            // The guard covers the whole re-show so that none of the shown memos reacts to the
            // activations this causes.
            _mForm.ingPupOrDlg = false;
        }

        /// <summary>
        /// フォント、フォントの色を変更する　が選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmFontChange_Click(object sender, EventArgs e)
        {
            // ChoiceTextFont returns the chosen font as a FontConverter string in [0] and an OLE
            // colour integer as text in [1].
            _mForm.ingPupOrDlg = true;

            // フォントとフォント色を文字列で取得
            string[] str = _mForm.ChoiceTextFont(richTextBox.SelectionFont, richTextBox.SelectionColor);
            FontConverter fCverter = new FontConverter();

            //選択範囲がないとき画面上のフォントと色を更新しない
            if (richTextBox.SelectionLength > 0)
            {
                // The choice is applied only to a non-empty selection, but the memo is saved
                // either way.
                richTextBox.SelectionFont = fCverter.ConvertFromString(str[0]) as Font;
                richTextBox.SelectionColor = ColorTranslator.FromOle(int.Parse(str[1]));
            }
            SaveOver();

            Activate();
            _mForm.ingPupOrDlg = false;
        }

        /// <summary>
        /// 背景色を変更する　が選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmBkChange_Click(object sender, EventArgs e)
        {
            // ChoiceBackColor returns an OLE colour integer. It is applied to both the form and
            // the text box so the border area matches.
            _mForm.ingPupOrDlg = true;

            int dlgColor = _mForm.ChoiceBackColor(BackColor);
            BackColor = ColorTranslator.FromOle(dlgColor);
            // 入力側も反映させる
            richTextBox.BackColor = ColorTranslator.FromOle(dlgColor);

            Activate();
            _mForm.ingPupOrDlg = false;
        }

        /// <summary>
        /// 設定画面を開く　が選択された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtmItmTopMenu_Click(object sender, EventArgs e)
        {
            // This handler sets ingPupOrDlg and leaves it set when it returns.
            _mForm.ingPupOrDlg = true;

            // 表示中の場合に一時的に非表示にした場合に復帰できるよう、値を保持する
            _mForm.flgAFHideingBfrMainShow = _mForm.flgAFHideing;

            // 背景色等
            _mForm.ShowDefValue();

            // 設定画面の表示
            _mForm.Show();
            // The settings form is forced visible and on top. FormHideShowingAll then adjusts the
            // memos to the current display mode.
            _mForm.Opacity = 1;                     // Opacity = 0に変更されているはずなので、1に変更
            _mForm.Visible = true;
            _mForm.TopMost = true;
            _mForm.FormHideShowingAll();      // フォームの表示状況に応じて、表示を非表示に切り替える
            _mForm.Activate();
        }

        #endregion

        #region その他のイベントハンドラ

        // タイマーイベント
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The Tag is read on every tick, so a snooze or a rename between ticks is picked up.
            string tag = (string)Tag;
            // 指定の日時まで1分以上ある場合（タイマーの上限を超える日時）は残り時間で再設定する
            if (tag[50] == '1')
            {
                // A one-time alarm further away than one timer interval can hold fires early. It
                // is re-armed with what remains, for example about 5.2 days left after a first
                // 24.8-day interval for an alarm 30 days ahead.
                double second = (DateTime.ParseExact(tag.Substring(51, 12) + "00", "yyyyMMddHHmmss", null) - DateTime.Now).TotalSeconds;
                if (second >= 60)
                {
                    TimerSetOn(second * 1000);
                    return;
                }
            }

            //アラーム停止中の場合
            if (_mForm.flgAlarmOff == true)
            {
                //次のアラームイベントまで一時的にタイマーイベントを利用して休止
                timer.Interval = 10000;
                // While alarms are switched off, the timer keeps firing every 10 s and tries again
                // each time.
                return;
            }

            // 設定画面、ポップアップメモ表示中
            else if (_mForm.ingPupOrDlg == true)
            {
                // While a dialog or popup is open, the alarm is retried every 3 s instead of
                // firing over it.
                timer.Interval = 3000;
                return;
            }

            //開いていたら閉じる。
            foreach (Form frm in OwnedForms) frm.Dispose();
            // Child dialogs and the context menu are closed so the popup is not covered or in the
            // middle of a menu action.
            ctmMnuRightClick.Close();

            // The popup then claims the shared guard, which holds back other memos' alarms and
            // deactivate handling.
            _mForm.ingPupOrDlg = true;

            // アラーム演出下でフォーム操作中の場合のアクセス違反抑止
            ingPopUpThis = true;

            // アラーム終了時に移動する場合に備えて座標退避
            valThisLeft = Left;
            // The position is stored before the window moves so Form_MouseUp can put it back.
            valThisTop = Top;

            // 演出中のアラーム用イベントを禁止
            timer.Enabled = false;

            // 画面中央に移動するためプライマリスクリーンの領域を取得
            int getScreenH = Screen.PrimaryScreen.Bounds.Height;
            // The popup is centred on the primary screen's bounds. A 300-wide memo on a 1920-wide
            // screen at left 0 gets Left = 960 - 150 = 810.
            int getScreenW = Screen.PrimaryScreen.Bounds.Width;
            int getScreenL = Screen.PrimaryScreen.Bounds.Left;
            int getScreenT = Screen.PrimaryScreen.Bounds.Top;

            // 位置、前面化
            Left = getScreenL + (getScreenW / 2 - (Width / 2));
            Top = getScreenT + (getScreenH / 2 - (Height / 2));
            TopMost = true;

            // システム定義サウンド再生アラームする場合
            if (_mForm.defPlayAlmSound == true) SystemSounds.Exclamation.Play();
            // 点滅演出の開始
            PopUpBlink();
        }

        // アラーム時の点滅演出
        private async void PopUpBlink()
        {
            // true: 点滅終了 false:点滅中
            while (flgPupBlinkEnd != true)
            {
                // 500ミリ秒待機
                await Task.Delay(500);
                // The opacity alternates between 1 and 0.5 every 500 ms until Form_MouseUp sets
                // flgPupBlinkEnd.
                if (Opacity == 1) Opacity = 0.5;
                else Opacity = 1;
            }
            // After the loop the memo is left fully opaque. The end flag is reset so the next
            // alarm can blink.
            Opacity = 1;
            flgPupBlinkEnd = false;
        }

        /// <summary>
        /// アラームの次回分を設定
        /// </summary>
        /// <param name="valMilliSecond">時間（ミリ秒）</param>
        private void TimerSetOn(double valMilliSecond)
        {
            // A timer holds at most int.MaxValue ms (about 24.8 days); a later one-time alarm is
            // set on again by Timer_Tick.
            timer.Interval = (int)Math.Min(valMilliSecond, int.MaxValue);
            // The thin black bar below the text shows that an alarm is pending.
            timer.Enabled = true;
            lineAlmOn.Visible = true;
        }

        /// <summary>
        /// Shows the alarm dialog and applies its result. A null StrIntrval leaves the alarm
        /// unchanged, and "DoNothing" clears the 13 alarm characters. Any other value is the
        /// seconds to the next alarm, and StrDate is written after a kind digit: 2 when its eighth
        /// character is 'W', otherwise 1. The name keeps its layout only when StrDate is 12
        /// characters long.
        /// </summary>
        private void AlarmDlgShowAndSet()
        {
            _mForm.ingPupOrDlg = true;

            TopMost = true;
            FormArmSet f = new FormArmSet(_mForm);
            _ = f.ShowDialog(this);
            string tag = (string)Tag;
            if (f.StrIntrval != null)
            {
                if (f.StrIntrval == "DoNothing")
                {
                    _mForm.ChangeFNameAndTag((tag.Substring(0, 50) + "0000000000000") + tag.Substring(63), this);
                    timer.Dispose();
                    lineAlmOn.Visible = false;
                }
                else
                {
                    //次回アラームまでの秒数でタイマーを設定
                    double second = double.Parse(f.StrIntrval);
                    Random r = new Random();
                    // Here the random extra delay is 0 to 999 ms, smaller than the 0 to 9,999 ms
                    // used when loading and rescheduling.
                    TimerSetOn((second * 1000) + r.Next(0, 1000));
                    _mForm.ChangeFNameAndTag((tag.Substring(0, 50) + ((f.StrDate.Substring(7, 1) == "W") ? "2" : "1")) + f.StrDate + tag.Substring(63), this);
                }
            }
            f.Dispose();

            _mForm.TopMostOff();
            _mForm.TopMostOn();           //TopMost再設定
            Activate();

            _mForm.ingPupOrDlg = false;
        }


        /// <summary>
        /// SNZと削除ボタンが押された時の動作、
        /// 保存メモとこのフォームを消去する
        /// </summary>
        private void DeleteThis()
        {
            // FormClosingでのキャンセルを抑止
            flgCancelDctvtEvnt = true;

            // flgCancelDctvtEvnt is set so that FormData_FormClosing lets this Close through
            // instead of cancelling it.
            _mForm.DeleteMemoFile((string)Tag);

            Close();
            flgCancelDctvtEvnt = false;
        }

        /// <summary>
        /// Shows the mixed-font message while holding ingPupOrDlg, the same way as the link
        /// failure.
        /// </summary>
        private void changeFontError()
        {
            _mForm.ingPupOrDlg = true;

            MsgboxShow("フォントの種類が混在している場合、\rこの操作は無効です。");

            _mForm.ingPupOrDlg = false;
        }

        #region  メッセージボックス

        /// <summary>
        /// データ作成フォーム表示用メッセージボックス表示メソッド
        /// </summary>
        /// <param name="msg"></param>
        private void MsgboxShow(string msg)
        {
            // Always an OK-only box titled Welvirex with the Hand icon. It is not owned by this
            // form.
            _ = MessageBox.Show(
                msg,
                "Welvirex",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion

        #endregion

        /// <summary>
        /// 保存する
        /// </summary>
        private void SaveOver()
        {
            // タグの取得
            string tag = (string)Tag;
            //既存メモの上書きする（rtfのみ
            // Overwrites the note's file under its current tag name. It runs on every text change
            // that is not part of a load.
            richTextBox.SaveFile(_mForm.saveFldr + "\\hatt" + tag, RichTextBoxStreamType.RichText);
        }

        /// <summary>
        /// 最終更新日を変更する
        /// </summary>
        private void FActiveDateChange()
        {
            // Deactivate calls this before it renames the memo, so the file at the current Tag
            // path gets the current time as its creation time.
            string tag = (string)Tag;
            string fNewPath = _mForm.saveFldr + "\\hatt" + tag;

            try
            {
                // Any failure, such as a missing file, is ignored so that deactivation still goes
                // on to the rename.
                File.SetCreationTime(fNewPath, DateTime.Now);
            }
            catch
            {
                // ファイルが存在しない場合などは何もしない
            }
        }

    }
}
