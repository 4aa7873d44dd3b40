/*
 * Exercises each user-visible job end to end through real FormMain and FormData windows. Note
 * files are written into a test folder, private handlers are invoked by name, and dialogs are
 * answered automatically. Assertions check both the window state and the "hatt" files on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvirex.Tests
{
    /// <summary> One test for each job of the program, driven through FormMain and FormData </summary>
    public class JobTests : NoteTestBase
    {
        [Fact]
        public void Start_BringsBackTheSavedNotes()
        {
            // Saved with topmost flag '1', so Shown makes this ID the always-on-top note.
            WriteNote(NoteTag(Id, topMost: '1'), "first note");
            // The trailing "_" makes this note load hidden. The visible first note keeps Shown
            // from creating a new one.
            WriteNote(NoteTag("20260101000002", hidden: "_"), "hidden note");
            Start();

            FormData note = Note(Id);
            RichTextBox rtb = Rtb(note);
            // These expected values are the ones encoded in the default NoteTag; Shown reads
            // bounds from positions 63–80 and colour from 15–24.
            Assert.Equal(new Rectangle(120, 80, 300, 200), note.Bounds);
            Assert.Equal(0x00ADFFFF, ColorTranslator.ToOle(note.BackColor));
            Assert.Equal("first note", rtb.Text.TrimEnd());
            Assert.Equal(1.5f, rtb.ZoomFactor);
            Assert.Equal(3, rtb.SelectionStart);
            Assert.True(note.TopMost);
            Assert.Equal(Id, main.strAllTmTmstTag);
            Assert.True(note.Visible);
            Assert.False(Note("20260101000002").Visible);
            Assert.False(main.Visible);
        }

        [Fact]
        public void Start_WithNoNotes_OpensANewNoteWithItsFile_AndLeavesOtherFilesAlone()
        {
            // "junk" fails the 81/82-length check, so it is neither loaded nor removed.
            File.WriteAllText(NoteFile("junk"), "not a note");
            Start();

            // No valid note exists, so Shown creates exactly one new note, and that note's file
            // appears beside "junk".
            FormData note = Notes().Single();
            Assert.True(note.Visible);
            Assert.Equal(new[] { "junk", (string)note.Tag }.OrderBy(n => n), NoteFiles().OrderBy(n => n));
        }

        [Fact]
        public void NewNoteFromTheMenu_IsSavedAtOnce()
        {
            FormData first = StartWithNote();
            // CreateNewMemo takes defBkColor, so the new note's colour and tag positions 15–24
            // must show entry 3.
            main.defBkColor = main.slctBkColor[3];

            Click(first, "ctmItmNewMemo");

            FormData note = Notes().Single(n => n != first);
            Assert.True(File.Exists(NoteFile(note.Tag)));
            Assert.Equal(2, NoteFiles().Length);
            Assert.Equal(main.slctBkColor[3], ColorTranslator.ToOle(note.BackColor));
            Assert.Equal(main.slctBkColor[3].ToString("0000000000"), ((string)note.Tag).Substring(15, 10));
        }

        [Fact]
        public void Typing_SavesTheTextToTheNotesFile()
        {
            Start();
            FormData note = Notes().Single();

            Rtb(note).SelectedText = "typed words";

            Assert.Contains("typed words", File.ReadAllText(NoteFile(note.Tag)));
        }

        [Fact]
        public void LeavingANote_RenamesItsFileToItsPlaceAndState()
        {
            FormData note = StartWithNote();
            string old = (string)note.Tag;
            // A negative left edge checks the signed "-0040" format in the tag.
            note.Bounds = new Rectangle(-40, 90, 350, 210);
            note.BackColor = Color.FromArgb(0x11, 0x22, 0x33);
            Rtb(note).SelectionStart = 5;

            Call(note, "FormData_Deactivate", note, EventArgs.Empty);

            string tag = (string)note.Tag;
            Assert.Equal(new[] { tag }, NoteFiles());
            Assert.NotEqual(old, tag);
            // RGB 0x11,0x22,0x33 packs into OLE order as 0x332211, which is 3351057 in decimal.
            Assert.Equal(Id + "0" + "0003351057", tag.Substring(0, 25));
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), tag.Substring(25, 8));
            // Zoom "015", scroll "0000", caret "0005", alarm field kept from the old tag, then
            // signed position and size.
            Assert.Equal("015" + "0000" + "0005" + "0000000000000" + "-0040+0090" + "0350" + "0210", tag.Substring(39));
        }

        [Fact]
        public void Dragging_MovesTheNote_AndALeftDragSelects()
        {
            FormData note = StartWithNote();
            RichTextBox rtb = Rtb(note);
            rtb.Focus();
            Application.DoEvents();

            main.defDragBtnRight = true;
            // A right drag from (10,10) to (40,30) moves the note by (30,20), from (120,80) to
            // (150,100).
            Mouse(note, "Form_MouseDown", MouseButtons.Right, 10, 10);
            Mouse(note, "Form_MouseMove", MouseButtons.Right, 40, 30);
            Mouse(note, "Form_MouseUp", MouseButtons.Right, 40, 30);
            Assert.Equal(new Point(150, 100), note.Location);

            main.defDragBtnRight = false;
            // With Ctrl held, a left drag also moves the note, here by (−5,+5), even when
            // right-button drag is off.
            Hold(Keys.Control);
            Mouse(note, "Form_MouseDown", MouseButtons.Left, 10, 10);
            Mouse(note, "Form_MouseMove", MouseButtons.Left, 5, 15);
            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 15);
            Hold(Keys.None);
            Assert.Equal(new Point(145, 105), note.Location);

            Point end = rtb.GetPositionFromCharIndex(5);
            // A plain left drag over the text selects it instead, ending just past character 5 to
            // select "first".
            Mouse(note, "Form_MouseDown", MouseButtons.Left, 1, 1);
            Mouse(note, "Form_MouseMove", MouseButtons.Left, end.X + 1, end.Y + 1);
            Assert.Equal("first", rtb.SelectedText);
        }

        [Fact]
        public void TheWheel_ScrollsDownAndUp()
        {
            FormData note = StartWithNote();
            RichTextBox rtb = Rtb(note);
            rtb.Text = string.Join("\n", Enumerable.Range(1, 60));
            rtb.SelectionStart = 0;

            // A negative wheel delta is a downward turn. Two turns must move the caret further on,
            // and an upward turn must move it back.
            Call(note, "RichTextBox_MouseWheel", rtb, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            int down = rtb.SelectionStart;
            Call(note, "RichTextBox_MouseWheel", rtb, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            int further = rtb.SelectionStart;
            Call(note, "RichTextBox_MouseWheel", rtb, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));

            Assert.True(down > 0);
            Assert.True(further > down);
            Assert.True(rtb.SelectionStart < further);
        }

        [Fact]
        public void Keys_MakeTheSelectionBoldUnderlinedAndRed_AndMixedFontsGiveAMessage()
        {
            FormData note = StartWithNote();
            RichTextBox rtb = Rtb(note);
            rtb.Select(0, 5);

            Press(rtb, Keys.Control, Keys.B, '\x02');
            Assert.True(Saved(note).SelectionFont.Bold);
            Press(rtb, Keys.Control, Keys.U, '\x15');
            Assert.True(Saved(note).SelectionFont.Underline);
            Press(rtb, Keys.Control | Keys.Shift, Keys.M, '\r');
            Assert.Equal("first", rtb.SelectedText);
            RichTextBox saved = Saved(note);
            Assert.Equal("first note", saved.Text.TrimEnd());
            Assert.True(saved.SelectionFont.Bold && saved.SelectionFont.Underline);
            Assert.Equal(Color.Red.ToArgb(), saved.SelectionColor.ToArgb());

            // This selection covers the formatted "first" and part of the unformatted text, so its
            // fonts are mixed and Ctrl+B must give only the message.
            rtb.Select(0, 8);
            AnswerMessage();
            Call(note, "RichTextBox_KeyDown", rtb, new KeyEventArgs(Keys.Control | Keys.B));
            Assert.Equal(new[] { "フォントの種類が混在している場合、\rこの操作は無効です。" }, messages);
        }

        /// <summary> The note's file read back, its first word selected </summary>
        private RichTextBox Saved(FormData note)
        {
            // Reads the note's file into a separate box, so the assertions check what was saved
            // rather than the live control.
            RichTextBox saved = new RichTextBox();
            saved.LoadFile(NoteFile(note.Tag), RichTextBoxStreamType.RichText);
            saved.Select(0, 5);
            return saved;
        }

        [Fact]
        public void CtrlShiftClick_CyclesTheBackColour()
        {
            FormData note = StartWithNote();

            // With Ctrl+Shift held, each left release steps through slctBkColor: the first gives
            // entry 0, the next entry 1. The text box's background must follow.
            Hold(Keys.Control | Keys.Shift);
            Mouse(note, "Form_MouseDown", MouseButtons.Left, 5, 5);
            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);
            int first = ColorTranslator.ToOle(note.BackColor);
            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            Assert.Equal(main.slctBkColor[0], first);
            Assert.Equal(main.slctBkColor[1], ColorTranslator.ToOle(note.BackColor));
            Assert.Equal(note.BackColor, Rtb(note).BackColor);
        }

        [Fact]
        public void TheFontDialog_ChangesTheSelectionsFont()
        {
            FormData note = StartWithNote();
            Rtb(note).Select(0, 5);
            Answer("DialogForm", f =>
            {
                // Answers the font dialog by ticking Underlined and pressing OK; the file must
                // then contain the RTF underline control word.
                f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<CheckBox>()).First(c => c.Text == "Underlined").Checked = true;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });

            Click(note, "ctmItmFontChange");

            Assert.True(Rtb(note).SelectionFont.Underline);
            Assert.Contains("\\ul", File.ReadAllText(NoteFile(note.Tag)));
        }

        [Fact]
        public void TheColourDialog_ChangesTheBackColour()
        {
            FormData note = StartWithNote();
            Answer("DialogForm", f =>
            {
                ((ColorDialog)Field<CommonDialog>(f, "owner")).Color = Color.FromArgb(10, 20, 30);
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });

            Click(note, "ctmItmBkChange");

            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), note.BackColor.ToArgb());
            Assert.Equal(note.BackColor.ToArgb(), Rtb(note).BackColor.ToArgb());
        }

        [Fact]
        public void HidingANote_MarksItsFile_AndShowAllBringsItBack()
        {
            FormData note = StartWithNote();

            Click(note, "ctmItmHideThis");
            Assert.False(note.Visible);
            // Hiding appends "_" to the file name, and a later save must keep it.
            Assert.Equal(new[] { NoteTag(Id) + "_" }, NoteFiles());
            Call(note, "FormData_Deactivate", note, EventArgs.Empty);
            Assert.EndsWith("_", NoteFiles().Single());

            Click(note, "ctmItmShowAll");
            Assert.True(note.Visible);
            Assert.Equal(new[] { (string)note.Tag }, NoteFiles());
            Assert.False(((string)note.Tag).EndsWith("_"));
        }

        [Fact]
        public void AlwaysOnTop_TurnsOnAndOff()
        {
            FormData note = StartWithNote();

            Click(note, "ctmItmShowFront");
            Assert.True(note.TopMost);
            Assert.Equal(Id, main.strAllTmTmstTag);
            Call(note, "FormData_Deactivate", note, EventArgs.Empty);
            // After a save, tag position 14 records the always-on-top state.
            Assert.Equal('1', ((string)note.Tag)[14]);

            Click(note, "ctmItmShowFront");
            Assert.False(note.TopMost);
            Assert.Equal("", main.strAllTmTmstTag);
        }

        [Fact]
        public void PasteAsText_InsertsTheClipboardsText()
        {
            FormData note = StartWithNote();
            Clipboard.SetText("pasted plain");

            Click(note, "ctmItmPasteTextFmt");

            Assert.Contains("pasted plain", Rtb(note).Text);
        }

        [Fact]
        public void Delete_RemovesTheNoteAndItsFile()
        {
            FormData note = StartWithNote();

            Click(note, "ctmItmDeleteDo");

            Assert.True(note.IsDisposed);
            Assert.Empty(NoteFiles());
        }

        [Fact]
        public void ALinkThatCannotBeOpened_GivesAMessage()
        {
            FormData note = StartWithNote();
            AnswerMessage();

            // An unknown link scheme cannot be opened, and the busy flag must be released after
            // the message.
            Call(note, "RichTextBox_LinkClicked", Rtb(note), new LinkClickedEventArgs("nosuchscheme-xyz://nowhere"));

            Assert.Equal(new[] { "リンク先が開けません。" }, messages);
            Assert.False(main.ingPupOrDlg);
        }

        [Fact]
        public void SettingAWeekdayAlarm_PutsItInTheTagAndShowsTheLine()
        {
            FormData note = StartWithNote();
            Answer("FormArmSet", f =>
            {
                Field<RadioButton>(f, "rdbSlctWd").PerformClick();
                Field<CheckBox>(f, "ckbWdAll").Checked = true;
                Field<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Today.AddHours(7.5);
                Click(f, "btnSaveClose");
            });

            Click(note, "ctmItmSetAlarm");

            // "2", all seven weekdays, "W", then 07:30 from the picker's 7.5 hours.
            Assert.Equal("21111111W0730", ((string)note.Tag).Substring(50, 13));
            Assert.Equal(new[] { (string)note.Tag }, NoteFiles());
            Assert.True(Field<TextBox>(note, "lineAlmOn").Visible);
            Assert.True(Field<Timer>(note, "timer").Enabled);
        }

        [Fact]
        public void AnAlarmGoingOff_BringsTheNoteToTheCentreOnTop_UnlessHeld()
        {
            // The alarm field is "1" plus the current minute, so the alarm is due at once.
            FormData note = StartWithNote(NoteTag(Id, "1" + DateTime.Now.ToString("yyyyMMddHHmm")));
            Timer timer = Field<Timer>(note, "timer");

            main.flgAlarmOff = true;
            // A paused alarm retries every 10 s. A busy popup or dialog retries every 3 s and
            // leaves the note where it is.
            Call(note, "Timer_Tick", timer, EventArgs.Empty);
            Assert.Equal(10000, timer.Interval);
            main.flgAlarmOff = false;
            main.ingPupOrDlg = true;
            Call(note, "Timer_Tick", timer, EventArgs.Empty);
            Assert.Equal(3000, timer.Interval);
            Assert.Equal(new Point(120, 80), note.Location);

            main.ingPupOrDlg = false;
            Call(note, "Timer_Tick", timer, EventArgs.Empty);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // When it rings, the 300×200 note is centred on the primary screen, made topmost,
            // marked busy, and its timer stops.
            Assert.Equal(new Point(screen.Width / 2 - 150, screen.Height / 2 - 100), note.Location);
            Assert.True(note.TopMost);
            Assert.True(main.ingPupOrDlg);
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void ClosingARingingNote_ClearsAOneTimeAlarmAndPutsTheNoteBack()
        {
            FormData note = StartWithNote(NoteTag(Id, "1" + DateTime.Now.ToString("yyyyMMddHHmm")));
            Call(note, "Timer_Tick", Field<Timer>(note, "timer"), EventArgs.Empty);
            Answer("FormSnzSet", f => Click(f, "btnThisClose"));

            // Releasing the mouse on the ringing note opens the snooze dialog. Closing it clears
            // the one-time alarm field to zeros and moves the note back.
            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            Assert.Equal("0000000000000", ((string)note.Tag).Substring(50, 13));
            Assert.Equal(new[] { (string)note.Tag }, NoteFiles());
            Assert.Equal(new Point(120, 80), note.Location);
            Assert.False(Field<TextBox>(note, "lineAlmOn").Visible);
            Assert.False(main.ingPupOrDlg);
        }

        [Fact]
        public void TheSettingsScreen_HidesTheNotes_AndKeepsItsValues()
        {
            FormData note = StartWithNote();

            Click(note, "ctmItmTopMenu");
            Assert.True(main.Visible);
            Assert.Equal(1, main.Opacity);
            Assert.False(note.Visible);
            Field<CheckBox>(main, "ckbDragBtnRight").Checked = true;
            Field<CheckBox>(main, "ckbPlayAlmSound").Checked = false;
            Field<CheckBox>(main, "ckbAlarmOff").Checked = true;
            Click(main, "btnClose");

            Assert.False(main.Visible);
            Assert.True(note.Visible);
            Assert.True(main.defDragBtnRight);
            Assert.False(main.defPlayAlmSound);
            Assert.True(main.flgAlarmOff);
            Assert.False(main.ingPupOrDlg);

            // A second FormMain on the same folder reads setting.txt in Shown. The alarm pause is
            // not saved, so it comes back off.
            FormMain next = new FormMain { saveFldr = dir };
            next.Show();
            Application.DoEvents();
            Assert.True(next.defDragBtnRight);
            Assert.False(next.defPlayAlmSound);
            Assert.False(next.flgAlarmOff);
        }

        [Fact]
        public void ANoteCannotBeClosed_UntilTheProgramExits()
        {
            FormData note = StartWithNote();

            // A note refuses to close until the main form's Tag is "_". After exit it closes, and
            // its file is kept.
            note.Close();
            Assert.False(note.IsDisposed);

            Click(note, "ctmItmTopMenu");
            Click(main, "btnExit");
            Assert.True(main.IsDisposed);
            note.Close();
            Assert.True(note.IsDisposed);
            Assert.Single(NoteFiles());
        }
    }
}
