/*
 * Queries and controls Windows services through ServiceController and sc.exe. StartService and
 * StopService first confirm the name with a case-insensitive search of installed services.
 * StartService then sets the start type to auto through sc config before starting the service.
 * Both wait up to 30 seconds and report failures as false plus an error message. The query helpers
 * instead rethrow errors as a plain Exception carrying only the original message.
 */
using System;
using System.ServiceProcess;
using System.Diagnostics;

namespace sharingWin
{
    class Service
    {
        public static bool IsServiceIsExisted(string ServiceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController sc in services)
            {
                // The comparison is a linear scan of upper-cased service names, so 'lanmanserver'
                // matches 'LanmanServer'. Display names are not checked.
                if (sc.ServiceName.ToUpper() == ServiceName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsServiceStart(string ServiceName)
        {
            using (ServiceController control = new ServiceController(ServiceName))
            {
                try
                {
                    // Any state but Stopped counts as started, so StartPending, StopPending and
                    // Paused all return true.
                    if (!control.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Callers get a plain Exception holding only the original message, for example
                    // when Status fails for a name that matches no service.
                    throw new Exception(ex.Message);
                }
            }
        }


        public static string GetWindowsServiceStartType(string sServiceName)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                psi.FileName = "sc.exe";
                // Double quotes are removed from the name so it stays one quoted argument, and a
                // null name becomes an empty one.
                psi.Arguments = "qc \"" + (sServiceName ?? "").Replace("\"", "") + "\"";

                using (Process p = Process.Start(psi))
                {
                    string sCmdOut;
                    using (System.IO.StreamReader reader = p.StandardOutput)
                    {
                        // Standard output is read to the end before WaitForExit. This order keeps
                        // sc from blocking on a full output pipe while this side waits for it to
                        // exit.
                        sCmdOut = reader.ReadToEnd();
                    }
                    p.WaitForExit();

                    // The delayed test must come first, because its text also contains AUTO_START.
                    // When none of the markers is found, the label for unknown is returned.
                    if (sCmdOut.IndexOf("AUTO_START  (DELAYED)") > 0)
                    {
                        return "自动(延迟启动)";
                    }
                    else if (sCmdOut.IndexOf("AUTO_START") > 0)
                    {
                        return "自动";
                    }
                    else if (sCmdOut.IndexOf("DEMAND_START") > 0)
                    {
                        return "手动";
                    }
                    else if (sCmdOut.IndexOf("DISABLED") > 0)
                    {
                        return "禁用";
                    }
                    else
                    {
                        return "未知";
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 设置服务的启动方式 boot | system | auto | demand | disabled
        /// </summary>
        /// <param name="sServiceName">服务命名</param>
        /// <param name="sStartType">服务启动类型</param>
        /// <returns></returns>
        public static bool SetWindowsServiceStartType(string sServiceName, string sStartType)
        {
            string[] startTypes = { "boot", "system", "auto", "demand", "disabled" };
            // The type is lowercased and checked against sc's five start values before anything
            // runs. So 'Auto' is accepted as auto, while 'automatic' returns false without calling
            // sc.
            sStartType = sStartType.ToLower();
            if (Array.IndexOf(startTypes, sStartType) == -1)
            {
                return false;
            }

            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.FileName = "sc.exe";
                // sc needs the space after 'start='. The name is quoted with its own quotes
                // stripped, as in GetWindowsServiceStartType.
                psi.Arguments = "config \"" + (sServiceName ?? "").Replace("\"", "") + "\" start= " + sStartType;

                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                    // sc exits with 0 only when the change was made.
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// /*启动windows服务*/
        /// </summary>
        /// <param name="sServiceName">服务名</param>
        /// <param name="errMsg">失败返回的错误</param>
        /// <returns></returns>
        public static bool StartService(string sServiceName, out string errMsg)
        {
            // errMsg stays empty on every successful path, including when the service is already
            // running.
            errMsg = "";

            //判断服务是否存在
            if (!IsServiceIsExisted(sServiceName))
            {
                errMsg = "不存的服务 " + sServiceName;
                return false;
            }

            //设置服务的启动类型， “自动”
            if (SetWindowsServiceStartType(sServiceName, "auto"))
            {
                //启动服务
                try
                {
                    // Start is issued only from Stopped or StopPending. Every other state, Running
                    // and StartPending included, returns true at once without waiting.
                    using (ServiceController control = new ServiceController(sServiceName))
                    {
                        if ((control.Status.Equals(ServiceControllerStatus.Stopped)) || (control.Status.Equals(ServiceControllerStatus.StopPending)))
                        {
                            control.Start();
                            // Waits at most 30 seconds for Running; a service that never gets there
                            // throws a timeout, reported as a failure.
                            control.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                            control.Refresh ();
                            return true;
                        }
                        else 
                        { 
                            return true;
                        }  // 已经启动
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from reading Status, starting or waiting becomes errMsg and a
                    // false result instead of propagating.
                    errMsg = ex.Message;
                    return false;
                }
            }
            else
            {
                // This is reached when sc config exits nonzero. The service is then left untouched
                // and is not started.
                errMsg = "设置服务 " + sServiceName + " 的启动类型失败";
                return false;
            }

        }



        /// <summary>
        /// /*停止 Windows 服务*/
        /// </summary>
        /// <param name="sServiceName">服务名</param>
        /// <param name="errMsg">失败返回的错误</param>
        /// <returns></returns>
        public static bool StopService(string sServiceName, out string errMsg)
        {
            errMsg = "";

            //检查服务已经存在?
            if (!IsServiceIsExisted(sServiceName))
            {
                errMsg = "不存的服务 " + sServiceName;
                return false;
            }

            //停止服务
            try
            {
                // Unlike StartService, this leaves the start type unchanged, so a service set to
                // auto may start again on the next boot.
                using (ServiceController control = new ServiceController(sServiceName))
                {
                    // Only a Running service is stopped. StartPending, Paused and already-stopped
                    // services return true without any change.
                    if (control.Status.Equals(ServiceControllerStatus.Running))
                    {
                        control.Stop();
                        // Waits at most 30 seconds for Stopped, as StartService does for Running.
                        control.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                        control.Refresh();
                        return true;
                    }
                    else { return true; }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

    }
}
