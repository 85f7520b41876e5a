using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// The tests share one stand-in machine (environment, registry, current folder), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sharingWin.Tests
{
    /// <summary>
    /// The stand-in machine of stubs/ in a temporary state folder, which is also the current folder.
    /// Mono reads HOME and MONO_REGISTRY_PATH when it starts, so the registry's folders come from
    /// the test command (see README), and the registry is set up through Microsoft.Win32.
    /// </summary>
    static class StandIn
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "sharingWin-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Stubs;

        static StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Stubs = Path.Combine(root, "stubs");
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("STANDIN_DIR", Dir);
            Environment.CurrentDirectory = Dir;
        }

        public static RegistryKey Machine
        {
            get { return Registry.LocalMachine; }
        }

        public static RegistryKey User
        {
            get { return Registry.CurrentUser; }
        }

        public static void Policy(string inf)
        {
            File.WriteAllText(Path.Combine(Dir, "policy.inf"), inf);
        }

        public static string Policy()
        {
            return File.ReadAllText(Path.Combine(Dir, "policy.inf"));
        }

        public static void Services(string table)
        {
            File.WriteAllText(Path.Combine(Dir, "services.txt"), table);
        }

        /// <summary>
        /// Sets a DWORD value, or deletes it when value is null.
        /// </summary>
        public static void Value(RegistryKey hive, string path, string name, int? value)
        {
            using (RegistryKey key = hive.CreateSubKey(path))
            {
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value.Value, RegistryValueKind.DWord);
                }
            }
        }
    }
}
