/*
 * Drives the note application through its alarm, startup, dialog and layout rules by starting it
 * over prepared note files, firing handlers and timers directly, and then checking the timer
 * state, note tags, files on disk and the messages shown. Each test builds an alarm field in the
 * same thirteen-character form the notes store, and reads it back from offset 50 of a note's tag.
 * Dialogs opened during a handler are answered ahead of time with Answer or AnswerMessage, so the
 * queued answer must be registered before the click that opens the dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvirex.Tests
{
    /// <summary> The rules, branches and error paths that the jobs rest on </summary>
    public class RuleTests : NoteTestBase
    {
        /// <summary>
        /// A one-time alarm field is "1" followed by the minute-precision time, so it is 1 + 12 =
        /// 13 characters, and any seconds are dropped.
        /// </summary>
        private static string Once(DateTime at) => "1" + at.ToString("yyyyMMddHHmm");

        /// <summary> The weekday flags, Monday first, with only the given days checked </summary>
        private static string Weekly(DateTime at, params DateTime[] days) =>
            "2" + new string(Enumerable.Range(0, 7).Select(i => days.Any(d => ((int)d.DayOfWeek + 6) % 7 == i) ? '1' : '0').ToArray()) + "W" + at.ToString("HHmm");

        private static Timer AlarmTimer(FormData note) => Field<Timer>(note, "timer");

        /// <summary>
        /// Fires the alarm timer's tick handler directly, so the note reaches its ringing state
        /// without waiting for the interval to run out.
        /// </summary>
        private FormData Ring(string alarm)
        {
            FormData note = StartWithNote(NoteTag(Id, alarm));
            Call(note, "Timer_Tick", AlarmTimer(note), EventArgs.Empty);
            return note;
        }

        [Fact]
        public void ALoadedNotesAlarmField_SetsItsTimer_OrDropsTheNote()
        {
            string weekly = Weekly(DateTime.Now, DateTime.Now.AddDays(2));
            // The four notes cover a future one-time alarm, a weekly alarm, a past one-time alarm
            // and an alarm field whose date is not a valid number.
            WriteNote(NoteTag("20260101000001", Once(DateTime.Now.AddHours(2))), "once");
            WriteNote(NoteTag("20260101000002", weekly), "weekly");
            WriteNote(NoteTag("20260101000003", Once(DateTime.Now.AddHours(-2))), "past");
            WriteNote(NoteTag("20260101000004", "1abc000000000"), "bad");
            Start();

            Assert.True(AlarmTimer(Note("20260101000001")).Enabled);
            // Two hours is 7,200,000 ms. The lower bound allows up to a minute less because the
            // stored time drops seconds, and the upper bound allows 10 s of slack.
            Assert.InRange(AlarmTimer(Note("20260101000001")).Interval, 7140000, 7210000);
            Assert.True(Field<TextBox>(Note("20260101000001"), "lineAlmOn").Visible);
            double toWeekly = FormMain.GetSecndToNextDayOfWeek(weekly) * 1000;
            Assert.InRange(AlarmTimer(Note("20260101000002")).Interval, toWeekly - 1000, toWeekly + 10000);
            // The past alarm stays loaded but its timer is off and its alarm line is hidden.
            Assert.False(AlarmTimer(Note("20260101000003")).Enabled);
            Assert.False(Field<TextBox>(Note("20260101000003"), "lineAlmOn").Visible);
            Assert.DoesNotContain(Notes(), n => ((string)n.Tag).StartsWith("20260101000004"));
            Assert.Equal(4, NoteFiles().Length);
        }

        [Fact]
        public void AStartWithOnlyHiddenNotes_OpensANewNote_AndLeavesTheHiddenOneHidden()
        {
            // When the only note on disk is hidden, a second, visible note is created, which makes
            // two files in total.
            FormData hidden = StartWithNote(NoteTag(Id, hidden: "_"));

            Assert.False(hidden.Visible);
            Assert.True(Notes().Single(n => n != hidden).Visible);
            Assert.Contains(NoteTag(Id, hidden: "_"), NoteFiles());
            Assert.Equal(2, NoteFiles().Length);
        }

        [Fact]
        public void TheFirstKeyTypedAfterALoad_IsSaved()
        {
            FormData note = StartWithNote();

            // The Z lands at the caret inside the loaded text, and the file must already hold the
            // edit.
            Press(Rtb(note), Keys.None, Keys.Z, 'Z');

            Assert.Contains("firZst note", File.ReadAllText(NoteFile(note.Tag)));
        }

        [Fact]
        public void TheNextWeekday_IsLaterToday_AnotherDay_OrAWeekOn()
        {
            DateTime soon = DateTime.Now.AddMinutes(2);
            DateTime gone = DateTime.Now.AddMinutes(-2);

            // Because soon is truncated to the minute, the wait falls between 60 and 120 seconds.
            double laterToday = FormMain.GetSecndToNextDayOfWeek(Weekly(soon, soon));
            // Today's time has already passed, so the next flagged day is two days on, less the
            // 120 to 180 seconds by which the time is already behind.
            double anotherDay = FormMain.GetSecndToNextDayOfWeek(Weekly(gone, gone, gone.AddDays(2)));
            // Only today is flagged and its time has passed, so the next ring is a full week
            // later.
            double weekOn = FormMain.GetSecndToNextDayOfWeek(Weekly(gone, gone));

            Assert.InRange(laterToday, 60, 120);
            Assert.InRange(anotherDay, 2 * 86400 - 180, 2 * 86400 - 120);
            Assert.InRange(weekOn, 7 * 86400 - 180, 7 * 86400 - 120);
        }

        [Fact]
        public void AOneTimeAlarmBeyondTheTimersReach_WaitsAtTheCapForItsDay()
        {
            // Forty days in milliseconds is more than int.MaxValue (about 24.8 days), so the
            // interval is held at the cap.
            FormData note = StartWithNote(NoteTag(Id, Once(DateTime.Now.AddDays(40))));
            Timer timer = AlarmTimer(note);
            Assert.True(timer.Enabled);
            Assert.Equal(int.MaxValue, timer.Interval);

            // A tick that fires before the alarm's day must leave the note where it was, not
            // topmost, and with its timer still running.
            Call(note, "Timer_Tick", timer, EventArgs.Empty);
            Assert.Equal(new Point(120, 80), note.Location);
            Assert.False(note.TopMost);
            Assert.True(timer.Enabled);
            Assert.False(main.ingPupOrDlg);

            DateTime yearOn = DateTime.Now.AddYears(1);
            Answer("FormArmSet", f =>
            {
                Field<DateTimePicker>(f, "dateTimePicker1").Value = Field<DateTimePicker>(f, "dateTimePicker2").Value = yearOn;
                Click(f, "btnSaveClose");
            });
            Click(note, "ctmItmSetAlarm");
            // A date one year away is also beyond the cap, so the interval stays at int.MaxValue.
            Assert.Equal(Once(yearOn), ((string)note.Tag).Substring(50, 13));
            Assert.Equal(int.MaxValue, timer.Interval);
        }

        [Fact]
        public void TheAlarmDialog_RefusesAPastTime_UnderAMinute_AndNoWeekday()
        {
            FormData note = StartWithNote();
            FormArmSet f = new FormArmSet(main);
            f.Show(note);
            Application.DoEvents();
            DateTimePicker date = Field<DateTimePicker>(f, "dateTimePicker1");
            DateTimePicker time = Field<DateTimePicker>(f, "dateTimePicker2");

            // Each refused save shows one message and leaves the dialog open, so each click needs
            // its own queued answer.
            date.Value = time.Value = DateTime.Now.AddMinutes(-5);
            AnswerMessage();
            Click(f, "btnSaveClose");
            date.Value = time.Value = DateTime.Now.AddMinutes(1);
            AnswerMessage();
            Click(f, "btnSaveClose");
            Field<RadioButton>(f, "rdbSlctWd").PerformClick();
            AnswerMessage();
            Click(f, "btnSaveClose");

            // The messages arrive in the order of the three refused saves: a past time, a time
            // less than a minute away, and a weekly alarm with no day checked.
            Assert.Equal(new[] { "過去の日時はセットできません。", "１分以上の間隔が必要です。", "いずれの曜日もチェックが入っていません。" }, messages);
            Assert.Null(f.StrIntrval);
            Assert.True(f.Visible);
        }

        [Fact]
        public void TheAlarmDialog_SetsAOneTimeAlarmFromAQuickInterval_AndNoneClearsIt()
        {
            FormData note = StartWithNote();
            DateTime at = default;
            Answer("FormArmSet", f =>
            {
                Click(f, "btnClockNow");
                ComboBox interval = Field<ComboBox>(f, "cmbHowManyMin");
                // Quick interval index 1 is expected to put the date 9 to 10 minutes ahead of the
                // current time.
                interval.SelectedIndex = 1;
                Call(f, "cmbHowManyMin_DropDownClosed", interval, EventArgs.Empty);
                at = Field<DateTimePicker>(f, "dateTimePicker1").Value;
                Click(f, "btnSaveClose");
            });

            Click(note, "ctmItmSetAlarm");
            Assert.InRange(at, DateTime.Now.AddMinutes(9), DateTime.Now.AddMinutes(10));
            Assert.Equal(Once(at), ((string)note.Tag).Substring(50, 13));
            // 540,000 to 601,000 ms is 9 minutes up to just past 10 minutes.
            Assert.InRange(AlarmTimer(note).Interval, 540000, 601000);

            Answer("FormArmSet", f =>
            {
                Field<RadioButton>(f, "rdbNothing").PerformClick();
                Click(f, "btnSaveClose");
            });
            Click(note, "ctmItmSetAlarm");
            // Choosing no alarm writes thirteen zeros into the field.
            Assert.Equal("0000000000000", ((string)note.Tag).Substring(50, 13));
            // The single note file is named exactly by the updated tag.
            Assert.Equal(new[] { (string)note.Tag }, NoteFiles());
            Assert.False(Field<TextBox>(note, "lineAlmOn").Visible);
        }

        [Fact]
        public void SnoozingARingingNote_SetsTheTimerAndKeepsTheAlarm()
        {
            string alarm = Once(DateTime.Now);
            FormData note = Ring(alarm);
            Answer("FormSnzSet", f => Click(f, "btnSetSnooze"));

            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            Assert.True(AlarmTimer(note).Enabled);
            // The snooze button sets a 300,000 ms (five-minute) interval without rewriting the
            // stored alarm.
            Assert.Equal(300000, AlarmTimer(note).Interval);
            Assert.Equal(alarm, ((string)note.Tag).Substring(50, 13));
            Assert.Equal(new Point(120, 80), note.Location);
        }

        [Fact]
        public void ARingingNotesAlarmButton_ClearsTheOneTimeAlarmAndOpensTheAlarmDialog()
        {
            FormData note = Ring(Once(DateTime.Now));
            bool opened = false;
            Answer("FormSnzSet", f => Click(f, "btnSetAlarm"));
            Answer("FormArmSet", f =>
            {
                opened = true;
                Click(f, "btnCancel");
            });

            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            Assert.True(opened);
            // The one-time alarm is cleared before the alarm dialog opens, so cancelling that
            // dialog leaves it cleared.
            Assert.Equal("0000000000000", ((string)note.Tag).Substring(50, 13));
            Assert.False(main.ingPupOrDlg);
        }

        [Fact]
        public void DeletingARingingNote_AsksFirst_ThenRemovesItsFile()
        {
            FormData note = Ring(Once(DateTime.Now));
            Answer("FormSnzSet", f => Click(f, "btnDelThis"));
            AnswerMessage();

            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            // Deleting asks for confirmation first, and once it is confirmed the note is disposed
            // and its file removed.
            Assert.Equal(new[] { "このメモを削除します。よろしいですか？" }, messages);
            Assert.True(note.IsDisposed);
            Assert.Empty(NoteFiles());
            Assert.False(main.ingPupOrDlg);
        }

        [Fact]
        public void ClosingARingingWeeklyNote_KeepsItsAlarmForTheNextDay()
        {
            string weekly = Weekly(DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(-2));
            FormData note = Ring(weekly);
            Answer("FormSnzSet", f => Click(f, "btnThisClose"));

            Mouse(note, "Form_MouseUp", MouseButtons.Left, 5, 5);

            Assert.Equal(weekly, ((string)note.Tag).Substring(50, 13));
            Assert.True(AlarmTimer(note).Enabled);
            // The alarm time was two minutes ago with only today checked, so the next ring is
            // seven days on, less 110 to 181 seconds.
            Assert.InRange(AlarmTimer(note).Interval, 7 * 86400000 - 181000, 7 * 86400000 - 110000);
        }

        [Fact]
        public void TheSettingsScreen_LeavesTheTopmostNoteShown_AndTheHiddenNoteHidden()
        {
            WriteNote(NoteTag("20260101000001", topMost: '1'), "on top");
            WriteNote(NoteTag("20260101000002"), "plain");
            WriteNote(NoteTag("20260101000003", hidden: "_"), "hidden");
            Start();
            FormData plain = Note("20260101000002");

            // Opening the settings screen hides ordinary notes but leaves topmost notes shown.
            Click(plain, "ctmItmTopMenu");
            Assert.True(Note("20260101000001").Visible);
            Assert.False(plain.Visible);
            // Closing the settings screen brings the plain note back, keeps the hidden note hidden
            // and leaves the topmost note topmost.
            Click(main, "btnClose");

            Assert.True(plain.Visible);
            Assert.False(Note("20260101000003").Visible);
            Assert.True(Note("20260101000001").TopMost);
        }

        [Fact]
        public void TheDialogs_OpenBesideTheCursor_InsideTheWorkingArea()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;

            // Near the top-left corner of the working area, the 300 by 200 dialog is placed
            // exactly at the cursor.
            Assert.Equal(new[] { area.Left + 10, area.Top + 20 }, FormMain.GetBestLocation(300, 200, new Point(area.Left + 10, area.Top + 20)));
            // Near the bottom-right corner the dialog is moved to fit inside the area. With a
            // cursor 10 px from the right edge, x becomes Right - 310, that is the 300 px width
            // plus the 10 px gap. Likewise y becomes Bottom - 220.
            Assert.Equal(new[] { area.Right - 310, area.Bottom - 220 }, FormMain.GetBestLocation(300, 200, new Point(area.Right - 10, area.Bottom - 20)));
        }
    }
}
