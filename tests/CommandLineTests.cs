/*
 * Runs Main with an output option but no grammar file and expects exit code 1 and a usage message
 * on standard error.
 */
using Xunit;

namespace Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void WithoutGrammarFileMainGivesUsageErrorAndExits1()
        {
            var (code, _, error) = Run.CommandLine("-o", "out.fs");
            Assert.Equal(1, code);
            Assert.Contains("no grammar file", error);
            Assert.Contains("usage:", error);
        }
    }
}
