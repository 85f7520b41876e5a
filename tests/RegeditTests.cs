/*
 * Tests the three Regedit getter and setter pairs on registry values written through StandIn. Each
 * getter reads -1 when its value is absent and 0 or 1 otherwise, and each setter writes what its
 * getter then reads back.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace sharingWin.Tests
{
    public class RegeditTests
    {
        private const string Lsa = @"SYSTEM\CurrentControlSet\Control\Lsa";
        private const string Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        private const string Workstation = @"SYSTEM\CurrentControlSet\Services\LanmanWorkstation\Parameters";
        private const string Policy = @"SOFTWARE\Policies\Microsoft\Windows\LanmanWorkstation";

        /// <summary>
        /// Deletes the value, then writes 0 and 2; whenZero is what a 0 reads, and any other value
        /// reads the opposite, so for SharingWizardState, where whenZero is 1, a 2 reads 0.
        /// </summary>
        private static void AssertReads(RegistryKey hive, string path, string name, Func<short> getter, short whenZero)
        {
            StandIn.Value(hive, path, name, null);
            Assert.Equal(-1, getter());
            StandIn.Value(hive, path, name, 0);
            Assert.Equal(whenZero, getter());
            StandIn.Value(hive, path, name, 2);
            Assert.Equal(1 - whenZero, getter());
        }

        [Fact]
        public void GettersReadAbsentZeroAndOtherValues()
        {
            AssertReads(StandIn.Machine, Lsa, "restrictanonymous", Regedit.IpcState, 0);
            // SharingWizardOn 0 turns the sharing wizard off.
            AssertReads(StandIn.User, Advanced, "SharingWizardOn", Regedit.SharingWizardState, 1);
            AssertReads(StandIn.Machine, Workstation, "AllowInsecureGuestAuth", Regedit.AllowInsecureGuestAuthState, 0);
        }

        [Fact]
        public void SettersWriteWhatTheGettersRead()
        {
            // Each value starts at the opposite of what the first setter call writes.
            StandIn.Value(StandIn.Machine, Lsa, "restrictanonymous", 1);
            StandIn.Value(StandIn.User, Advanced, "SharingWizardOn", 0);
            StandIn.Value(StandIn.Machine, Workstation, "AllowInsecureGuestAuth", 1);

            // For all three pairs, true reads back 0 and false reads back 1.
            Regedit.SetIpcState(true);
            Assert.Equal(0, Regedit.IpcState());
            Regedit.SetIpcState(false);
            Assert.Equal(1, Regedit.IpcState());
            Regedit.SetSharingWizardState(true);
            Assert.Equal(0, Regedit.SharingWizardState());
            Regedit.SetSharingWizardState(false);
            Assert.Equal(1, Regedit.SharingWizardState());
            Regedit.SetAllowInsecureGuestAuth(true);
            Assert.Equal(0, Regedit.AllowInsecureGuestAuthState());
            Regedit.SetAllowInsecureGuestAuth(false);
            Assert.Equal(1, Regedit.AllowInsecureGuestAuthState());
        }

        [Fact]
        public void SetAllowInsecureGuestAuthCreatesTheMissingPolicyKey()
        {
            // Passing false keeps the delete quiet when the key is already missing, so the setter
            // has to create it.
            StandIn.Machine.DeleteSubKeyTree(Policy, false);
            StandIn.Value(StandIn.Machine, Workstation, "AllowInsecureGuestAuth", 0);

            Regedit.SetAllowInsecureGuestAuth(false);

            using (RegistryKey key = StandIn.Machine.OpenSubKey(Policy))
            {
                // Setting false is expected to write 1 under the policy key.
                Assert.Equal(1, key.GetValue("AllowInsecureGuestAuth"));
            }
        }
    }
}
