using System;
using System.IO;
using FsLexYacc.FsYacc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program's Main as the command line would, with standard output and error caught.
    /// </summary>
    internal static class Run
    {
        internal static (int code, string output, string error) CommandLine(params string[] argv)
        {
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            var output = new StringWriter();
            var error = new StringWriter();
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                return (Driver.Main(argv), output.ToString(), error.ToString());
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }
        }
    }
}
