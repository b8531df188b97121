/*
 * Reads typed values from command-line arguments written as /name:value.
 */
using System;
using System.Linq;
using elmeTia.Utilities.CommandLineArgumentsParser.CommandLineArgument;

namespace elmeTia.Utilities.CommandLineArgumentsParser
{
    public class Cl_CommandLineArgumentsParser
    {
        private readonly string[] vrcArguments;

        public Cl_CommandLineArgumentsParser(string[] vrpArguments)
        {
            vrcArguments = vrpArguments;
        }

        public T ParseArgument<T>(Cl_CommandLineArgument<T> vrpArgument)
        {
            var vrlPrefix = "/" + vrpArgument.Name + ":";
            // The prefix match ignores case and the first match wins. For /user:12 and the name
            // user, the prefix is /user: and Convert receives 12; an absent argument gives
            // default(T), such as 0 or null.
            var vrlArgument = vrcArguments.FirstOrDefault(a => a.StartsWith(vrlPrefix, StringComparison.OrdinalIgnoreCase));
            return vrlArgument == null ? default(T) : vrpArgument.Convert(vrlArgument.Substring(vrlPrefix.Length));
        }
    }
}
