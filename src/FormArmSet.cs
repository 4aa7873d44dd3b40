/*
 * Shows a dialog for setting an alarm as one date and time, as chosen weekdays at a time of day,
 * or as unused, and returns the choice through StrDate and StrIntrval. On Shown it reads the
 * owner's Tag string, where character 50 is a mode flag and the data after it fills the pickers or
 * the weekday boxes. Save checks the active mode, writes both properties and closes, or shows an
 * error and stays open. The interval combo moves both pickers forward by a fixed number of
 * seconds, and the other handlers only switch controls on or off or change hover colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvirex
{
    public class FormArmSet : Form
    {
        private readonly FormMain _mForm;

        /// <summary>
        /// Copy of Owner.Tag taken on Shown; it is read only by fixed character positions from 50
        /// onward, so a Tag shorter than 51 characters makes Substring throw.
        /// </summary>
        private string strTag;

        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button btnSaveClose;
        private RadioButton rdbOnlyOne;
        private RadioButton rdbSlctWd;
        private RadioButton rdbNothing;
        private CheckBox ckbWd1;
        private CheckBox ckbWd2;
        private CheckBox ckbWd3;
        private CheckBox ckbWd4;
        private CheckBox ckbWd5;
        private CheckBox ckbWd6;
        private CheckBox ckbWd7;
        private CheckBox ckbWdAll;
        private GroupBox gpbInterval;
        private GroupBox grbWeekDay;
        private Label labClndrHide;
        private Label label2;
        private Label label3;
        private Button btnClockNow;
        private ComboBox cmbHowManyMin;
        private Label label4;
        private Label label1;

        /// <summary>
        /// After a one-time save it holds yyyyMMddHHmm from setedDateTime; after a weekday save it
        /// holds seven 0/1 flags for Monday to Sunday, "W" and HHmm, for example "1010100W0730".
        /// </summary>
        public string StrDate { get; set; }

        /// <summary>
        /// Seconds from now to the alarm as text, or "DoNothing"; Cancel closes without writing it.
        /// </summary>
        public string StrIntrval { get; set; }

        /// <summary>
        /// Combo captions; entry i pairs with slctdScnd[i], so the two arrays must keep the same
        /// order and length.
        /// </summary>
        private readonly string[] strSelect = new string[8];

        private readonly int[] slctdScnd = new int[8];

        private IContainer components = null;
        private Button btnCancel;

        /// <summary>
        /// The combo is filled after InitializeComponent because the control does not exist before
        /// it; index 0 selects the caption, which adds 0 seconds.
        /// </summary>
        public FormArmSet(FormMain mForm)
        {
            this._mForm = mForm;
            this.InitializeComponent();

            this.strSelect[0] = "(間隔設定)";
            this.strSelect[1] = "10分後";
            this.strSelect[2] = "30分後";
            this.strSelect[3] = "1時間後";
            this.strSelect[4] = "2時間後";
            this.strSelect[5] = "3時間後";
            this.strSelect[6] = "6時間後";
            this.strSelect[7] = "明日同刻";

            this.slctdScnd[0] = 0;
            this.slctdScnd[1] = 600;
            this.slctdScnd[2] = 1800;
            this.slctdScnd[3] = 3600;
            this.slctdScnd[4] = 7200;
            this.slctdScnd[5] = 10800;
            this.slctdScnd[6] = 21600;
            this.slctdScnd[7] = 86400;

            this.cmbHowManyMin.Items.AddRange(this.strSelect);
            this.cmbHowManyMin.SelectedIndex = 0;            
        }

        private void FormArmSet_Shown(object sender, EventArgs e)
        {
            Width = 345;
            Height = 200;
            // The two values returned are used as Left and Top, placing the dialog near the mouse
            // pointer.
            int[] WndwSlctd = FormMain.GetBestLocation(Width, Height, Cursor.Position);
            Left = WndwSlctd[0];
            Top = WndwSlctd[1];

            // The label is moved onto the date picker here, since its designer position lies
            // outside the visible window.
            this.labClndrHide.Size = this.dateTimePicker1.Size;
            this.labClndrHide.Location = this.dateTimePicker1.Location;
            this.labClndrHide.Visible = false;

            this.strTag = (string)Owner.Tag;
            string almKind = this.strTag.Substring(50, 1);

            if (almKind == "0")
            {
                this.rdbOnlyOne.Checked = true;
                this.grbWeekDay.Enabled = false;
            }
            else if (almKind == "1")
            {
                // Characters 51 to 62 are read as yyyyMMddHHmm; "00" is appended because the
                // format also expects seconds.
                DateTime tm = DateTime.ParseExact(this.strTag.Substring(51, 12) + "00", "yyyyMMddHHmmss", null);
                this.dateTimePicker1.Value = tm;
                this.dateTimePicker2.Value = tm;

                this.rdbOnlyOne.Checked = true;
                this.grbWeekDay.Enabled = false;
            }
            else if (almKind == "2")
            {
                // Characters 51 to 57 are the flags for ckbWd1 to ckbWd7, the same layout that
                // btnSaveClose_Click builds after the "2" flag.
                for (byte i = 1; i <= 7; i++)
                {
                    Control[] cnl = this.Controls.Find("ckbWd" + i.ToString(), true);
                    ((CheckBox)cnl[0]).Checked = this.strTag.Substring(50 + i, 1) == "1";
                }

                // Characters 59 to 62 are HHmm; the date part of the parsed value is today and is
                // ignored, as dateTimePicker2 shows only the time.
                DateTime tm = DateTime.ParseExact(this.strTag.Substring(59, 4) + "00", "HHmmss", null);
                this.dateTimePicker2.Value = tm;

                this.rdbSlctWd.Checked = true;
                this.labClndrHide.Visible = true;
            }

            this.dateTimePicker2.Focus();
        }

        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            if (this.rdbOnlyOne.Checked == true)
            {
                // Example: now 10:00:30 and pickers at 10:01 give 30 seconds and the one-minute
                // message; 10:02 gives 90 and is accepted. Because DateTime.Now has sub-second
                // precision, the saved text can contain a fractional part.
                double dblScnd = (this.setedDateTime() - DateTime.Now).TotalSeconds;
                if (dblScnd >= 60)
                {
                    this.StrIntrval = dblScnd.ToString();
                    this.Close();
                }
                else if (dblScnd > 0)
                {
                    this.MsgboxShow("１分以上の間隔が必要です。");
                }
                else        // dblScnd <= 0
                {
                    this.MsgboxShow("過去の日時はセットできません。");
                }
            }

            else if (this.rdbSlctWd.Checked == true)          // SlctWd
            {
                // Cleared first so the seven flags are not appended to a value left by an earlier
                // save or by setedDateTime.
                this.StrDate = "";
                for (byte i = 1; i <= 7; i++)
                {
                    Control[] cnl = this.Controls.Find("ckbWd" + i.ToString(), true);
                    this.StrDate += ((CheckBox)cnl[0]).Checked ? "1" : "0";
                }

                // With no day checked the dialog stays open and StrIntrval is not written.
                if (this.StrDate == "0000000")
                {
                    this.MsgboxShow("いずれの曜日もチェックが入っていません。");
                }
                else
                {
                    this.StrDate += "W";
                    this.StrDate += this.dateTimePicker2.Value.ToString("HHmm");

                    // The leading "2" matches the mode flag read in FormArmSet_Shown, so the
                    // string passed here has the same flag-then-data shape as the Tag.
                    this.StrIntrval = FormMain.GetSecndToNextDayOfWeek("2" + this.StrDate).ToString();

                    this.Close();
                }
            }

            else         // Nothing
            {
                this.StrIntrval = "DoNothing";
                this.Close();
            }
        }

        /// <summary>
        /// Every control is first re-enabled and the cover label hidden, then each mode turns off
        /// only what it does not use.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Enabled = true;
            this.dateTimePicker2.Enabled = true;
            this.grbWeekDay.Enabled = true;
            this.labClndrHide.Visible = false;

            if (this.rdbOnlyOne.Checked == true)
            {
                this.grbWeekDay.Enabled = false;
            }
            else if (this.rdbSlctWd.Checked == true)
            {
                // The label is sized and placed over dateTimePicker1 in FormArmSet_Shown, so in
                // weekday mode it covers the date, which that mode does not use.
                this.labClndrHide.Visible = true;
            }
            else if (this.rdbNothing.Checked == true)
            {
                this.dateTimePicker1.Enabled = false;
                this.dateTimePicker2.Enabled = false;
                this.grbWeekDay.Enabled = false;
            }
        }

        /// <summary>
        /// The offset is added to the current picker values, not to the clock. Example: pickers at
        /// 23:50 and "30分後" give 00:20 of the next day, so the date picker changes too. Picking the
        /// same entry again adds the offset again.
        /// </summary>
        private void cmbHowManyMin_DropDownClosed(object sender, EventArgs e)
        {
            TimeSpan timeSpn = new TimeSpan(0, 0, 0, this.slctdScnd[this.cmbHowManyMin.SelectedIndex]);
            DateTime dtRslt = this.setedDateTime() + timeSpn;
            this.dateTimePicker1.Value = dtRslt;
            this.dateTimePicker2.Value = dtRslt;
        }

        /// <summary>
        /// Unchecking "毎日" also clears all seven days, not only the ones it set.
        /// </summary>
        private void ckbWdAll_CheckedChanged(object sender, EventArgs e)
        {
            for (byte i = 1; i <= 7; i++)
            {
                Control[] cnl = this.Controls.Find("ckbWd" + i.ToString(), true);
                ((CheckBox)cnl[0]).Checked = this.ckbWdAll.Checked;
            }
        }

        private void btnClockNow_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Value = DateTime.Now;
            this.dateTimePicker2.Value = DateTime.Now;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Joins the date of dateTimePicker1 with the time of dateTimePicker2 at zero seconds, and
        /// as a side effect overwrites StrDate with the 12-digit value.
        /// </summary>
        private DateTime setedDateTime()
        {
            this.StrDate = this.dateTimePicker1.Value.ToString("yyyyMMdd") + this.dateTimePicker2.Value.ToString("HHmm");
            return DateTime.ParseExact(this.StrDate + "00", "yyyyMMddHHmmss", null);
        }

        private void MsgboxShow(string msg)
        {
            MessageBox.Show(msg, "Welvirex", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// The four hover handlers below highlight a check box or radio button while the pointer is
        /// over it and restore the control colour when it leaves.
        /// </summary>
        private void checkBox_MouseEnter(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            cb.BackColor = SystemColors.GradientInactiveCaption;
        }
        private void checkBox_MouseLeave(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            cb.BackColor = SystemColors.Control;
        }
        private void radioButton_MouseEnter(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            rb.BackColor = SystemColors.GradientInactiveCaption;
        }
        private void radioButton_MouseLeave(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            rb.BackColor = SystemColors.Control;
        }
        /// <summary>
        /// Shows the picker text in bold while the pointer is over it; the leave handler below
        /// restores the regular style.
        /// </summary>
        private void dateTimePicker_MouseEnter(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            Font oldFont = dtp.Font;
            dtp.Font = new Font(oldFont, FontStyle.Bold);
            // 置き換えたフォントを解放する
            if (dtp.Font != oldFont) oldFont.Dispose();
        }
        private void dateTimePicker_MouseLeave(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            Font oldFont = dtp.Font;
            dtp.Font = new Font(oldFont, FontStyle.Regular);
            // 置き換えたフォントを解放する
            if (dtp.Font != oldFont) oldFont.Dispose();
        }

        /// <summary>
        /// Releases the designer's component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. labClndrHide, label2 and label3 sit below the 161-pixel client height
        /// set here, and btnCancel also serves as CancelButton, so Esc closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormArmSet));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnSaveClose = new System.Windows.Forms.Button();
            this.rdbOnlyOne = new System.Windows.Forms.RadioButton();
            this.rdbSlctWd = new System.Windows.Forms.RadioButton();
            this.rdbNothing = new System.Windows.Forms.RadioButton();
            this.ckbWd1 = new System.Windows.Forms.CheckBox();
            this.ckbWd2 = new System.Windows.Forms.CheckBox();
            this.ckbWd3 = new System.Windows.Forms.CheckBox();
            this.ckbWd4 = new System.Windows.Forms.CheckBox();
            this.ckbWd5 = new System.Windows.Forms.CheckBox();
            this.ckbWd6 = new System.Windows.Forms.CheckBox();
            this.ckbWd7 = new System.Windows.Forms.CheckBox();
            this.ckbWdAll = new System.Windows.Forms.CheckBox();
            this.gpbInterval = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grbWeekDay = new System.Windows.Forms.GroupBox();
            this.labClndrHide = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClockNow = new System.Windows.Forms.Button();
            this.cmbHowManyMin = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpbInterval.SuspendLayout();
            this.grbWeekDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.CustomFormat = "  yyyy/MM/dd";
            this.dateTimePicker1.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dateTimePicker1.Location = new System.Drawing.Point(9, 10);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker1.MinDate = new DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 27);
            this.dateTimePicker1.TabIndex = 0;
            this.dateTimePicker1.MouseEnter += dateTimePicker_MouseEnter;
            this.dateTimePicker1.MouseLeave += dateTimePicker_MouseLeave;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "  HH:mm";
            this.dateTimePicker2.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dateTimePicker2.Location = new System.Drawing.Point(146, 10);
            this.dateTimePicker2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(74, 27);
            this.dateTimePicker2.TabIndex = 1;
            this.dateTimePicker2.MouseEnter += dateTimePicker_MouseEnter;
            this.dateTimePicker2.MouseLeave += dateTimePicker_MouseLeave;
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveClose.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveClose.Location = new System.Drawing.Point(5, 117);
            this.btnSaveClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(221, 40);
            this.btnSaveClose.TabIndex = 15;
            this.btnSaveClose.Text = "保存して閉じる";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // rdbOnlyOne
            // 
            this.rdbOnlyOne.AutoSize = true;
            this.rdbOnlyOne.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdbOnlyOne.Location = new System.Drawing.Point(8, 16);
            this.rdbOnlyOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbOnlyOne.Name = "rdbOnlyOne";
            this.rdbOnlyOne.Size = new System.Drawing.Size(64, 19);
            this.rdbOnlyOne.TabIndex = 4;
            this.rdbOnlyOne.TabStop = true;
            this.rdbOnlyOne.Text = "1回のみ";
            this.rdbOnlyOne.UseVisualStyleBackColor = true;
            this.rdbOnlyOne.Click += new System.EventHandler(this.radioButton_Click);
            this.rdbOnlyOne.MouseEnter += radioButton_MouseEnter;
            this.rdbOnlyOne.MouseLeave += radioButton_MouseLeave;
            // 
            // rdbSlctWd
            // 
            this.rdbSlctWd.AutoSize = true;
            this.rdbSlctWd.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdbSlctWd.Location = new System.Drawing.Point(8, 39);
            this.rdbSlctWd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbSlctWd.Name = "rdbSlctWd";
            this.rdbSlctWd.Size = new System.Drawing.Size(73, 19);
            this.rdbSlctWd.TabIndex = 5;
            this.rdbSlctWd.TabStop = true;
            this.rdbSlctWd.Text = "曜日指定";
            this.rdbSlctWd.UseVisualStyleBackColor = true;
            this.rdbSlctWd.Click += new System.EventHandler(this.radioButton_Click);
            this.rdbSlctWd.MouseEnter += radioButton_MouseEnter;
            this.rdbSlctWd.MouseLeave += radioButton_MouseLeave;
            // 
            // rdbNothing
            // 
            this.rdbNothing.AutoSize = true;
            this.rdbNothing.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdbNothing.Location = new System.Drawing.Point(8, 62);
            this.rdbNothing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbNothing.Name = "rdbNothing";
            this.rdbNothing.Size = new System.Drawing.Size(77, 19);
            this.rdbNothing.TabIndex = 6;
            this.rdbNothing.TabStop = true;
            this.rdbNothing.Text = "使用しない";
            this.rdbNothing.UseVisualStyleBackColor = true;
            this.rdbNothing.Click += new System.EventHandler(this.radioButton_Click);
            this.rdbNothing.MouseEnter += radioButton_MouseEnter;
            this.rdbNothing.MouseLeave += radioButton_MouseLeave;
            // 
            // ckbWd1
            // 
            this.ckbWd1.AutoSize = true;
            this.ckbWd1.BackColor = System.Drawing.SystemColors.Control;
            this.ckbWd1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd1.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd1.Location = new System.Drawing.Point(6, 15);
            this.ckbWd1.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd1.Name = "ckbWd1";
            this.ckbWd1.Size = new System.Drawing.Size(23, 33);
            this.ckbWd1.TabIndex = 7;
            this.ckbWd1.Text = "月";
            this.ckbWd1.UseVisualStyleBackColor = false;
            this.ckbWd1.MouseEnter += checkBox_MouseEnter;
            this.ckbWd1.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd2
            // 
            this.ckbWd2.AutoSize = true;
            this.ckbWd2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd2.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd2.Location = new System.Drawing.Point(31, 15);
            this.ckbWd2.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd2.Name = "ckbWd2";
            this.ckbWd2.Size = new System.Drawing.Size(23, 33);
            this.ckbWd2.TabIndex = 8;
            this.ckbWd2.Text = "火";
            this.ckbWd2.UseVisualStyleBackColor = true;
            this.ckbWd2.MouseEnter += checkBox_MouseEnter;
            this.ckbWd2.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd3
            // 
            this.ckbWd3.AutoSize = true;
            this.ckbWd3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd3.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd3.Location = new System.Drawing.Point(56, 15);
            this.ckbWd3.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd3.Name = "ckbWd3";
            this.ckbWd3.Size = new System.Drawing.Size(23, 33);
            this.ckbWd3.TabIndex = 9;
            this.ckbWd3.Text = "水";
            this.ckbWd3.UseVisualStyleBackColor = true;
            this.ckbWd3.MouseEnter += checkBox_MouseEnter;
            this.ckbWd3.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd4
            // 
            this.ckbWd4.AutoSize = true;
            this.ckbWd4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd4.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd4.Location = new System.Drawing.Point(81, 15);
            this.ckbWd4.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd4.Name = "ckbWd4";
            this.ckbWd4.Size = new System.Drawing.Size(23, 33);
            this.ckbWd4.TabIndex = 10;
            this.ckbWd4.Text = "木";
            this.ckbWd4.UseVisualStyleBackColor = true;
            this.ckbWd4.MouseEnter += checkBox_MouseEnter;
            this.ckbWd4.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd5
            // 
            this.ckbWd5.AutoSize = true;
            this.ckbWd5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd5.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd5.Location = new System.Drawing.Point(106, 15);
            this.ckbWd5.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd5.Name = "ckbWd5";
            this.ckbWd5.Size = new System.Drawing.Size(23, 33);
            this.ckbWd5.TabIndex = 11;
            this.ckbWd5.Text = "金";
            this.ckbWd5.UseVisualStyleBackColor = true;
            this.ckbWd5.MouseEnter += checkBox_MouseEnter;
            this.ckbWd5.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd6
            // 
            this.ckbWd6.AutoSize = true;
            this.ckbWd6.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd6.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd6.Location = new System.Drawing.Point(131, 15);
            this.ckbWd6.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd6.Name = "ckbWd6";
            this.ckbWd6.Size = new System.Drawing.Size(23, 33);
            this.ckbWd6.TabIndex = 12;
            this.ckbWd6.Text = "土";
            this.ckbWd6.UseVisualStyleBackColor = true;
            this.ckbWd6.MouseEnter += checkBox_MouseEnter;
            this.ckbWd6.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWd7
            // 
            this.ckbWd7.AutoSize = true;
            this.ckbWd7.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWd7.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWd7.Location = new System.Drawing.Point(156, 15);
            this.ckbWd7.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWd7.Name = "ckbWd7";
            this.ckbWd7.Size = new System.Drawing.Size(23, 33);
            this.ckbWd7.TabIndex = 13;
            this.ckbWd7.Text = "日";
            this.ckbWd7.UseVisualStyleBackColor = true;
            this.ckbWd7.MouseEnter += checkBox_MouseEnter;
            this.ckbWd7.MouseLeave += checkBox_MouseLeave;
            // 
            // ckbWdAll
            // 
            this.ckbWdAll.AutoSize = true;
            this.ckbWdAll.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckbWdAll.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbWdAll.Location = new System.Drawing.Point(182, 15);
            this.ckbWdAll.Margin = new System.Windows.Forms.Padding(0);
            this.ckbWdAll.Name = "ckbWdAll";
            this.ckbWdAll.Size = new System.Drawing.Size(35, 33);
            this.ckbWdAll.TabIndex = 14;
            this.ckbWdAll.Text = "毎日";
            this.ckbWdAll.UseVisualStyleBackColor = true;
            this.ckbWdAll.CheckedChanged += new System.EventHandler(this.ckbWdAll_CheckedChanged);
            this.ckbWdAll.MouseEnter += checkBox_MouseEnter;
            this.ckbWdAll.MouseLeave += checkBox_MouseLeave;
            // 
            // gpbInterval
            // 
            this.gpbInterval.Controls.Add(this.rdbOnlyOne);
            this.gpbInterval.Controls.Add(this.rdbSlctWd);
            this.gpbInterval.Controls.Add(this.rdbNothing);
            this.gpbInterval.Controls.Add(this.label4);
            this.gpbInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpbInterval.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpbInterval.Location = new System.Drawing.Point(231, 34);
            this.gpbInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbInterval.Name = "gpbInterval";
            this.gpbInterval.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbInterval.Size = new System.Drawing.Size(92, 90);
            this.gpbInterval.TabIndex = 14;
            this.gpbInterval.TabStop = false;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = FlatStyle.Popup;
            this.label4.Location = new System.Drawing.Point(0, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 84);
            this.label4.TabIndex = 23;
            // 
            // grbWeekDay
            // 
            this.grbWeekDay.Controls.Add(this.ckbWdAll);
            this.grbWeekDay.Controls.Add(this.ckbWd1);
            this.grbWeekDay.Controls.Add(this.ckbWd7);
            this.grbWeekDay.Controls.Add(this.ckbWd2);
            this.grbWeekDay.Controls.Add(this.ckbWd6);
            this.grbWeekDay.Controls.Add(this.ckbWd3);
            this.grbWeekDay.Controls.Add(this.ckbWd5);
            this.grbWeekDay.Controls.Add(this.ckbWd4);
            this.grbWeekDay.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbWeekDay.Location = new System.Drawing.Point(6, 60);
            this.grbWeekDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbWeekDay.Name = "grbWeekDay";
            this.grbWeekDay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbWeekDay.Size = new System.Drawing.Size(219, 53);
            this.grbWeekDay.TabIndex = 15;
            this.grbWeekDay.TabStop = false;
            // 
            // labClndrHide
            // 
            this.labClndrHide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labClndrHide.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labClndrHide.Location = new System.Drawing.Point(24, 267);
            this.labClndrHide.Name = "labClndrHide";
            this.labClndrHide.Size = new System.Drawing.Size(144, 21);
            this.labClndrHide.TabIndex = 16;
            this.labClndrHide.Text = "----------------------";
            this.labClndrHide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(323, 46);
            this.label2.TabIndex = 17;
            this.label2.Text = "↓このラベルを「曜日指定」の時に年月日の上に被せる\r\n（サイズは年月日入力ボックスと同じ。Showイベントでコードで場所を入力ボックスと同じに指定する）";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(9, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(342, 22);
            this.label3.TabIndex = 18;
            this.label3.Text = "~~~サイズは392、198のコード上で設定~~~";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClockNow
            // 
            this.btnClockNow.BackColor = System.Drawing.SystemColors.Control;
            this.btnClockNow.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClockNow.Location = new System.Drawing.Point(8, 40);
            this.btnClockNow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClockNow.Name = "btnClockNow";
            this.btnClockNow.Size = new System.Drawing.Size(213, 24);
            this.btnClockNow.TabIndex = 3;
            this.btnClockNow.Text = "↑ 今の日時に直す↑";
            this.btnClockNow.UseVisualStyleBackColor = true;
            this.btnClockNow.Click += new System.EventHandler(this.btnClockNow_Click);
            // 
            // cmbHowManyMin
            // 
            this.cmbHowManyMin.BackColor = System.Drawing.SystemColors.Window;
            this.cmbHowManyMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHowManyMin.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbHowManyMin.FormattingEnabled = true;
            this.cmbHowManyMin.ItemHeight = 17;
            this.cmbHowManyMin.Location = new System.Drawing.Point(236, 11);
            this.cmbHowManyMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbHowManyMin.Name = "cmbHowManyMin";
            this.cmbHowManyMin.Size = new System.Drawing.Size(86, 25);
            this.cmbHowManyMin.TabIndex = 2;
            this.cmbHowManyMin.TabStop = false;
            this.cmbHowManyMin.DropDownClosed += new System.EventHandler(this.cmbHowManyMin_DropDownClosed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "←";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(230, 126);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 31);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormArmSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 161);
            this.Controls.Add(this.cmbHowManyMin);
            this.Controls.Add(this.btnClockNow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labClndrHide);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.gpbInterval);
            this.Controls.Add(this.grbWeekDay);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArmSet";
            this.ShowInTaskbar = false;
            this.Text = "Welvirex";
            this.Shown += new System.EventHandler(this.FormArmSet_Shown);
            this.gpbInterval.ResumeLayout(false);
            this.gpbInterval.PerformLayout();
            this.grbWeekDay.ResumeLayout(false);
            this.grbWeekDay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
