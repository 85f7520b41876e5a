/*
 * Checks the machine's file and printer sharing settings and lists each one with a state text in a
 * two-column list. The list holds one row per policy entry from Gpedit.CheckGpeditItems, named by
 * index from gpeditNames, then three registry rows from Regedit, then one row per name in
 * serviceNames from Service. CheckAll clears and rebuilds the list when the form is shown and on
 * each check click. The repair click resets the policy and registry values, starts or restarts the
 * services, then checks again and appends one row per failed service action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace sharingWin {

    public class FrmMain : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader chItem;
        private System.Windows.Forms.ColumnHeader chState;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnRepair;
        private System.Windows.Forms.Button btnXpWin10;

        /// <summary>
        /// 组策略项名称，顺序与 Gpedit.CheckGpeditItems 返回的数组一致
        /// </summary>
        private static readonly string[] gpeditNames = {
            "从网络访问此计算机",
            "拒绝从网络访问这台计算机",
            "Microsoft 网络服务器: 对通信进行数字签名(如果客户端允许)",
            "Microsoft 网络服务器: 对通信进行数字签名(始终)",
            "Microsoft 网络客户端: 对通信进行数字签名(如果服务器允许)",
            "Microsoft 网络客户端: 对通信进行数字签名(始终)",
            "设备: 防止用户安装打印机驱动程序",
            "网络安全: LAN 管理器身份验证级别",
            "网络访问: 本地帐户的共享和安全模型",
            "网络访问: 不允许 SAM 帐户的匿名枚举",
            "网络访问: 不允许 SAM 帐户和共享的匿名枚举",
            "网络访问: 不允许存储网络身份验证的密码和凭据",
            "网络访问: 将 Everyone 权限应用于匿名用户",
            "网络访问: 可匿名访问的共享",
            "网络访问: 可匿名访问的命名管道",
            "网络访问: 限制对命名管道和共享的匿名访问",
            "网络访问: 允许匿名 SID/名称转换",
            "帐户: 来宾帐户状态"
        };

        /// <summary>
        /// Checked in this order, so these are the last three rows; the repair click names the same
        /// services itself.
        /// </summary>
        private static readonly string[] serviceNames = { "LanmanServer", "LanmanWorkstation", "Spooler" };

        public FrmMain() {
            InitializeComponent();
        }

        /// <summary>
        /// 检测组策略、注册表和服务，结果列在 lvItems 中
        /// </summary>
        private void CheckAll() {
            // Clearing first makes every check replace the list; the repair click relies on this
            // and appends its error rows afterwards.
            lvItems.Items.Clear();
            int[] arr;
            Gpedit.CheckGpeditItems(out arr);
            // arr must be no longer than gpeditNames, since each index names its row; indexes 1
            // and 17 get special readings in GpeditState.
            for (int i = 0; i < arr.Length; i++) {
                AddItem(gpeditNames[i], GpeditState(i, arr[i]));
            }

            AddItem("Ipc状态", RegeditState(Regedit.IpcState()));
            AddItem("简单共享", RegeditState(Regedit.SharingWizardState()));
            AddItem("访问密码保护", RegeditState(Regedit.AllowInsecureGuestAuthState()));

            foreach (string name in serviceNames) {
                if (!Service.IsServiceIsExisted(name)) {
                    AddItem(name, "不存在");
                } else {
                    // A stopped demand-start service reads, for example, "已停止，手动".
                    AddItem(name, (Service.IsServiceStart(name) ? "已启动" : "已停止") + "，" + Service.GetWindowsServiceStartType(name));
                }
            }
        }

        /// <summary>
        /// 1 为修复后的值，2 为其他值，0 为未找到；
        /// 拒绝从网络访问时 1 表示 Guest 被拒绝；来宾帐户状态 0 为禁用，1 为启用
        /// </summary>
        private static string GpeditState(int index, int value) {
            // The guest account entry is tested before the zero check because there 0 means
            // disabled, not missing.
            if (index == 17) {
                return value == 1 ? "已启用" : "已禁用";
            }
            if (value == 0) {
                return "未找到";
            }
            // The deny entry reads the other way round: 1 means Guest is denied, and any other
            // found value, such as 2 after a reset, is normal.
            if (index == 1) {
                return value == 1 ? "Guest 被拒绝，需修复" : "正常";
            }
            return value == 1 ? "正常" : "需修复";
        }

        /// <summary>
        /// -1 不存在，0 启用，1 关闭
        /// </summary>
        private static string RegeditState(short state) {
            // Any value other than -1 and 0 reads "关闭".
            return state == -1 ? "不存在" : (state == 0 ? "启用" : "关闭");
        }

        private void AddItem(string item, string state) {
            lvItems.Items.Add(new ListViewItem(new string[] { item, state }));
        }

        private void FrmMain_Shown(object sender, EventArgs e) {
            CheckAll();
        }

        private void btnCheck_Click(object sender, EventArgs e) {
            CheckAll();
        }

        private void btnRepair_Click(object sender, EventArgs e) {
            Gpedit.ResetGpeditItem();

            Regedit.SetIpcState(true);
            Regedit.SetSharingWizardState(true);
            Regedit.SetAllowInsecureGuestAuth(false);

            List<string> errors = new List<string>();
            string errMsg;
            if (!Service.StartService("LanmanServer", out errMsg)) {
                errors.Add(errMsg);
            }
            if (!Service.StartService("LanmanWorkstation", out errMsg)) {
                errors.Add(errMsg);
            }
            // 重启打印服务
            if (!Service.StopService("Spooler", out errMsg) || !Service.StartService("Spooler", out errMsg)) {
                // The || skips the start when the stop fails, so errMsg holds whichever step
                // failed and at most one message is added; a missing Spooler fails at the stop.
                errors.Add(errMsg);
            }

            // Errors are added after the second check because CheckAll clears the list.
            CheckAll();
            foreach (string error in errors) {
                AddItem("修复失败", error);
            }
        }

        private void btnXpWin10_Click(object sender, EventArgs e) {
            using (FrmXpWin10 frm = new FrmXpWin10()) {
                frm.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.lvItems = new System.Windows.Forms.ListView();
            this.chItem = new System.Windows.Forms.ColumnHeader();
            this.chState = new System.Windows.Forms.ColumnHeader();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnRepair = new System.Windows.Forms.Button();
            this.btnXpWin10 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvItems
            // 
            this.lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chItem,
            this.chState});
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.Location = new System.Drawing.Point(12, 12);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(660, 460);
            this.lvItems.TabIndex = 0;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // chItem
            // 
            this.chItem.Text = "项目";
            this.chItem.Width = 420;
            // 
            // chState
            // 
            this.chState.Text = "状态";
            this.chState.Width = 210;
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheck.Location = new System.Drawing.Point(12, 484);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 30);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "检测";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnRepair
            // 
            this.btnRepair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRepair.Location = new System.Drawing.Point(124, 484);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(100, 30);
            this.btnRepair.TabIndex = 2;
            this.btnRepair.Text = "一键修复";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnRepair_Click);
            // 
            // btnXpWin10
            // 
            this.btnXpWin10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXpWin10.Location = new System.Drawing.Point(532, 484);
            this.btnXpWin10.Name = "btnXpWin10";
            this.btnXpWin10.Size = new System.Drawing.Size(140, 30);
            this.btnXpWin10.TabIndex = 3;
            this.btnXpWin10.Text = "xp连接win10+打印机";
            this.btnXpWin10.UseVisualStyleBackColor = true;
            this.btnXpWin10.Click += new System.EventHandler(this.btnXpWin10_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 526);
            this.Controls.Add(this.btnXpWin10);
            this.Controls.Add(this.btnRepair);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lvItems);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "共享修复";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
