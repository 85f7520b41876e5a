/*
 * Tests both windows: FrmXpWin10 must show ten loaded images and scroll up on an upward wheel
 * turn, and FrmMain must check the configured machine when shown and then repair it. Policy,
 * services and registry are written through StandIn before the form is built, since the check runs
 * on Shown.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sharingWin.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Walks the controls at every depth, counting picture boxes and failing on any box without
        /// an image.
        /// </summary>
        private static int CountImages(Control parent)
        {
            int count = 0;
            foreach (Control control in parent.Controls)
            {
                PictureBox box = control as PictureBox;
                if (box != null)
                {
                    Assert.NotNull(box.Image);
                    count++;
                }
                count += CountImages(control);
            }
            return count;
        }

        [Fact]
        public void FrmXpWin10LoadsItsTenImagesFromItsResources()
        {
            using (FrmXpWin10 frm = new FrmXpWin10())
            {
                Assert.Equal(10, CountImages(frm));
            }
        }

        [Fact]
        public void FrmXpWin10ScrollsUpOnAnUpwardWheelTurn()
        {
            using (FrmXpWin10 frm = new FrmXpWin10())
            {
                frm.Show();
                // DoEvents processes the messages queued by Show before the panel is scrolled.
                Application.DoEvents();
                Panel panel = (Panel)frm.Controls["pnXpWin10"];
                panel.VerticalScroll.Value = 100;
                // The window's own wheel handler, without the panel's built-in scrolling.
                typeof(FrmXpWin10).GetMethod("PnXpWin10_MouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { panel, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
                // One notch up, delta 120, is expected to move the scroll value from 100 to 90.
                Assert.Equal(90, panel.VerticalScroll.Value);
            }
        }

        /// <summary>
        /// The sample machine without Spooler: the window checks it when shown, and the repair
        /// mends the rest and lists the missing service.
        /// </summary>
        [Fact]
        public void FrmMainChecksWhenShownAndRepairs()
        {
            StandIn.Policy(File.ReadAllText(Path.Combine(StandIn.Stubs, "sample", "policy.inf")));
            // Spooler is left out of the table, so its row reads "不存在" and its restart fails.
            StandIn.Services("LanmanServer demand stopped\nLanmanWorkstation auto running\n");
            StandIn.Value(StandIn.Machine, @"SYSTEM\CurrentControlSet\Control\Lsa", "restrictanonymous", 1);
            StandIn.Value(StandIn.User, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "SharingWizardOn", 0);
            StandIn.Value(StandIn.Machine, @"SYSTEM\CurrentControlSet\Services\LanmanWorkstation\Parameters", "AllowInsecureGuestAuth", 0);

            using (FrmMain frm = new FrmMain())
            {
                frm.Show();
                // DoEvents lets the Shown event run CheckAll before the list is read.
                Application.DoEvents();
                ListView list = (ListView)frm.Controls["lvItems"];
                // 18 policy rows, 3 registry rows and 3 service rows.
                Assert.Equal(24, list.Items.Count);
                Assert.Equal("需修复", list.Items[0].SubItems[1].Text);
                Assert.Equal("Guest 被拒绝，需修复", list.Items[1].SubItems[1].Text);
                Assert.Equal("未找到", list.Items[11].SubItems[1].Text);
                Assert.Equal("已禁用", list.Items[17].SubItems[1].Text);
                Assert.Equal("关闭", list.Items[18].SubItems[1].Text);
                // Row 21 is LanmanServer, which is set above to demand start and stopped.
                Assert.Equal("已停止，手动", list.Items[21].SubItems[1].Text);
                Assert.Equal("不存在", list.Items[23].SubItems[1].Text);

                ((Button)frm.Controls["btnRepair"]).PerformClick();

                // The one extra row is the Spooler failure.
                Assert.Equal(25, list.Items.Count);
                // Row 1 reads normal too, since the reset leaves Guest out of the deny right.
                for (int i = 0; i < 17; i++)
                {
                    Assert.Equal("正常", list.Items[i].SubItems[1].Text);
                }
                Assert.Equal("已启用", list.Items[17].SubItems[1].Text);
                Assert.Equal("启用", list.Items[18].SubItems[1].Text);
                Assert.Equal("启用", list.Items[19].SubItems[1].Text);
                Assert.Equal("关闭", list.Items[20].SubItems[1].Text);
                // LanmanServer is now running and automatic, as StartService makes it.
                Assert.Equal("已启动，自动", list.Items[21].SubItems[1].Text);
                Assert.Equal("不存的服务 Spooler", list.Items[24].SubItems[1].Text);
            }
        }
    }
}
