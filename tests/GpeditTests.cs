/*
 * Tests Gpedit against policy files written through StandIn. Reading gives one value per entry: 1
 * when it matches the repaired value, 2 for another value and 0 when it is missing. Resetting must
 * fix every entry and remove its work files.
 */
using System.IO;
using Xunit;

namespace sharingWin.Tests
{
    public class GpeditTests
    {
        private const string Lsa = @"MACHINE\System\CurrentControlSet\Control\Lsa\";
        private const string Server = @"MACHINE\System\CurrentControlSet\Services\LanManServer\Parameters\";

        /// <summary>
        /// A policy that mixes repaired, other and absent entries; the expected arrays line up by
        /// index with gpeditNames in FrmMain, so index 17 reads 1 from EnableGuestAccount = 1.
        /// </summary>
        private const string Broken =
            "[Unicode]\nUnicode=yes\n" +
            "[System Access]\nLSAAnonymousNameLookup = 1\nEnableGuestAccount = 1\n" +
            "[Registry Values]\n" +
            Lsa + "RestrictAnonymous=4,0\n" +
            Lsa + "LmCompatibilityLevel=4,3\n" +
            Server + "RequireSecuritySignature=4,1\n" +
            Server + "NullSessionPipes=7,\n" +
            Server + "NullSessionShares=7,Public\n" +
            "[Privilege Rights]\nSeNetworkLogonRight = *S-1-1-0,Guest\nSeDenyNetworkLogonRight = Guest\n" +
            "[Version]\nsignature=\"$CHICAGO$\"\nRevision=1\n";

        [Fact]
        public void CheckGpeditItemsReadsMatchingOtherAndMissingEntries()
        {
            StandIn.Policy(Broken);
            int[] arr;
            Gpedit.CheckGpeditItems(out arr);
            Assert.Equal(new[] { 1, 1, 0, 2, 0, 0, 0, 2, 0, 0, 1, 0, 0, 2, 1, 0, 2, 1 }, arr);
            // Reading must not leave setup.inf in the working folder.
            Assert.False(File.Exists(Path.Combine(StandIn.Dir, "setup.inf")));
        }

        [Fact]
        public void ResetGpeditItemRepairsEveryEntryAndCleansUp()
        {
            StandIn.Policy(Broken);
            Gpedit.ResetGpeditItem();
            int[] arr;
            Gpedit.CheckGpeditItems(out arr);
            // The deny right is written empty, which reads 2: Guest is no longer denied.
            Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, arr);
            // No work files may remain after a reset.
            Assert.Empty(Directory.GetFiles(StandIn.Dir, "setup*"));
            Assert.Empty(Directory.GetFiles(StandIn.Dir, "citem.inf"));
        }

        [Fact]
        public void ResetGpeditItemAddsNullSessionSharesOnlyWhenThePolicyHadIt()
        {
            // With NullSessionShares removed, the reset must not add it back, while
            // NullSessionPipes is still written.
            StandIn.Policy(Broken.Replace(Server + "NullSessionShares=7,Public\n", ""));
            Gpedit.ResetGpeditItem();
            Assert.DoesNotContain("NullSessionShares", StandIn.Policy());
            Assert.Contains(Server + "NullSessionPipes=7,", StandIn.Policy());
        }
    }
}
