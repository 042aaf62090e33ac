// Stand-in for Mono.Android, which this machine can't have: Android.OS.Process acts on this
// process, and the namespace Android.Runtime exists so that its using compiles.
namespace Android.Runtime { }

namespace Android.OS
{
    public static class Process
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;

        public static void KillProcess(int pid) => System.Diagnostics.Process.GetProcessById(pid).Kill();
    }
}
