// Stand-in for the runtime's system units PABCSystem, PABCExtensions and __RedirectIOMode:
// their module hooks have nothing to do for this program.
using System.Collections.Generic;

namespace PABCSystem
{
    public static class PABCSystem
    {
        public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();

        public static void __InitModule__()
        {
        }

        public static void __FinalizeModule__()
        {
        }
    }
}

namespace PABCExtensions
{
    public static class PABCExtensions
    {
        public static void __InitModule__()
        {
        }
    }
}

namespace __RedirectIOMode
{
    public static class __RedirectIOMode
    {
        public static void __InitModule__()
        {
        }
    }
}
