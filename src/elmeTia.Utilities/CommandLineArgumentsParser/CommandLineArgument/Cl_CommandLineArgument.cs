/*
 * Names a command-line argument and converts its text. user parses an int, so a non-numeric value
 * makes int.Parse throw FormatException; password passes the text unchanged.
 */
namespace elmeTia.Utilities.CommandLineArgumentsParser.CommandLineArgument
{
    public abstract class Cl_CommandLineArgument<T>
    {
        public abstract string Name { get; }
        public abstract T Convert(string vrpValue);
    }

    public class Cl_UserCommandLineArgument : Cl_CommandLineArgument<int>
    {
        public override string Name => "user";
        public override int Convert(string vrpValue) => int.Parse(vrpValue);
    }

    public class Cl_PasswordCommandLineArgument : Cl_CommandLineArgument<string>
    {
        public override string Name => "password";
        public override string Convert(string vrpValue) => vrpValue;
    }
}
