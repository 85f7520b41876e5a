/*
 * Shows a fixed-size window whose docked, auto-scrolling panel holds four group boxes and a
 * closing label, each group with text labels and pictures loaded from the form's resources. The
 * constructor builds the controls first, then hooks the panel's mouse wheel to its own handler.
 * That handler moves the panel's vertical scroll in steps of 10. The Shown handler focuses the
 * panel so that wheel input reaches it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sharingWin {

    public class FrmXpWin10 : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnXpWin10;
        
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.PictureBox pbS1;

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.GroupBox gb0;
        private System.Windows.Forms.PictureBox pbE3;
        private System.Windows.Forms.PictureBox pbE2;
        private System.Windows.Forms.PictureBox pbE1;
        private System.Windows.Forms.Label lblE3;
        private System.Windows.Forms.Label lblE2;
        private System.Windows.Forms.Label lblE1;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.PictureBox pbC6;
        private System.Windows.Forms.PictureBox pbC5;
        private System.Windows.Forms.PictureBox pbC4;
        private System.Windows.Forms.PictureBox pbC3;
        private System.Windows.Forms.PictureBox pbC2;
        private System.Windows.Forms.Label lblC7;
        private System.Windows.Forms.PictureBox pbC1;
        private System.Windows.Forms.Label lblC6;
        private System.Windows.Forms.Label lblC5;
        private System.Windows.Forms.Label lblC4;
        private System.Windows.Forms.Label lblC3;
        private System.Windows.Forms.Label lblC2;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.Label lblFinal;
        /// <summary>
        /// Holds the scroll value set by the last wheel step. It starts at -1 so the first downward
        /// step never matches it.
        /// </summary>
        private int lastPanelVerticalScrollValue = -1;
        
        public FrmXpWin10() {
            InitializeComponent();
            pnXpWin10.MouseWheel += new MouseEventHandler(PnXpWin10_MouseWheel);
        }
        
        private void PnXpWin10_MouseWheel(object sender, MouseEventArgs e)
        {
            if (pnXpWin10.VerticalScroll.Visible)
            {
                // Skips an upward turn when already at the top.
                if ((pnXpWin10.VerticalScroll.Value != 0) || (e.Delta <= 0))
                {
                    // Skips a downward turn when the value has not moved since the last step.
                    // Example: at 100 with Delta -120, the sign is -1 and the value becomes 110;
                    // at 5 with Delta 120 it becomes Max(0, -5) = 0.
                    if ((pnXpWin10.VerticalScroll.Value != lastPanelVerticalScrollValue) || (e.Delta >= 0))
                    {
                        // An upward turn (positive Delta) scrolls up and a downward one down, never
                        // past the top.
                        pnXpWin10.VerticalScroll.Value = Math.Max(0, pnXpWin10.VerticalScroll.Value - Math.Sign(e.Delta) * 10);
                        // Records the value after the step for the check above on the next turn.
                        this.lastPanelVerticalScrollValue = pnXpWin10.VerticalScroll.Value;
                        pnXpWin10.Refresh();
                        pnXpWin10.Invalidate();
                        pnXpWin10.Update();
                    }
                }
            }
        }
        
        private void FrmXpWin10_Shown(object sender, EventArgs e)
        {
            // Wheel input goes to the focused control, so the panel must hold focus for the
            // handler to run.
            this.pnXpWin10.Focus();
        }
        
        protected override void Dispose(bool disposing) {
            // Disposes the container's components only on an explicit dispose.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXpWin10));
            this.pnXpWin10 = new System.Windows.Forms.Panel();
            this.lblFinal = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.pbC6 = new System.Windows.Forms.PictureBox();
            this.pbC5 = new System.Windows.Forms.PictureBox();
            this.pbC4 = new System.Windows.Forms.PictureBox();
            this.pbC3 = new System.Windows.Forms.PictureBox();
            this.pbC2 = new System.Windows.Forms.PictureBox();
            this.lblC7 = new System.Windows.Forms.Label();
            this.pbC1 = new System.Windows.Forms.PictureBox();
            this.lblC6 = new System.Windows.Forms.Label();
            this.lblC5 = new System.Windows.Forms.Label();
            this.lblC4 = new System.Windows.Forms.Label();
            this.lblC3 = new System.Windows.Forms.Label();
            this.lblC2 = new System.Windows.Forms.Label();
            this.lblC1 = new System.Windows.Forms.Label();
            this.gb0 = new System.Windows.Forms.GroupBox();
            this.pbE3 = new System.Windows.Forms.PictureBox();
            this.pbE2 = new System.Windows.Forms.PictureBox();
            this.pbE1 = new System.Windows.Forms.PictureBox();
            this.lblE3 = new System.Windows.Forms.Label();
            this.lblE2 = new System.Windows.Forms.Label();
            this.lblE1 = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lblS1 = new System.Windows.Forms.Label();
            this.pbS1 = new System.Windows.Forms.PictureBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lblF1 = new System.Windows.Forms.Label();
            this.pnXpWin10.SuspendLayout();
            this.gb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC1)).BeginInit();
            this.gb0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbE3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE1)).BeginInit();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbS1)).BeginInit();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnXpWin10
            // 
            this.pnXpWin10.AutoScroll = true;
            this.pnXpWin10.Controls.Add(this.lblFinal);
            this.pnXpWin10.Controls.Add(this.gb3);
            this.pnXpWin10.Controls.Add(this.gb0);
            this.pnXpWin10.Controls.Add(this.gb2);
            this.pnXpWin10.Controls.Add(this.gb1);
            this.pnXpWin10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnXpWin10.Location = new System.Drawing.Point(0, 0);
            this.pnXpWin10.Name = "pnXpWin10";
            this.pnXpWin10.Size = new System.Drawing.Size(1014, 771);
            this.pnXpWin10.TabIndex = 0;
            // 
            // lblFinal
            // 
            this.lblFinal.AutoSize = true;
            this.lblFinal.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinal.ForeColor = System.Drawing.Color.Blue;
            this.lblFinal.Location = new System.Drawing.Point(6, 5241);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.Size = new System.Drawing.Size(472, 22);
            this.lblFinal.TabIndex = 6;
            this.lblFinal.Text = "以上方法已在win10、win11上亲测，绝对可行。";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.pbC6);
            this.gb3.Controls.Add(this.pbC5);
            this.gb3.Controls.Add(this.pbC4);
            this.gb3.Controls.Add(this.pbC3);
            this.gb3.Controls.Add(this.pbC2);
            this.gb3.Controls.Add(this.lblC7);
            this.gb3.Controls.Add(this.pbC1);
            this.gb3.Controls.Add(this.lblC6);
            this.gb3.Controls.Add(this.lblC5);
            this.gb3.Controls.Add(this.lblC4);
            this.gb3.Controls.Add(this.lblC3);
            this.gb3.Controls.Add(this.lblC2);
            this.gb3.Controls.Add(this.lblC1);
            this.gb3.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb3.ForeColor = System.Drawing.Color.Blue;
            this.gb3.Location = new System.Drawing.Point(6, 2393);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(989, 2823);
            this.gb3.TabIndex = 5;
            this.gb3.TabStop = false;
            this.gb3.Text = "三、xp客户端连接方法";
            // 
            // pbC6
            // 
            this.pbC6.Image = ((System.Drawing.Image)(resources.GetObject("pbC6.Image")));
            this.pbC6.Location = new System.Drawing.Point(6, 2395);
            this.pbC6.Name = "pbC6";
            this.pbC6.Size = new System.Drawing.Size(503, 375);
            this.pbC6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC6.TabIndex = 13;
            this.pbC6.TabStop = false;
            // 
            // pbC5
            // 
            this.pbC5.Image = ((System.Drawing.Image)(resources.GetObject("pbC5.Image")));
            this.pbC5.Location = new System.Drawing.Point(6, 1974);
            this.pbC5.Name = "pbC5";
            this.pbC5.Size = new System.Drawing.Size(503, 375);
            this.pbC5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC5.TabIndex = 12;
            this.pbC5.TabStop = false;
            // 
            // pbC4
            // 
            this.pbC4.Image = ((System.Drawing.Image)(resources.GetObject("pbC4.Image")));
            this.pbC4.Location = new System.Drawing.Point(6, 1553);
            this.pbC4.Name = "pbC4";
            this.pbC4.Size = new System.Drawing.Size(503, 375);
            this.pbC4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC4.TabIndex = 11;
            this.pbC4.TabStop = false;
            // 
            // pbC3
            // 
            this.pbC3.Image = ((System.Drawing.Image)(resources.GetObject("pbC3.Image")));
            this.pbC3.Location = new System.Drawing.Point(6, 1125);
            this.pbC3.Name = "pbC3";
            this.pbC3.Size = new System.Drawing.Size(503, 375);
            this.pbC3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC3.TabIndex = 10;
            this.pbC3.TabStop = false;
            // 
            // pbC2
            // 
            this.pbC2.Image = ((System.Drawing.Image)(resources.GetObject("pbC2.Image")));
            this.pbC2.Location = new System.Drawing.Point(6, 697);
            this.pbC2.Name = "pbC2";
            this.pbC2.Size = new System.Drawing.Size(503, 375);
            this.pbC2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC2.TabIndex = 9;
            this.pbC2.TabStop = false;
            // 
            // lblC7
            // 
            this.lblC7.AutoSize = true;
            this.lblC7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC7.ForeColor = System.Drawing.Color.Black;
            this.lblC7.Location = new System.Drawing.Point(6, 2793);
            this.lblC7.Name = "lblC7";
            this.lblC7.Size = new System.Drawing.Size(203, 12);
            this.lblC7.TabIndex = 8;
            this.lblC7.Text = "7. 后续操作根据提示操作完成即可。";
            // 
            // pbC1
            // 
            this.pbC1.Image = ((System.Drawing.Image)(resources.GetObject("pbC1.Image")));
            this.pbC1.Location = new System.Drawing.Point(6, 54);
            this.pbC1.Name = "pbC1";
            this.pbC1.Size = new System.Drawing.Size(799, 600);
            this.pbC1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbC1.TabIndex = 7;
            this.pbC1.TabStop = false;
            // 
            // lblC6
            // 
            this.lblC6.AutoSize = true;
            this.lblC6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC6.ForeColor = System.Drawing.Color.Black;
            this.lblC6.Location = new System.Drawing.Point(6, 2373);
            this.lblC6.Name = "lblC6";
            this.lblC6.Size = new System.Drawing.Size(137, 12);
            this.lblC6.TabIndex = 6;
            this.lblC6.Text = " 6. 安装驱动，下一步。";
            // 
            // lblC5
            // 
            this.lblC5.AutoSize = true;
            this.lblC5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC5.ForeColor = System.Drawing.Color.Black;
            this.lblC5.Location = new System.Drawing.Point(6, 1952);
            this.lblC5.Name = "lblC5";
            this.lblC5.Size = new System.Drawing.Size(479, 12);
            this.lblC5.TabIndex = 5;
            this.lblC5.Text = "5. 输入端口名，也就是共享打印机的网络路径 “\\\\计算机名称\\打印机共享名”，确定。";
            // 
            // lblC4
            // 
            this.lblC4.AutoSize = true;
            this.lblC4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC4.ForeColor = System.Drawing.Color.Black;
            this.lblC4.Location = new System.Drawing.Point(6, 1531);
            this.lblC4.Name = "lblC4";
            this.lblC4.Size = new System.Drawing.Size(371, 12);
            this.lblC4.TabIndex = 4;
            this.lblC4.Text = "4. 选“创建新端口”，“端口类型” 选 “Local Port”，下一步。";
            // 
            // lblC3
            // 
            this.lblC3.AutoSize = true;
            this.lblC3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC3.ForeColor = System.Drawing.Color.Black;
            this.lblC3.Location = new System.Drawing.Point(4, 1103);
            this.lblC3.Name = "lblC3";
            this.lblC3.Size = new System.Drawing.Size(515, 12);
            this.lblC3.TabIndex = 3;
            this.lblC3.Text = "3. 选“连接到此计算机的本地打印机”，不勾选“自动检测并安装即插即用打印机”，下一步。";
            // 
            // lblC2
            // 
            this.lblC2.AutoSize = true;
            this.lblC2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC2.ForeColor = System.Drawing.Color.Black;
            this.lblC2.Location = new System.Drawing.Point(6, 675);
            this.lblC2.Name = "lblC2";
            this.lblC2.Size = new System.Drawing.Size(71, 12);
            this.lblC2.TabIndex = 2;
            this.lblC2.Text = "2. 下一步。";
            // 
            // lblC1
            // 
            this.lblC1.AutoSize = true;
            this.lblC1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblC1.ForeColor = System.Drawing.Color.Black;
            this.lblC1.Location = new System.Drawing.Point(6, 32);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(251, 12);
            this.lblC1.TabIndex = 1;
            this.lblC1.Text = "1. 打开“打印机和传真”，“添加打印机”。";
            // 
            // gb0
            // 
            this.gb0.Controls.Add(this.pbE3);
            this.gb0.Controls.Add(this.pbE2);
            this.gb0.Controls.Add(this.pbE1);
            this.gb0.Controls.Add(this.lblE3);
            this.gb0.Controls.Add(this.lblE2);
            this.gb0.Controls.Add(this.lblE1);
            this.gb0.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb0.ForeColor = System.Drawing.Color.Red;
            this.gb0.Location = new System.Drawing.Point(6, 12);
            this.gb0.Name = "gb0";
            this.gb0.Size = new System.Drawing.Size(989, 1525);
            this.gb0.TabIndex = 4;
            this.gb0.TabStop = false;
            this.gb0.Text = "症状";
            // 
            // pbE3
            // 
            this.pbE3.Image = ((System.Drawing.Image)(resources.GetObject("pbE3.Image")));
            this.pbE3.Location = new System.Drawing.Point(6, 1132);
            this.pbE3.Name = "pbE3";
            this.pbE3.Size = new System.Drawing.Size(503, 375);
            this.pbE3.TabIndex = 5;
            this.pbE3.TabStop = false;
            // 
            // pbE2
            // 
            this.pbE2.Image = ((System.Drawing.Image)(resources.GetObject("pbE2.Image")));
            this.pbE2.Location = new System.Drawing.Point(6, 484);
            this.pbE2.Name = "pbE2";
            this.pbE2.Size = new System.Drawing.Size(800, 600);
            this.pbE2.TabIndex = 4;
            this.pbE2.TabStop = false;
            // 
            // pbE1
            // 
            this.pbE1.Image = ((System.Drawing.Image)(resources.GetObject("pbE1.Image")));
            this.pbE1.Location = new System.Drawing.Point(6, 58);
            this.pbE1.Name = "pbE1";
            this.pbE1.Size = new System.Drawing.Size(503, 379);
            this.pbE1.TabIndex = 3;
            this.pbE1.TabStop = false;
            // 
            // lblE3
            // 
            this.lblE3.AutoSize = true;
            this.lblE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblE3.ForeColor = System.Drawing.Color.Black;
            this.lblE3.Location = new System.Drawing.Point(6, 1106);
            this.lblE3.Name = "lblE3";
            this.lblE3.Size = new System.Drawing.Size(761, 12);
            this.lblE3.TabIndex = 2;
            this.lblE3.Text = "通过网上介绍的方法：新建本地打印机，创建新端口，选择“Local Port”，输入端口名“\\\\计" +
    "算机名称\\打印机共享名” 提示“拒绝访问”。\r\n";
            // 
            // lblE2
            // 
            this.lblE2.AutoSize = true;
            this.lblE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblE2.ForeColor = System.Drawing.Color.Black;
            this.lblE2.Location = new System.Drawing.Point(6, 460);
            this.lblE2.Name = "lblE2";
            this.lblE2.Size = new System.Drawing.Size(317, 12);
            this.lblE2.TabIndex = 1;
            this.lblE2.Text = "从“网上邻居”连接提示“操作无法完成。拒绝访问。”。\r\n";
            // 
            // lblE1
            // 
            this.lblE1.AutoSize = true;
            this.lblE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblE1.ForeColor = System.Drawing.Color.Black;
            this.lblE1.Location = new System.Drawing.Point(6, 32);
            this.lblE1.Name = "lblE1";
            this.lblE1.Size = new System.Drawing.Size(533, 12);
            this.lblE1.TabIndex = 0;
            this.lblE1.Text = "xp连接win10+共享的打印机提示“提供的凭据不足，无法访问这台打印机。要指定新的凭" +
    "证吗？”。\r\n";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lblS1);
            this.gb2.Controls.Add(this.pbS1);
            this.gb2.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb2.ForeColor = System.Drawing.Color.Blue;
            this.gb2.Location = new System.Drawing.Point(6, 1617);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(989, 770);
            this.gb2.TabIndex = 3;
            this.gb2.TabStop = false;
            this.gb2.Text = "二、win10+服务器端关键设置";
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblS1.ForeColor = System.Drawing.Color.Black;
            this.lblS1.Location = new System.Drawing.Point(6, 32);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(293, 12);
            this.lblS1.TabIndex = 1;
            this.lblS1.Text = "把“Guest”用户添加到“Users”组中，重启计算机。";
            // 
            // pbS1
            // 
            this.pbS1.Image = ((System.Drawing.Image)(resources.GetObject("pbS1.Image")));
            this.pbS1.Location = new System.Drawing.Point(6, 54);
            this.pbS1.Name = "pbS1";
            this.pbS1.Size = new System.Drawing.Size(976, 710);
            this.pbS1.TabIndex = 0;
            this.pbS1.TabStop = false;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lblF1);
            this.gb1.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb1.ForeColor = System.Drawing.Color.Blue;
            this.gb1.Location = new System.Drawing.Point(6, 1543);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(989, 68);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "一、前提";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.ForeColor = System.Drawing.Color.Black;
            this.lblF1.Location = new System.Drawing.Point(6, 32);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(581, 12);
            this.lblF1.TabIndex = 0;
            this.lblF1.Text = "先使用本工具进行共享修复，确保xp以上的系统连接win10+共享打印机是" +
    "正常的，在xp系统下连有以上问题。\r\n";
            // 
            // FrmXpWin10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(1014, 771);
            this.Controls.Add(this.pnXpWin10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXpWin10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "完美解决xp连接win10+共享的打印机提示“提供的凭据不足，无法访问这台打印机。...”";
            this.Shown += new System.EventHandler(this.FrmXpWin10_Shown);
            this.pnXpWin10.ResumeLayout(false);
            this.pnXpWin10.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbC1)).EndInit();
            this.gb0.ResumeLayout(false);
            this.gb0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbE3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE1)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbS1)).EndInit();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
