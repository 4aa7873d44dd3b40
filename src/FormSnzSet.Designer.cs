namespace Welvirex
{
    partial class FormSnzSet
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームデザイン
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSnzSet));
            this.btnSetSnooze = new System.Windows.Forms.Button();
            this.cmbSnzTime = new System.Windows.Forms.ComboBox();
            this.btnSetAlarm = new System.Windows.Forms.Button();
            this.btnThisClose = new System.Windows.Forms.Button();
            this.labSnzFrame = new System.Windows.Forms.Label();
            this.btnDelThis = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSetSnooze
            // 
            this.btnSetSnooze.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetSnooze.Location = new System.Drawing.Point(118, 47);
            this.btnSetSnooze.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetSnooze.Name = "btnSetSnooze";
            this.btnSetSnooze.Size = new System.Drawing.Size(106, 55);
            this.btnSetSnooze.TabIndex = 0;
            this.btnSetSnooze.Text = "スヌーズ設定";
            this.btnSetSnooze.UseVisualStyleBackColor = true;
            this.btnSetSnooze.Click += new System.EventHandler(this.btnSetSnooze_Click);
            // 
            // cmbSnzTime
            // 
            this.cmbSnzTime.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSnzTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSnzTime.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSnzTime.FormattingEnabled = true;
            this.cmbSnzTime.ItemHeight = 20;
            this.cmbSnzTime.Location = new System.Drawing.Point(118, 15);
            this.cmbSnzTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbSnzTime.Name = "cmbSnzTime";
            this.cmbSnzTime.Size = new System.Drawing.Size(106, 28);
            this.cmbSnzTime.TabIndex = 1;
            // 
            // btnSetAlarm
            // 
            this.btnSetAlarm.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetAlarm.Location = new System.Drawing.Point(6, 7);
            this.btnSetAlarm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetAlarm.Name = "btnSetAlarm";
            this.btnSetAlarm.Size = new System.Drawing.Size(106, 31);
            this.btnSetAlarm.TabIndex = 2;
            this.btnSetAlarm.Text = "アラーム設定画面へ";
            this.btnSetAlarm.UseVisualStyleBackColor = true;
            this.btnSetAlarm.Click += new System.EventHandler(this.btnSetAlarm_Click);
            // 
            // btnThisClose
            // 
            this.btnThisClose.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnThisClose.Location = new System.Drawing.Point(6, 69);
            this.btnThisClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnThisClose.Name = "btnThisClose";
            this.btnThisClose.Size = new System.Drawing.Size(106, 38);
            this.btnThisClose.TabIndex = 3;
            this.btnThisClose.Text = "閉じる\r\n（アラーム停止）";
            this.btnThisClose.UseVisualStyleBackColor = true;
            this.btnThisClose.Click += new System.EventHandler(this.btnThisClose_Click);
            // 
            // labSnzFrame
            // 
            this.labSnzFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSnzFrame.Location = new System.Drawing.Point(115, 11);
            this.labSnzFrame.Name = "labSnzFrame";
            this.labSnzFrame.Size = new System.Drawing.Size(113, 94);
            this.labSnzFrame.TabIndex = 4;
            // 
            // btnDelThis
            // 
            this.btnDelThis.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelThis.Location = new System.Drawing.Point(6, 38);
            this.btnDelThis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelThis.Name = "btnDelThis";
            this.btnDelThis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDelThis.Size = new System.Drawing.Size(106, 31);
            this.btnDelThis.TabIndex = 5;
            this.btnDelThis.Text = "このメモを削除";
            this.btnDelThis.UseVisualStyleBackColor = true;
            this.btnDelThis.Click += new System.EventHandler(this.btnDelThis_Click);
            // 
            // FormSnzSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(235, 113);
            this.Controls.Add(this.btnDelThis);
            this.Controls.Add(this.btnThisClose);
            this.Controls.Add(this.btnSetAlarm);
            this.Controls.Add(this.cmbSnzTime);
            this.Controls.Add(this.btnSetSnooze);
            this.Controls.Add(this.labSnzFrame);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSnzSet";
            this.ShowInTaskbar = false;
            this.Text = "Welvirex";
            this.Shown += new System.EventHandler(this.FormSnzSet_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSetSnooze;
        private System.Windows.Forms.ComboBox cmbSnzTime;
        private System.Windows.Forms.Button btnSetAlarm;
        private System.Windows.Forms.Button btnThisClose;
        private System.Windows.Forms.Label labSnzFrame;
        private System.Windows.Forms.Button btnDelThis;
    }
}
