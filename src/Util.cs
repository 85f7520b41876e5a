using System.Diagnostics;

namespace sharingWin
{
    /// <summary>
    /// Runs command lines through cmd.exe.
    /// </summary>
    class Util
    {
        /// <summary>
        /// 执行命令行，cmd.exe 结束后才返回
        /// </summary>
        /// <param name="command">命令行</param>
        public static void Execute(string command)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.FileName = "cmd.exe";

            using (Process p = Process.Start(psi))
            {
                // The line goes in on standard input and not as an argument, so its backslashes
                // reach cmd.exe as written.
                p.StandardInput.WriteLine(command + "&exit");
                p.StandardInput.Close();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }
    }
}
