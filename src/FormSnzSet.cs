/*
 * Shows a small picker for a snooze interval plus three other exits, and reports the user's choice
 * through SnzScnd. Each button handler stores a code and closes the form: positive seconds for a
 * snooze, -1 to go to the alarm settings screen, -2 after a confirmed delete, and 0 for close and
 * stop. The caller reads SnzScnd once the form has closed. Closing in a way that runs no handler
 * leaves SnzScnd at its default of 0.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welvirex
{
    public partial class FormSnzSet : Form
    {
        /// <summary>
        /// スヌーズ設定フォーム
        /// </summary>
        public FormSnzSet()
        {
            InitializeComponent();

            // strSelect and slctdScnd are parallel arrays: the label at index i stands for
            // slctdScnd[i] seconds. For example, index 3 "10分後" maps to 600.
            strSelect[0] = "1分後";
            strSelect[1] = "3分後";
            strSelect[2] = "5分後";
            strSelect[3] = "10分後";
            strSelect[4] = "20分後";
            strSelect[5] = "30分後";
            strSelect[6] = "1時間後";
            strSelect[7] = "2時間後";
            strSelect[8] = "3時間後";
            slctdScnd[0] = 60;
            slctdScnd[1] = 180;
            slctdScnd[2] = 5 * 60;
            slctdScnd[3] = 10 * 60;
            slctdScnd[4] = 20 * 60;
            slctdScnd[5] = 30 * 60;
            slctdScnd[6] = 60 * 60;
            slctdScnd[7] = 60 * 60 * 2;
            slctdScnd[8] = 60 * 60 * 3;
            cmbSnzTime.Items.AddRange(strSelect);
            // The default pick is index 2, which is 5 minutes (300 seconds). Because the list is
            // DropDownList, the index stays within 0 to 8, so the lookup in btnSetSnooze_Click is
            // always in range.
            this.cmbSnzTime.SelectedIndex = 2;
        }

        /// <summary>
        /// スヌーズ時間
        /// </summary>
        public int SnzScnd { get; set; }

        /// <summary>
        /// 時間の選択肢文字列
        /// </summary>
        private readonly string[] strSelect = new string[9];

        /// <summary>
        /// スヌーズ秒選択肢
        /// </summary>
        private readonly int[] slctdScnd = new int[9];

        /// <summary>
        ///  コンテナに関する情報。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// スヌーズ設定フォーム表示時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSnzSet_Shown(object sender, EventArgs e)
        {
            // The returned array is read as left, then top. It is computed from this form's size
            // and the current cursor position.
            int[] best = FormMain.GetBestLocation(this.Width, this.Height, Cursor.Position);

            this.Left = best[0];
            this.Top = best[1];
            Activate();
        }

        /// <summary>
        /// スヌーズ設定ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSnooze_Click(object sender, EventArgs e)
        {
            this.SnzScnd = slctdScnd[cmbSnzTime.SelectedIndex] ;
            this.Close();
        }

        /// <summary>
        /// アラーム設定画面へボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetAlarm_Click(object sender, EventArgs e)
        {
            this.SnzScnd = -1;
            this.Close();
        }

        /// <summary>
        /// このメモを削除ボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelThis_Click(object sender, EventArgs e)
        {
            // Button2 (Cancel) is the default, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show
                (
                "このメモを削除します。よろしいですか？",
                "Welvirex",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2
                );

            // On Cancel, the form stays open and SnzScnd is not changed.
            if (result == DialogResult.OK )
            {
                this.SnzScnd = -2;
                this.Close();
            }
        }

        /// <summary>
        /// このメモを閉じるボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThisClose_Click(object sender, EventArgs e)
        {
            this.SnzScnd = 0;
            this.Close();
        }
    }
}
