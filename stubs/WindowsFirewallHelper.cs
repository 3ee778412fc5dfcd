// Stand-in for the WindowsFirewallHelper library: the operating system's firewall, which these
// machines lack. Only the members the program calls; the rules are kept in memory.
using System.Collections.Generic;

namespace WindowsFirewallHelper
{
    public enum FirewallProfiles { Domain = 1, Private = 2, Public = 4 }

    public enum FirewallDirection { Inbound, Outbound }

    public interface IRule
    {
        string Name { get; set; }
        FirewallDirection Direction { get; set; }
    }

    public class FirewallManager
    {
        public static FirewallManager Instance { get; } = new FirewallManager();

        public ICollection<IRule> Rules { get; } = new List<IRule>();

        public IRule CreatePortRule(FirewallProfiles pProfiles, string pName, int pPortNumber)
        {
            return new PortRule { Name = pName, Profiles = pProfiles, LocalPort = pPortNumber, Direction = FirewallDirection.Inbound };
        }

        private class PortRule : IRule
        {
            public string Name { get; set; }
            public FirewallDirection Direction { get; set; }
            public FirewallProfiles Profiles { get; set; }
            public int LocalPort { get; set; }
        }
    }
}
