/*
 * Reads and writes the registry values behind three sharing switches: the anonymous restriction
 * under Lsa, the Explorer sharing wizard for the current user, and insecure guest logons for the
 * SMB client. Each reader maps a missing key or value to -1, and otherwise maps the value to 0 or
 * 1 by comparing its text with "0". Each setter stores "0" or "1" as a DWORD, so a setter followed
 * by its reader round-trips. SharingWizardState reads the stored number the opposite way from the
 * other two readers.
 */
using Microsoft.Win32;

namespace sharingWin
{
    class Regedit
    {
        /// <summary>
        /// 获取Ipc状态
        /// </summary>
        /// <returns>-1  :不存在
        ///           0 :启用
        ///           1 :关闭</returns>
        public static short IpcState()
        {
            // The key is opened read-only. When it is absent OpenSubKey returns null, which is
            // reported as -1 just like a missing value.
            const string keyPath = @"SYSTEM\CurrentControlSet\Control\Lsa";
            const string keyName = "restrictanonymous";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                if (key != null)
                {
                    object value = key.GetValue(keyName);
                    if (value != null)
                    {
                        // A DWORD comes back boxed as an int, so ToString gives its decimal text.
                        // Only 0 counts as enabled; stored values such as 1 or 2 both give 1.
                        if (value.ToString() == "0") //启用
                        {
                            return 0;
                        }
                        else //否则就是关闭了共享
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 获取简单共享状态
        /// </summary>
        /// <returns>-1 :不存在，则表示系统中没有启用简单共享功能
        ///           0 :启用
        ///           1 :关闭</returns>
        public static short SharingWizardState()
        {
            const string keyPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
            const string keyName = "SharingWizardOn";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                if (key != null)
                {
                    object value = key.GetValue(keyName);
                    if (value != null)
                    {
                        // This reader is inverted against the others: a stored 0 means the wizard
                        // is off and returns 1, and any other stored number returns 0.
                        if (value.ToString() == "0") //关闭
                        {
                            return 1;
                        }
                        else //否则就是启用了简单共享
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 获取访问密码保护状态
        /// </summary>
        /// <returns>-1  :不存在
        ///          0 :启用
        ///          1 :关闭</returns>
        public static short AllowInsecureGuestAuthState()
        {
            // Only the service Parameters key is read, not the policy key that
            // SetAllowInsecureGuestAuth also writes.
            const string keyPath = @"SYSTEM\CurrentControlSet\Services\LanmanWorkstation\Parameters";
            const string keyName = "AllowInsecureGuestAuth";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                if (key != null)
                {
                    object value = key.GetValue(keyName);
                    if (value != null)
                    {
                        if (value.ToString() == "0") //启用
                        {
                            return 0;
                        }
                        else //否则就是关闭了共享
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 设置Ipc状态
        /// </summary>
        /// <param name="enable">true: 启用Ipc
        ///                          false: 关闭Ipc</param>
        public static void SetIpcState(bool enable)
        {
            const string keyPath = @"SYSTEM\CurrentControlSet\Control\Lsa";
            const string keyName = "restrictanonymous";
            // Because the kind is DWord, SetValue converts the string to a number. For example,
            // enable=false stores the DWORD 1.
            string keyValue = enable ? "0" : "1";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath, true))
            {
                key.SetValue(keyName, keyValue, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// 设置简单共享
        /// </summary>
        /// <param name="enable">true: 启用简单共享
        ///                          false: 关闭简单共享</param>
        public static void SetSharingWizardState(bool enable)
        {
            const string keyPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
            const string keyName = "SharingWizardOn";
            // "1" turns the sharing wizard on, as SharingWizardState reads it.
            string keyValue = enable ? "1" : "0";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath, true))
            {
                key.SetValue(keyName, keyValue, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// 设置访问密码保护
        /// </summary>
        /// <param name="enable">true: 启用访问密码保护
        ///                          false: 关闭访问密码保护</param>
        public static void SetAllowInsecureGuestAuth(bool enable)
        {

            const string keyPath = @"SOFTWARE\Policies\Microsoft\Windows\LanmanWorkstation";
            const string keyName = "AllowInsecureGuestAuth";
            // "0" turns insecure guest logons off, so password protection is on, as
            // AllowInsecureGuestAuthState reads it.
            string keyValue = enable ? "0" : "1";
            // The policy key may not exist yet, so it is created when the writable open returns
            // null.
            using (RegistryKey key =  Registry.LocalMachine.OpenSubKey(keyPath, true) ?? Registry.LocalMachine.CreateSubKey(keyPath))
            {
                key.SetValue(keyName, keyValue, RegistryValueKind.DWord);
            }


            // The same value is written here as well, because this Parameters key is the one
            // AllowInsecureGuestAuthState reads back.
            const string parametersKeyPath = @"SYSTEM\CurrentControlSet\Services\LanmanWorkstation\Parameters";
            using (RegistryKey parametersKey = Registry.LocalMachine.OpenSubKey(parametersKeyPath, true))
            {
                parametersKey.SetValue(keyName, keyValue, RegistryValueKind.DWord);
            }
        }


    }
    
}
