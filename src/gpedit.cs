/*
 * Reads and restores local security policy by round-tripping it through secedit. CheckGpeditItems
 * and haveGpeditItem export the current policy to a hidden INF file in the working directory, scan
 * its key=value lines and then delete the file. ResetGpeditItem builds an INF file line by line
 * with ECHO commands, applies it with secedit /configure, removes its temporary files and runs
 * gpupdate. CheckGpeditItems reduces eighteen settings to an int array in a fixed order.
 * haveGpeditItem lets ResetGpeditItem write the NullSessionShares line only when the exported
 * policy already has that key.
 */
using System;
using System.IO;

namespace sharingWin
{
    class Gpedit
    {
        /// <summary>
        /// 检查组策略项
        /// </summary>
        /// <param name="arr">int数组</param>
        public static void CheckGpeditItems(out int[] arr)
        {
            // Each flag stays 0 when its key never appears in the export or its value matches no
            // branch; otherwise it becomes 1 or 2. For most items 1 marks the exact value
            // ResetGpeditItem writes. For example, ForceGuest=4,1 gives 1 and ForceGuest=4,0 gives
            // 2.
            int SeNetworkLogonRight = 0;
            int SeDenyNetworkLogonRight = 0;
            int EnableSecuritySignature = 0;
            int RequireSecuritySignature = 0;
            int WorkstationEnableSecuritySignature = 0;
            int WorkstationRequireSecuritySignature = 0;
            int AddPrinterDrivers = 0;
            int LmCompatibilityLevel = 0;
            int ForceGuest = 0;
            int RestrictAnonymousSAM = 0;
            int RestrictAnonymous = 0;
            int DisableDomainCreds = 0;
            int EveryoneIncludesAnonymous = 0;
            int NullSessionShares = 0;
            int NullSessionPipes = 0;
            int RestrictNullSessAccess = 0;
            int LSAAnonymousNameLookup = 0;
            // EnableGuestAccount is the exception: it copies an exported 0 or 1 directly, so 0
            // cannot tell a disabled guest account from a missing key.
            int EnableGuestAccount = 0;

            const string fileName = "setup.inf";
            string f = Environment.CurrentDirectory + "\\" + fileName;
            // secedit /export writes the local security policy to this absolute path as section
            // headers followed by key = value lines.
            Util.Execute("secedit /export /cfg \"" + f + "\"");
            // The file is hidden here because the later del /A:H matches only hidden files. The
            // attrib step must run before the delete, or the export is left behind.
            Util.Execute("attrib +h \"" + f + "\"");

            // The using block closes the reader before the del command at the end runs, so the
            // file is no longer held open when it is deleted.
            using (StreamReader sr = new StreamReader(f))
            {
                string line = sr.ReadLine();
                while (line != null)
                {
                    // Section headers such as [System Access] have no '=' and are skipped. Split
                    // keeps only item[1], so any text after a second '=' is dropped from value.
                    if (line.IndexOf("=") > -1)
                    {
                        // item always has at least two parts here, because the line was just
                        // checked to contain '='.
                        string[] item = line.Split('=');

                        // Trimming makes 'Key = value' and 'Key=value' compare the same, so
                        // spacing differences between sections do not matter.
                        string key = item[0].Trim();
                        string value = item[1].Trim();

                        // Privilege rights are tested by substring. Any value naming Guest
                        // anywhere in its list gives 1, and any other value, empty included, gives
                        // 2. For example, 'SeDenyNetworkLogonRight =' with nothing after it gives
                        // 2.
                        if (key == "SeDenyNetworkLogonRight")
                        {
                            if (value.IndexOf("Guest") > -1)
                            {
                                SeDenyNetworkLogonRight = 1;
                            }
                            else
                            {
                                SeDenyNetworkLogonRight = 2;
                            }
                        }

                        if (key == "SeNetworkLogonRight")
                        {
                            if (value.IndexOf("Guest") > -1)
                            {
                                SeNetworkLogonRight = 1;
                            }
                            else
                            {
                                SeNetworkLogonRight = 2;
                            }
                        }

                        // Registry values compare the whole exported data string exactly. Only
                        // '4,0' and '4,1' match, and any other data, or extra spaces inside it,
                        // leaves the flag at 0.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\EnableSecuritySignature")
                        {
                            if (value == "4,0")
                            {
                                EnableSecuritySignature = 1;
                            }
                            else if (value == "4,1")
                            {
                                EnableSecuritySignature = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\RequireSecuritySignature")
                        {
                            if (value == "4,0")
                            {
                                RequireSecuritySignature = 1;
                            }
                            else if (value == "4,1")
                            {
                                RequireSecuritySignature = 2;
                            }
                        }

                        // This workstation mapping is the reverse of the server one: here 4,1
                        // gives 1 and 4,0 gives 2, matching what ResetGpeditItem writes for this
                        // key.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanmanWorkstation\\Parameters\\EnableSecuritySignature")
                        {
                            if (value == "4,1")
                            {
                                WorkstationEnableSecuritySignature = 1;
                            }
                            else if (value == "4,0")
                            {
                                WorkstationEnableSecuritySignature = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanmanWorkstation\\Parameters\\RequireSecuritySignature")
                        {
                            if (value == "4,0")
                            {
                                WorkstationRequireSecuritySignature = 1;
                            }
                            else if (value == "4,1")
                            {
                                WorkstationRequireSecuritySignature = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Print\\Providers\\LanMan Print Services\\Servers\\AddPrinterDrivers")
                        {
                            if (value == "4,0")
                            {
                                AddPrinterDrivers = 1;
                            }
                            else if (value == "4,1")
                            {
                                AddPrinterDrivers = 2;
                            }
                        }

                        // Only 4,1 is tested here, so every other data string, such as 4,3 or 4,5,
                        // gives 2 rather than leaving 0.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\LmCompatibilityLevel")
                        {
                            if (value == "4,1")
                            {
                                LmCompatibilityLevel = 1;
                            }
                            else
                            {
                                LmCompatibilityLevel = 2;
                            }
                        }

                        // As with the workstation signing flag, 4,1 gives 1 here because that is
                        // the value ResetGpeditItem writes.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\ForceGuest")
                        {
                            if (value == "4,1")
                            {
                                ForceGuest = 1;
                            }
                            else if (value == "4,0")
                            {
                                ForceGuest = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\RestrictAnonymousSAM")
                        {
                            if (value == "4,0")
                            {
                                RestrictAnonymousSAM = 1;
                            }
                            else if (value == "4,1")
                            {
                                RestrictAnonymousSAM = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\RestrictAnonymous")
                        {
                            if (value == "4,0")
                            {
                                RestrictAnonymous = 1;
                            }
                            else if (value == "4,1")
                            {
                                RestrictAnonymous = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\DisableDomainCreds")
                        {
                            if (value == "4,0")
                            {
                                DisableDomainCreds = 1;
                            }
                            else if (value == "4,1")
                            {
                                DisableDomainCreds = 2;
                            }
                        }

                        // 4,1 gives 1 here too, so the reset value again maps to 1.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\EveryoneIncludesAnonymous")
                        {
                            if (value == "4,1")
                            {
                                EveryoneIncludesAnonymous = 1;
                            }
                            else if (value == "4,0")
                            {
                                EveryoneIncludesAnonymous = 2;
                            }
                        }

                        // Only the bare '7,' with nothing after the comma gives 1. Any listed
                        // entry, such as '7,X', gives 2.
                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\NullSessionShares")
                        {
                            if (value == "7,")
                            {
                                NullSessionShares = 1;
                            }
                            else
                            {
                                NullSessionShares = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\NullSessionPipes")
                        {
                            if (value == "7,")
                            {
                                NullSessionPipes = 1;
                            }
                            else
                            {
                                NullSessionPipes = 2;
                            }
                        }

                        if (key == "MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\RestrictNullSessAccess")
                        {
                            if (value == "4,0")
                            {
                                RestrictNullSessAccess = 1;
                            }
                            else if (value == "4,1")
                            {
                                RestrictNullSessAccess = 2;
                            }
                        }

                        // System Access entries are plain numbers without a type prefix: '0' gives
                        // 1 and anything else gives 2.
                        if (key == "LSAAnonymousNameLookup")
                        {
                            if (value == "0")
                            {
                                LSAAnonymousNameLookup = 1;
                            }
                            else
                            {
                                LSAAnonymousNameLookup = 2;
                            }
                        }

                        // Any value other than 0 or 1 leaves EnableGuestAccount at 0.
                        if (key == "EnableGuestAccount")
                        {
                            if (value == "0")
                            {
                                EnableGuestAccount = 0;
                            }
                            else if (value == "1")
                            {
                                EnableGuestAccount = 1;
                            }
                        }

                    }
                    line = sr.ReadLine();
                } 
            }
            // The file name is fixed, so every call reuses and overwrites the same path in the
            // current directory.
            Util.Execute("del /f /q /A:H \"" + f + "\"");

            // The slot order is fixed and must be kept in step with any reader: 0–1 network logon
            // rights, 2–5 server and workstation signing, 6 AddPrinterDrivers, 7
            // LmCompatibilityLevel, 8 ForceGuest, 9–12 anonymous and domain-credential flags,
            // 13–15 null-session items, 16 LSAAnonymousNameLookup, 17 EnableGuestAccount.
            arr = new int[18];

            arr[0] = SeNetworkLogonRight;
            arr[1] = SeDenyNetworkLogonRight;
            arr[2] = EnableSecuritySignature;
            arr[3] = RequireSecuritySignature;
            arr[4] = WorkstationEnableSecuritySignature;
            arr[5] = WorkstationRequireSecuritySignature;
            arr[6] = AddPrinterDrivers;
            arr[7] = LmCompatibilityLevel;
            arr[8] = ForceGuest;
            arr[9] = RestrictAnonymousSAM;
            arr[10] = RestrictAnonymous;
            arr[11] = DisableDomainCreds;
            arr[12] = EveryoneIncludesAnonymous;
            arr[13] = NullSessionShares;
            arr[14] = NullSessionPipes;
            arr[15] = RestrictNullSessAccess;
            arr[16] = LSAAnonymousNameLookup;
            arr[17] = EnableGuestAccount;
        }

        /// <summary>
        /// 判断项是否存在
        /// </summary>
        /// <returns></returns>
        private static bool haveGpeditItem(string itemKey)
        {
            // Runs its own full secedit export to a separate hidden file and reports whether any
            // line's key equals itemKey, whatever its value. The file is deleted before the method
            // returns.
            const string fileName = "citem.inf";
            string f = Environment.CurrentDirectory + "\\" + fileName;
            bool result = false;
            Util.Execute("secedit /export /cfg \"" + f + "\"");
            Util.Execute("attrib +h \"" + f + "\"");

            using (StreamReader sr = new StreamReader(f))
            {
                string line = sr.ReadLine();
                while (line != null)
                {
                    if (line.IndexOf("=") > -1)
                    {
                        string[] item = line.Split('=');

                        string key = item[0].Trim();

                        // The trimmed key is compared exactly and case-sensitively. The loop keeps
                        // reading after a match, so the whole file is always read before the
                        // delete.
                        if (key == itemKey)
                        {
                            result = true;
                        }
                    }
                    line = sr.ReadLine();
                }
            }
            Util.Execute("del /f /q /A:H \"" + f + "\"");
            return result;
        }



        /** ***********************************************************************************
         * 恢复组策略默认配置
         */ 
        public static void ResetGpeditItem()
        {
            // All temporary files share one base name in the current directory, so the wildcard
            // delete at the end can sweep up any leftover setupgpedit.* file.
            const string baseName = "setupgpedit";

            const string fileName = baseName + ".inf";
            const string logName = baseName + ".log";
            const string dbName = baseName + ".sdb";
            const string delallName = baseName + ".*";

            // This first ECHO uses > to create or truncate the INF file; every later line appends
            // with >>. This line must therefore stay first, or an old file would keep its stale
            // content.
            Util.Execute("ECHO [Unicode] > " + fileName);
            Util.Execute("ECHO Unicode=yes >> " + fileName);
            Util.Execute("ECHO [version] >> " + fileName);
            Util.Execute("ECHO signature=\"$CHICAGO$\" >> " + fileName);
            Util.Execute("ECHO [System Access] >> " + fileName);
            // These two values are what CheckGpeditItems reports as 1 in slots 16 and 17.
            Util.Execute("ECHO LSAAnonymousNameLookup = 0 >> " + fileName);
            Util.Execute("ECHO EnableGuestAccount = 1 >> " + fileName);

            Util.Execute("ECHO [Registry Values] >> " + fileName);
            // Each Registry Values line uses the same full-path=type,data form that
            // CheckGpeditItems compares against, so a later export of these keys reads 1 in slots
            // 2 to 12.
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\EnableSecuritySignature=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\RequireSecuritySignature=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanmanWorkstation\\Parameters\\EnableSecuritySignature=4,1 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanmanWorkstation\\Parameters\\RequireSecuritySignature=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Print\\Providers\\LanMan Print Services\\Servers\\AddPrinterDrivers=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\LmCompatibilityLevel=4,1 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\ForceGuest=4,1 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\RestrictAnonymousSAM=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\RestrictAnonymous=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\DisableDomainCreds=4,0 >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Control\\Lsa\\EveryoneIncludesAnonymous=4,1 >> " + fileName);
             
            // NullSessionShares is written only when the current policy already lists that key.
            // This check costs a second secedit export through haveGpeditItem.
            if (haveGpeditItem(@"MACHINE\System\CurrentControlSet\Services\LanManServer\Parameters\NullSessionShares"))
	        {
                Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\NullSessionShares=7, >> " + fileName);
            }  
             
            // NullSessionPipes and RestrictNullSessAccess are written unconditionally, unlike
            // NullSessionShares.
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\NullSessionPipes=7, >> " + fileName);
            Util.Execute("ECHO MACHINE\\System\\CurrentControlSet\\Services\\LanManServer\\Parameters\\RestrictNullSessAccess=4,0 >> " + fileName);

            Util.Execute("ECHO [Privilege Rights] >> " + fileName);
            // The network logon right lists Guest, which CheckGpeditItems reports as 1. The deny
            // right is written with an empty value, which CheckGpeditItems reports as 2 if the
            // export lists the key.
            Util.Execute("ECHO SeNetworkLogonRight = *S-1-1-0,Guest,*S-1-5-32-544,*S-1-5-32-545,*S-1-5-32-551 >> " + fileName);
            Util.Execute("ECHO SeDenyNetworkLogonRight = >> " + fileName);
            // The INF file is hidden now so that the del /A:H below, which matches only hidden
            // files, can remove it after configure.
            Util.Execute("attrib +h " + fileName);
            // secedit /configure applies the INF file through the named database and writes a log.
            // All three names are relative, so they land in the current directory.
            Util.Execute(string.Format("secedit /configure /db {0} /cfg {1} /log {2}",
                              dbName, fileName, logName));

            // The database and log are hidden for the same reason as the INF file, so that the
            // /A:H deletes that follow match them.
            Util.Execute("attrib +h " + dbName);
            Util.Execute("attrib +h " + logName);
            Util.Execute("del /f /q /A:H " + fileName);
            Util.Execute("del /f /q /A:H " + logName);
            Util.Execute("del /f /q /A:H " + dbName);
           

            // The two wildcard deletes cover both hidden and non-hidden setupgpedit.* files,
            // because /A:H alone skips files without the hidden attribute.
            Util.Execute("del /f /q /A:H " + delallName);
            Util.Execute("del /f /q " + delallName);

            // Group policy is refreshed last, after the security settings have been applied and
            // the temporary files removed.
            Util.Execute("gpupdate/force");
        }
    }
}
