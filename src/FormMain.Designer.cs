namespace Welvirex
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbDragBtnRight = new System.Windows.Forms.CheckBox();
            this.ckbPlayAlmSound = new System.Windows.Forms.CheckBox();
            this.ckbAlarmOff = new System.Windows.Forms.CheckBox();
            this.labBkColor = new System.Windows.Forms.Label();
            this.btnBkColor = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckbDragBtnRight
            // 
            this.ckbDragBtnRight.AutoSize = true;
            this.ckbDragBtnRight.Location = new System.Drawing.Point(12, 12);
            this.ckbDragBtnRight.Name = "ckbDragBtnRight";
            this.ckbDragBtnRight.Size = new System.Drawing.Size(250, 19);
            this.ckbDragBtnRight.TabIndex = 0;
            this.ckbDragBtnRight.Text = "右ボタンのドラッグでメモを移動する";
            this.ckbDragBtnRight.UseVisualStyleBackColor = true;
            // 
            // ckbPlayAlmSound
            // 
            this.ckbPlayAlmSound.AutoSize = true;
            this.ckbPlayAlmSound.Location = new System.Drawing.Point(12, 37);
            this.ckbPlayAlmSound.Name = "ckbPlayAlmSound";
            this.ckbPlayAlmSound.Size = new System.Drawing.Size(250, 19);
            this.ckbPlayAlmSound.TabIndex = 1;
            this.ckbPlayAlmSound.Text = "アラーム時に音を鳴らす";
            this.ckbPlayAlmSound.UseVisualStyleBackColor = true;
            // 
            // ckbAlarmOff
            // 
            this.ckbAlarmOff.AutoSize = true;
            this.ckbAlarmOff.Location = new System.Drawing.Point(12, 62);
            this.ckbAlarmOff.Name = "ckbAlarmOff";
            this.ckbAlarmOff.Size = new System.Drawing.Size(250, 19);
            this.ckbAlarmOff.TabIndex = 2;
            this.ckbAlarmOff.Text = "アラームを一時停止する";
            this.ckbAlarmOff.UseVisualStyleBackColor = true;
            // 
            // labBkColor
            // 
            this.labBkColor.AutoSize = true;
            this.labBkColor.Location = new System.Drawing.Point(12, 92);
            this.labBkColor.Name = "labBkColor";
            this.labBkColor.Size = new System.Drawing.Size(140, 15);
            this.labBkColor.TabIndex = 3;
            this.labBkColor.Text = "新しいメモの背景色";
            // 
            // btnBkColor
            // 
            this.btnBkColor.Location = new System.Drawing.Point(170, 87);
            this.btnBkColor.Name = "btnBkColor";
            this.btnBkColor.Size = new System.Drawing.Size(92, 25);
            this.btnBkColor.TabIndex = 4;
            this.btnBkColor.Click += new System.EventHandler(this.BtnBkColor_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 31);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(142, 124);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 31);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(274, 167);
            this.Controls.Add(this.ckbDragBtnRight);
            this.Controls.Add(this.ckbPlayAlmSound);
            this.Controls.Add(this.ckbAlarmOff);
            this.Controls.Add(this.labBkColor);
            this.Controls.Add(this.btnBkColor);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Welvirex 設定画面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckbDragBtnRight;
        private System.Windows.Forms.CheckBox ckbPlayAlmSound;
        private System.Windows.Forms.CheckBox ckbAlarmOff;
        private System.Windows.Forms.Label labBkColor;
        private System.Windows.Forms.Button btnBkColor;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExit;
    }
}
