// Stand-in for Obsalin.Shared, the shared library of the host program that loads the plug-in; the
// host itself is not rebuilt. Only the members the plug-in uses.
using System.Threading.Tasks;

namespace Obsalin.Shared
{
    /// <summary>What the host calls on a plug-in.</summary>
    public interface IPlugin2
    {
        string Name();
        Task Start();
        void Stop();
        void ResetCount();
    }

    /// <summary>The host's account that a plug-in works for.</summary>
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}
