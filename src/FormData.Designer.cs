namespace Welvirex
{
    partial class FormData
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
            this.components = new System.ComponentModel.Container();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.ctmMnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmItmNewMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctmItmSetAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctmItmFontChange = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmBkChange = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmHideShow = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmHideThis = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmShowFront = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ctmItmPasteTextFmt = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ctmItmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmDeleteCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItmDeleteDo = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ctmItmTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lineAlmOn = new System.Windows.Forms.TextBox();
            this.ctmMnuRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.ContextMenuStrip = this.ctmMnuRightClick;
            this.richTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox.Location = new System.Drawing.Point(4, 5);
            this.richTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox.MaxLength = 9999;
            this.richTextBox.MinimumSize = new System.Drawing.Size(75, 50);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox.Size = new System.Drawing.Size(276, 174);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBox_LinkClicked);
            this.richTextBox.TextChanged += new System.EventHandler(this.RichTextBox_TextChanged);
            this.richTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RichTextBox_KeyDown);
            // 
            // ctmMnuRightClick
            // 
            this.ctmMnuRightClick.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctmMnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmItmNewMemo,
            this.ctmSeparator1,
            this.ctmItmSetAlarm,
            this.ctmSeparator2,
            this.ctmItmFontChange,
            this.ctmItmBkChange,
            this.ctmItmHideShow,
            this.ctmItmShowFront,
            this.ctmSeparator3,
            this.ctmItmPasteTextFmt,
            this.ctmSeparator4,
            this.ctmItmDelete,
            this.ctmSeparator5,
            this.ctmItmTopMenu});
            this.ctmMnuRightClick.Name = "contextMenuStrip";
            this.ctmMnuRightClick.Size = new System.Drawing.Size(187, 232);
            this.ctmMnuRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.CtmMnuRightClick_Opening);
            // 
            // ctmItmNewMemo
            // 
            this.ctmItmNewMemo.Name = "ctmItmNewMemo";
            this.ctmItmNewMemo.Size = new System.Drawing.Size(186, 22);
            this.ctmItmNewMemo.Text = "新しいメモを作成する";
            this.ctmItmNewMemo.Click += new System.EventHandler(this.CtmItmNewMemo_Click);
            // 
            // ctmSeparator1
            // 
            this.ctmSeparator1.Name = "ctmSeparator1";
            this.ctmSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // ctmItmSetAlarm
            // 
            this.ctmItmSetAlarm.Name = "ctmItmSetAlarm";
            this.ctmItmSetAlarm.Size = new System.Drawing.Size(186, 22);
            this.ctmItmSetAlarm.Text = "アラームを設定する";
            this.ctmItmSetAlarm.Click += new System.EventHandler(this.CtmItmSetAlarm_Click);
            // 
            // ctmSeparator2
            // 
            this.ctmSeparator2.Name = "ctmSeparator2";
            this.ctmSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // ctmItmFontChange
            // 
            this.ctmItmFontChange.Name = "ctmItmFontChange";
            this.ctmItmFontChange.Size = new System.Drawing.Size(186, 22);
            this.ctmItmFontChange.Text = "フォントを変更する";
            this.ctmItmFontChange.Click += new System.EventHandler(this.CtmItmFontChange_Click);
            // 
            // ctmItmBkChange
            // 
            this.ctmItmBkChange.Name = "ctmItmBkChange";
            this.ctmItmBkChange.Size = new System.Drawing.Size(186, 22);
            this.ctmItmBkChange.Text = "背景色を変更する";
            this.ctmItmBkChange.Click += new System.EventHandler(this.CtmItmBkChange_Click);
            // 
            // ctmItmHideShow
            // 
            this.ctmItmHideShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmItmHideThis,
            this.ctmItmShowAll});
            this.ctmItmHideShow.Name = "ctmItmHideShow";
            this.ctmItmHideShow.Size = new System.Drawing.Size(186, 22);
            this.ctmItmHideShow.Text = "非表示・再表示";
            // 
            // ctmItmHideThis
            // 
            this.ctmItmHideThis.Name = "ctmItmHideThis";
            this.ctmItmHideThis.Size = new System.Drawing.Size(199, 22);
            this.ctmItmHideThis.Text = "このメモを非表示メモにする";
            this.ctmItmHideThis.Click += new System.EventHandler(this.CtmItmHideThis_Click);
            // 
            // ctmItmShowAll
            // 
            this.ctmItmShowAll.Name = "ctmItmShowAll";
            this.ctmItmShowAll.Size = new System.Drawing.Size(199, 22);
            this.ctmItmShowAll.Text = "非表示メモを再表示する";
            this.ctmItmShowAll.Click += new System.EventHandler(this.CtmItmShowAll_Click);
            // 
            // ctmItmShowFront
            // 
            this.ctmItmShowFront.Name = "ctmItmShowFront";
            this.ctmItmShowFront.Size = new System.Drawing.Size(186, 22);
            this.ctmItmShowFront.Text = "常時最前面表示にする";
            this.ctmItmShowFront.Click += new System.EventHandler(this.CtmItmShowFront_Click);
            // 
            // ctmSeparator3
            // 
            this.ctmSeparator3.Name = "ctmSeparator3";
            this.ctmSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // ctmItmPasteTextFmt
            // 
            this.ctmItmPasteTextFmt.Name = "ctmItmPasteTextFmt";
            this.ctmItmPasteTextFmt.Size = new System.Drawing.Size(186, 22);
            this.ctmItmPasteTextFmt.Text = "テキスト形式で貼付ける";
            this.ctmItmPasteTextFmt.Click += new System.EventHandler(this.CtmItmPasteTextFmt_Click);
            // 
            // ctmSeparator4
            // 
            this.ctmSeparator4.Name = "ctmSeparator4";
            this.ctmSeparator4.Size = new System.Drawing.Size(183, 6);
            // 
            // ctmItmDelete
            // 
            this.ctmItmDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmItmDeleteCancel,
            this.ctmItmDeleteDo});
            this.ctmItmDelete.Name = "ctmItmDelete";
            this.ctmItmDelete.Size = new System.Drawing.Size(186, 22);
            this.ctmItmDelete.Text = "削除";
            // 
            // ctmItmDeleteCancel
            // 
            this.ctmItmDeleteCancel.Name = "ctmItmDeleteCancel";
            this.ctmItmDeleteCancel.Size = new System.Drawing.Size(161, 22);
            this.ctmItmDeleteCancel.Text = "やめる";
            // 
            // ctmItmDeleteDo
            // 
            this.ctmItmDeleteDo.Name = "ctmItmDeleteDo";
            this.ctmItmDeleteDo.Size = new System.Drawing.Size(161, 22);
            this.ctmItmDeleteDo.Text = "このメモを削除する";
            this.ctmItmDeleteDo.Click += new System.EventHandler(this.CtmItmDeleteDo_Click);
            // 
            // ctmSeparator5
            // 
            this.ctmSeparator5.Name = "ctmSeparator5";
            this.ctmSeparator5.Size = new System.Drawing.Size(183, 6);
            // 
            // ctmItmTopMenu
            // 
            this.ctmItmTopMenu.Name = "ctmItmTopMenu";
            this.ctmItmTopMenu.Size = new System.Drawing.Size(186, 22);
            this.ctmItmTopMenu.Text = "設定画面を開く";
            this.ctmItmTopMenu.Click += new System.EventHandler(this.CtmItmTopMenu_Click);
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // lineAlmOn
            // 
            this.lineAlmOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAlmOn.BackColor = System.Drawing.Color.Black;
            this.lineAlmOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lineAlmOn.Location = new System.Drawing.Point(4, 179);
            this.lineAlmOn.Margin = new System.Windows.Forms.Padding(0);
            this.lineAlmOn.Multiline = true;
            this.lineAlmOn.Name = "lineAlmOn";
            this.lineAlmOn.Size = new System.Drawing.Size(276, 3);
            this.lineAlmOn.TabIndex = 1;
            this.lineAlmOn.Visible = false;
            // 
            // FormData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(173)))));
            this.ClientSize = new System.Drawing.Size(284, 184);
            this.ControlBox = false;
            this.Controls.Add(this.lineAlmOn);
            this.Controls.Add(this.richTextBox);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(75, 50);
            this.Name = "FormData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.FormData_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormData_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ctmMnuRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.ContextMenuStrip ctmMnuRightClick;
        private System.Windows.Forms.ToolStripMenuItem ctmItmPasteTextFmt;
        private System.Windows.Forms.ToolStripMenuItem ctmItmFontChange;
        private System.Windows.Forms.ToolStripMenuItem ctmItmDelete;
        private System.Windows.Forms.ToolStripMenuItem ctmItmSetAlarm;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem ctmItmNewMemo;
        private System.Windows.Forms.ToolStripMenuItem ctmItmBkChange;
        private System.Windows.Forms.ToolStripMenuItem ctmItmTopMenu;
        private System.Windows.Forms.ToolStripSeparator ctmSeparator1;
        private System.Windows.Forms.ToolStripSeparator ctmSeparator2;
        private System.Windows.Forms.ToolStripSeparator ctmSeparator3;
        private System.Windows.Forms.ToolStripSeparator ctmSeparator4;
        private System.Windows.Forms.ToolStripSeparator ctmSeparator5;
        private System.Windows.Forms.ToolStripMenuItem ctmItmDeleteCancel;
        private System.Windows.Forms.ToolStripMenuItem ctmItmDeleteDo;
        private System.Windows.Forms.ToolStripMenuItem ctmItmHideShow;
        private System.Windows.Forms.ToolStripMenuItem ctmItmHideThis;
        private System.Windows.Forms.ToolStripMenuItem ctmItmShowAll;
        private System.Windows.Forms.ToolStripMenuItem ctmItmShowFront;
        internal System.Windows.Forms.TextBox lineAlmOn;
    }
}
