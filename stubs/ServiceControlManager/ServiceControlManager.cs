// Stand-in for the Windows service control manager, in process: it starts and stops a service
// through ServiceBase's OnStart and OnStop, as the manager does once the service process runs.
// (A person starts the service here with Debian's mono-service host instead.)
using System.Reflection;
using System.ServiceProcess;

namespace ServiceControlManager
{
    public static class ServiceManager
    {
        public static void Start(ServiceBase service, params string[] args)
        {
            Call(service, "OnStart", new object[] { args });
        }

        public static void Stop(ServiceBase service)
        {
            Call(service, "OnStop", null);
        }

        static void Call(ServiceBase service, string name, object[] args)
        {
            typeof(ServiceBase).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
        }
    }
}
