// Stand-in for System.ServiceProcess.ServiceController, the Windows service manager, which Mono
// cannot run on Linux. Compiled in only when the build is not on Windows (see src/sharingWin.csproj).
// The service table is services.txt in the folder that STANDIN_DIR names, a service a line:
// name, start type and state (running or stopped), the same table that stubs/sc.exe reads. A fourth
// field, hung, marks a service that answers no start or stop, so its state stays.
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    enum ServiceControllerStatus
    {
        Stopped = 1,
        StopPending = 3,
        Running = 4
    }

    class ServiceController : IDisposable
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            foreach (string[] fields in ReadTable())
            {
                services.Add(new ServiceController(fields[0]));
            }
            return services.ToArray();
        }

        /// <summary>
        /// Read from the table on every call, so Refresh has nothing to do.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get { return Find(ReadTable())[2] == "running" ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Start()
        {
            SetState("running");
        }

        public void Stop()
        {
            SetState("stopped");
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The service " + ServiceName + " did not reach " + desiredStatus + " in time.");
                }
                Thread.Sleep(100);
            }
        }

        public void Refresh()
        {
        }

        public void Dispose()
        {
        }

        private static string TablePath
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("STANDIN_DIR"), "services.txt"); }
        }

        private static List<string[]> ReadTable()
        {
            List<string[]> table = new List<string[]>();
            foreach (string line in File.ReadAllLines(TablePath))
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 0)
                {
                    table.Add(fields);
                }
            }
            return table;
        }

        /// <summary>
        /// The row of this service; names are compared without case, as Windows does.
        /// </summary>
        private string[] Find(List<string[]> table)
        {
            foreach (string[] fields in table)
            {
                if (string.Equals(fields[0], ServiceName, StringComparison.OrdinalIgnoreCase))
                {
                    return fields;
                }
            }
            throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
        }

        private void SetState(string state)
        {
            List<string[]> table = ReadTable();
            string[] row = Find(table);
            if (row.Length > 3)
            {
                return;
            }
            row[2] = state;
            List<string> lines = new List<string>();
            foreach (string[] fields in table)
            {
                lines.Add(string.Join(" ", fields));
            }
            File.WriteAllLines(TablePath, lines.ToArray());
        }
    }
}
