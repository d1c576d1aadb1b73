/*
 * Generates a calculator parser from example/calc.fsy through Main, builds the example project
 * with the dotnet CLI, then runs the built program on several expressions. Each run's exit code,
 * output and error text are compared as one tuple, so a mismatch in any of them fails the test.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        /// <summary>
        /// Reads all of standard output, then all of standard error, then waits for exit; both
        /// texts are trimmed, so expected values carry no trailing newline.
        /// </summary>
        private static (int code, string output, string error) Dotnet(params string[] arguments)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in arguments) start.ArgumentList.Add(argument);
            using var process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd(), error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output.Trim(), error.Trim());
        }

        [Fact]
        public void GeneratedCalculatorParserRunsOnTheRuntimeStandIn()
        {
            var root = new DirectoryInfo(System.AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "example", "calc.fsy"))) root = root.Parent;
            string example = Path.Combine(root.FullName, "example");

            var (code, _, error) = Run.CommandLine(Path.Combine(example, "calc.fsy"), "-o", Path.Combine(example, "Calc.fs"), "--module", "Calc");
            Assert.True(code == 0, error);
            // Builds into bin/test so that the program path below is fixed.
            var build = Dotnet("build", example, "--nologo", "-v", "q", "-o", Path.Combine(example, "bin", "test"));
            Assert.True(build.code == 0, build.output + build.error);

            string program = Path.Combine(example, "bin", "test", "Example.dll");
            // The results show usual precedence and left associativity: 1+2*3 is 7, and 8-3-2 is
            // (8-3)-2 = 3.
            Assert.Equal((0, "7", ""), Dotnet(program, "1+2*3"));
            Assert.Equal((0, "3", ""), Dotnet(program, "8-3-2"));
            Assert.Equal((0, "1", ""), Dotnet(program, "-2+3"));
            Assert.Equal((0, "14", ""), Dotnet(program, "2*(3+4)"));
            // Failures exit 1 with empty output; an unknown character gets its own message,
            // distinct from a syntax error.
            Assert.Equal((1, "", "syntax error at token TIMES"), Dotnet(program, "1+*2"));
            Assert.Equal((1, "", "unexpected character '/'"), Dotnet(program, "6/2"));
        }
    }
}
