using System;

namespace MediaCut
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.pnltop = new System.Windows.Forms.Panel();
            this.btn_min = new System.Windows.Forms.Button();
            this.btncolse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnllft = new System.Windows.Forms.Panel();
            this.btnvideosplit = new Sunny.UI.UIButton();
            this.lblcutinfo2 = new System.Windows.Forms.Label();
            this.lblcutinfo1 = new System.Windows.Forms.Label();
            this.txtdestfolder = new Sunny.UI.UITextBox();
            this.txtdebug = new Sunny.UI.UITextBox();
            this.chkprvw = new Sunny.UI.UICheckBox();
            this.btnsdestfolder = new Sunny.UI.UIButton();
            this.btnvideocut = new Sunny.UI.UIButton();
            this.txtsetup = new Sunny.UI.UITextBox();
            this.pnlbtm = new Sunny.UI.UIPanel();
            this.btnopen = new Sunny.UI.UIButton();
            this.lblfname = new System.Windows.Forms.Label();
            this.lblinfo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.axwmp = new AxWMPLib.AxWindowsMediaPlayer();
            this.pnltop.SuspendLayout();
            this.pnllft.SuspendLayout();
            this.pnlbtm.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axwmp)).BeginInit();
            this.SuspendLayout();
            // 
            // pnltop
            // 
            this.pnltop.BackColor = System.Drawing.SystemColors.Desktop;
            this.pnltop.Controls.Add(this.btn_min);
            this.pnltop.Controls.Add(this.btncolse);
            this.pnltop.Controls.Add(this.label1);
            this.pnltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnltop.Location = new System.Drawing.Point(0, 0);
            this.pnltop.Name = "pnltop";
            this.pnltop.Size = new System.Drawing.Size(660, 35);
            this.pnltop.TabIndex = 15;
            this.pnltop.DoubleClick += new System.EventHandler(this.pnltop_DoubleClick);
            this.pnltop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Main_MouseDown);
            this.pnltop.MouseEnter += new System.EventHandler(this.Main_MouseEnter);
            this.pnltop.MouseLeave += new System.EventHandler(this.Main_MouseLeave);
            this.pnltop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Main_MouseMove);
            this.pnltop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Main_MouseUp);
            // 
            // btn_min
            // 
            this.btn_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_min.FlatAppearance.BorderSize = 0;
            this.btn_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_min.Image = ((System.Drawing.Image)(resources.GetObject("btn_min.Image")));
            this.btn_min.Location = new System.Drawing.Point(608, 7);
            this.btn_min.Name = "btn_min";
            this.btn_min.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btn_min.Size = new System.Drawing.Size(20, 20);
            this.btn_min.TabIndex = 10;
            this.btn_min.UseVisualStyleBackColor = true;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // btncolse
            // 
            this.btncolse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btncolse.FlatAppearance.BorderSize = 0;
            this.btncolse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncolse.Image = ((System.Drawing.Image)(resources.GetObject("btncolse.Image")));
            this.btncolse.Location = new System.Drawing.Point(635, 6);
            this.btncolse.Name = "btncolse";
            this.btncolse.Size = new System.Drawing.Size(20, 20);
            this.btncolse.TabIndex = 11;
            this.btncolse.UseVisualStyleBackColor = true;
            this.btncolse.Click += new System.EventHandler(this.btncolse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "快剪辑-示例工作室出品-吾爱破解";
            // 
            // pnllft
            // 
            this.pnllft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnllft.Controls.Add(this.btnvideosplit);
            this.pnllft.Controls.Add(this.lblcutinfo2);
            this.pnllft.Controls.Add(this.lblcutinfo1);
            this.pnllft.Controls.Add(this.txtdestfolder);
            this.pnllft.Controls.Add(this.txtdebug);
            this.pnllft.Controls.Add(this.chkprvw);
            this.pnllft.Controls.Add(this.btnsdestfolder);
            this.pnllft.Controls.Add(this.btnvideocut);
            this.pnllft.Controls.Add(this.txtsetup);
            this.pnllft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnllft.Location = new System.Drawing.Point(456, 35);
            this.pnllft.Name = "pnllft";
            this.pnllft.Size = new System.Drawing.Size(204, 471);
            this.pnllft.TabIndex = 16;
            // 
            // btnvideosplit
            // 
            this.btnvideosplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnvideosplit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnvideosplit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnvideosplit.Location = new System.Drawing.Point(5, 348);
            this.btnvideosplit.Margin = new System.Windows.Forms.Padding(2);
            this.btnvideosplit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnvideosplit.Name = "btnvideosplit";
            this.btnvideosplit.Radius = 0;
            this.btnvideosplit.RectColor = System.Drawing.Color.White;
            this.btnvideosplit.Size = new System.Drawing.Size(187, 25);
            this.btnvideosplit.Style = Sunny.UI.UIStyle.Custom;
            this.btnvideosplit.StyleCustomMode = true;
            this.btnvideosplit.TabIndex = 73;
            this.btnvideosplit.Text = "仅分割";
            this.btnvideosplit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnvideosplit.Click += new System.EventHandler(this.btnvideosplit_Click);
            // 
            // lblcutinfo2
            // 
            this.lblcutinfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblcutinfo2.AutoSize = true;
            this.lblcutinfo2.Location = new System.Drawing.Point(9, 427);
            this.lblcutinfo2.Name = "lblcutinfo2";
            this.lblcutinfo2.Size = new System.Drawing.Size(17, 12);
            this.lblcutinfo2.TabIndex = 72;
            this.lblcutinfo2.Text = "  ";
            // 
            // lblcutinfo1
            // 
            this.lblcutinfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblcutinfo1.AutoSize = true;
            this.lblcutinfo1.Location = new System.Drawing.Point(9, 408);
            this.lblcutinfo1.Name = "lblcutinfo1";
            this.lblcutinfo1.Size = new System.Drawing.Size(17, 12);
            this.lblcutinfo1.TabIndex = 70;
            this.lblcutinfo1.Text = "  ";
            // 
            // txtdestfolder
            // 
            this.txtdestfolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtdestfolder.ButtonWidth = 100;
            this.txtdestfolder.CanEmpty = true;
            this.txtdestfolder.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtdestfolder.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtdestfolder.Location = new System.Drawing.Point(6, 316);
            this.txtdestfolder.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtdestfolder.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtdestfolder.Name = "txtdestfolder";
            this.txtdestfolder.Padding = new System.Windows.Forms.Padding(3);
            this.txtdestfolder.Radius = 0;
            this.txtdestfolder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.txtdestfolder.ScrollBarBackColor = System.Drawing.Color.Transparent;
            this.txtdestfolder.Size = new System.Drawing.Size(129, 25);
            this.txtdestfolder.Style = Sunny.UI.UIStyle.Custom;
            this.txtdestfolder.TabIndex = 39;
            this.txtdestfolder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtdestfolder.Watermark = "";
            this.txtdestfolder.WordWarp = false;
            // 
            // txtdebug
            // 
            this.txtdebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtdebug.ButtonWidth = 100;
            this.txtdebug.CanEmpty = true;
            this.txtdebug.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtdebug.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtdebug.Location = new System.Drawing.Point(6, 438);
            this.txtdebug.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtdebug.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtdebug.Multiline = true;
            this.txtdebug.Name = "txtdebug";
            this.txtdebug.Padding = new System.Windows.Forms.Padding(3);
            this.txtdebug.Radius = 0;
            this.txtdebug.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.txtdebug.Size = new System.Drawing.Size(187, 32);
            this.txtdebug.Style = Sunny.UI.UIStyle.Custom;
            this.txtdebug.TabIndex = 69;
            this.txtdebug.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtdebug.Visible = false;
            this.txtdebug.Watermark = "";
            this.txtdebug.WordWarp = false;
            // 
            // chkprvw
            // 
            this.chkprvw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.chkprvw.BackColor = System.Drawing.Color.Transparent;
            this.chkprvw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkprvw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkprvw.Location = new System.Drawing.Point(6, 286);
            this.chkprvw.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkprvw.Name = "chkprvw";
            this.chkprvw.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkprvw.Size = new System.Drawing.Size(192, 29);
            this.chkprvw.Style = Sunny.UI.UIStyle.Custom;
            this.chkprvw.TabIndex = 71;
            this.chkprvw.Text = "单击时间行跳转预览";
            // 
            // btnsdestfolder
            // 
            this.btnsdestfolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnsdestfolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnsdestfolder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsdestfolder.Location = new System.Drawing.Point(143, 316);
            this.btnsdestfolder.Margin = new System.Windows.Forms.Padding(2);
            this.btnsdestfolder.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnsdestfolder.Name = "btnsdestfolder";
            this.btnsdestfolder.Radius = 0;
            this.btnsdestfolder.RectColor = System.Drawing.Color.White;
            this.btnsdestfolder.Size = new System.Drawing.Size(49, 25);
            this.btnsdestfolder.Style = Sunny.UI.UIStyle.Custom;
            this.btnsdestfolder.StyleCustomMode = true;
            this.btnsdestfolder.TabIndex = 70;
            this.btnsdestfolder.Text = "保存";
            this.btnsdestfolder.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsdestfolder.Click += new System.EventHandler(this.btnsdestfolder_Click);
            // 
            // btnvideocut
            // 
            this.btnvideocut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnvideocut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnvideocut.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnvideocut.Location = new System.Drawing.Point(6, 378);
            this.btnvideocut.Margin = new System.Windows.Forms.Padding(2);
            this.btnvideocut.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnvideocut.Name = "btnvideocut";
            this.btnvideocut.Radius = 0;
            this.btnvideocut.RectColor = System.Drawing.Color.White;
            this.btnvideocut.Size = new System.Drawing.Size(187, 25);
            this.btnvideocut.Style = Sunny.UI.UIStyle.Custom;
            this.btnvideocut.StyleCustomMode = true;
            this.btnvideocut.TabIndex = 69;
            this.btnvideocut.Text = "开始剪辑合并";
            this.btnvideocut.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnvideocut.Click += new System.EventHandler(this.btnvideocut_Click);
            // 
            // txtsetup
            // 
            this.txtsetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtsetup.ButtonWidth = 100;
            this.txtsetup.CanEmpty = true;
            this.txtsetup.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtsetup.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtsetup.Location = new System.Drawing.Point(3, 3);
            this.txtsetup.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtsetup.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtsetup.Multiline = true;
            this.txtsetup.Name = "txtsetup";
            this.txtsetup.Padding = new System.Windows.Forms.Padding(3);
            this.txtsetup.Radius = 0;
            this.txtsetup.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.txtsetup.Size = new System.Drawing.Size(200, 280);
            this.txtsetup.Style = Sunny.UI.UIStyle.Custom;
            this.txtsetup.TabIndex = 38;
            this.txtsetup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtsetup.Watermark = "";
            this.txtsetup.WordWarp = false;
            this.txtsetup.Click += new System.EventHandler(this.txtsetup_Click);
            this.txtsetup.TextChanged += new System.EventHandler(this.txtsetup_TextChanged);
            // 
            // pnlbtm
            // 
            this.pnlbtm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlbtm.Controls.Add(this.btnopen);
            this.pnlbtm.Controls.Add(this.lblfname);
            this.pnlbtm.Controls.Add(this.lblinfo);
            this.pnlbtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbtm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlbtm.Location = new System.Drawing.Point(0, 464);
            this.pnlbtm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlbtm.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlbtm.Name = "pnlbtm";
            this.pnlbtm.Size = new System.Drawing.Size(456, 42);
            this.pnlbtm.TabIndex = 17;
            this.pnlbtm.Text = null;
            this.pnlbtm.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlbtm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlbtm_MouseClick);
            // 
            // btnopen
            // 
            this.btnopen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnopen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnopen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnopen.Location = new System.Drawing.Point(399, 7);
            this.btnopen.Margin = new System.Windows.Forms.Padding(2);
            this.btnopen.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnopen.Name = "btnopen";
            this.btnopen.Radius = 0;
            this.btnopen.RectColor = System.Drawing.Color.White;
            this.btnopen.Size = new System.Drawing.Size(51, 25);
            this.btnopen.Style = Sunny.UI.UIStyle.Custom;
            this.btnopen.StyleCustomMode = true;
            this.btnopen.TabIndex = 68;
            this.btnopen.Text = "打开";
            this.btnopen.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnopen.Click += new System.EventHandler(this.btnopen_Click);
            // 
            // lblfname
            // 
            this.lblfname.AutoSize = true;
            this.lblfname.Location = new System.Drawing.Point(12, 7);
            this.lblfname.Name = "lblfname";
            this.lblfname.Size = new System.Drawing.Size(20, 21);
            this.lblfname.TabIndex = 43;
            this.lblfname.Text = "  ";
            // 
            // lblinfo
            // 
            this.lblinfo.AutoSize = true;
            this.lblinfo.Location = new System.Drawing.Point(12, 24);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(20, 21);
            this.lblinfo.TabIndex = 44;
            this.lblinfo.Text = "  ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.axwmp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 429);
            this.panel2.TabIndex = 18;
            // 
            // axwmp
            // 
            this.axwmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axwmp.Enabled = true;
            this.axwmp.Location = new System.Drawing.Point(0, 0);
            this.axwmp.Name = "axwmp";
            this.axwmp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axwmp.OcxState")));
            this.axwmp.Size = new System.Drawing.Size(456, 429);
            this.axwmp.TabIndex = 0;
            this.axwmp.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axwmp_PlayStateChange);
            this.axwmp.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.axwmp_ClickEvent);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 506);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlbtm);
            this.Controls.Add(this.pnllft);
            this.Controls.Add(this.pnltop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Main";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Main_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Main_MouseDown);
            this.MouseEnter += new System.EventHandler(this.Main_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Main_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Main_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Main_MouseUp);
            this.pnltop.ResumeLayout(false);
            this.pnltop.PerformLayout();
            this.pnllft.ResumeLayout(false);
            this.pnllft.PerformLayout();
            this.pnlbtm.ResumeLayout(false);
            this.pnlbtm.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axwmp)).EndInit();
            this.ResumeLayout(false);

        }
        private Sunny.UI.UITextBox txtdestfolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnltop;
        private System.Windows.Forms.Button btncolse;
        private System.Windows.Forms.Panel pnllft;
        private Sunny.UI.UIButton btnsdestfolder;
        private Sunny.UI.UIButton btnvideocut;
        private Sunny.UI.UITextBox txtsetup;
        private System.Windows.Forms.Button btn_min;
        private Sunny.UI.UIPanel pnlbtm;
        private System.Windows.Forms.Panel panel2;
        private AxWMPLib.AxWindowsMediaPlayer axwmp;
        private Sunny.UI.UIButton btnopen;
        private System.Windows.Forms.Label lblfname;
        private System.Windows.Forms.Label lblinfo;
        private Sunny.UI.UITextBox txtdebug;
        private Sunny.UI.UICheckBox chkprvw;
        private System.Windows.Forms.Label lblcutinfo1;
        private System.Windows.Forms.Label lblcutinfo2;
        private Sunny.UI.UIButton btnvideosplit;
        #endregion

    }
}
