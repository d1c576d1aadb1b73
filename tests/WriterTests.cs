/*
 * Runs the parser generator's command line on small grammar files and checks what it writes or
 * reports. Grammar saves each test's text to a file in a shared temp folder. The first test reads
 * the generated F# module and its .fsi signature back line by line to check tables, token tags,
 * reduction code, line directives and the entry function. The second checks the exit code and
 * message for bad declarations.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class WriterTests
    {
        /// <summary>
        /// Writes to a fixed temp folder, so a later call with the same name overwrites the file;
        /// returns the absolute path.
        /// </summary>
        private static string Grammar(string name, string text)
        {
            string directory = Path.Combine(Path.GetTempPath(), "writer-tests");
            Directory.CreateDirectory(directory);
            string path = Path.Combine(directory, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void WritesTablesBindingsEntryAndSignatureOfTheGrammar()
        {
            string input = Grammar("cc.fsy", "%{\nopen System\n%}\n%token <char> c\n%token d\n%start S\n%type <int> S C\n%%\nS : C C { $1 + $2 }\nC : c C { $2 + 1 } | d { 0 }\n");
            // The generated .gen.fs lands beside the grammar, and its .fsi signature is read from
            // the same stem later.
            string output = Path.ChangeExtension(input, ".gen.fs");
            // Given relative, the paths are written in full, since F# reads a directive's path from the file's folder.
            var (code, _, error) = Run.CommandLine(Path.GetRelativePath(".", input), "-o", Path.GetRelativePath(".", output), "--module", "CC");
            Assert.Equal("", error);
            Assert.Equal(0, code);
            string[] lines = File.ReadAllLines(output);
            Assert.Equal("module CC", lines[0]);
            // Shift | state is 0x4000 | state, reduce 0x8000 | production, accept 0xC000 | production.
            Assert.Contains("let private _actionTable : uint16[] = [| 16385us; 16386us; 0us; 0us; 16385us; 16386us; 0us; 0us; "
                + "32771us; 32771us; 0us; 32771us; 0us; 0us; 0us; 49152us; 16385us; 16386us; 0us; 0us; "
                + "32770us; 32770us; 0us; 32770us; 0us; 0us; 0us; 32769us; |]", lines);
            // The 28 action entries are 7 states by 4 columns; 16385 is 0x4001, a shift to state
            // 1, and 32771 is 0x8003, a reduce by C : d.
            Assert.Contains("let private _gotoTable : uint16[] = [| 65535us; 3us; 4us; 65535us; 65535us; 5us; 65535us; 65535us; 65535us; "
                + "65535us; 65535us; 65535us; 65535us; 65535us; 6us; 65535us; 65535us; 65535us; 65535us; 65535us; 65535us; |]", lines);
            // Production 0 is the start rule of length 1; production 1 is S : C C, and productions
            // 2 and 3 are C's two alternatives.
            Assert.Contains("let private _productionToNonTerminal : uint16[] = [| 0us; 1us; 2us; 2us; |]", lines);
            Assert.Contains("let private _productionLength : uint16[] = [| 1us; 2us; 2us; 1us; |]", lines);
            Assert.Contains("let private _immediateActions : uint16[] = [| 65535us; 65535us; 32771us; 49152us; 65535us; 32770us; 32769us; |]", lines);
            // Tags follow %token order: c is 0 and d is 1.
            Assert.Contains("  | c _ -> 0", lines);
            Assert.Contains("  | d -> 1", lines);

            int reduction = Array.IndexOf(lines, "// C : c C");
            // $1 is unboxed as char from %token <char> c, and $2 as int from %type <int> C.
            Assert.Equal("            let _1 = (let data = parseState.GetInput(1) in (Microsoft.FSharp.Core.Operators.unbox data : char)) in", lines[reduction + 2]);
            Assert.Equal("            let _2 = (let data = parseState.GetInput(2) in (Microsoft.FSharp.Core.Operators.unbox data : int)) in", lines[reduction + 3]);
            Assert.Equal("# 10 \"" + input + "\"", lines[reduction + 7]);
            // "C : c C { " is 10 characters, so the action keeps its grammar column after the
            // 16-space indent, with $2 renamed _2.
            Assert.Equal("          _2 + 1 ", lines[reduction + 8].Substring(16));
            Assert.Equal("                ) : int));", lines[reduction + 10]);
            // The d alternative reads no inputs, so the box follows straight after the comment.
            Assert.Equal("            Microsoft.FSharp.Core.Operators.box", lines[Array.IndexOf(lines, "// C : d") + 2]);

            // Each directive back to the output file names the line that follows it.
            var back = lines.Select((line, i) => (line, i)).Where(x => x.line.EndsWith("\"" + output + "\"")).ToList();
            Assert.Equal(1 + 3, back.Count);
            // Index i is line i+1, so the next line is i+2.
            Assert.All(back, x => Assert.Equal("# " + (x.i + 2) + " \"" + output + "\"", x.line));

            int entry = Array.IndexOf(lines, "let S lexer lexbuf : int =");
            Assert.Equal("    Microsoft.FSharp.Core.Operators.unbox (_tables.Interpret(lexer, lexbuf, 0))", lines[entry + 1]);

            string[] signature = File.ReadAllLines(Path.ChangeExtension(output, ".fsi"));
            Assert.Equal("module CC", signature[0]);
            Assert.Contains("  | c of (char)", signature);
            Assert.Contains("val tagOfToken : token -> int", signature);
            // 'b is the lexbuf type, left generic.
            Assert.Equal("val S : ('b -> token) -> 'b -> int", signature.Last());
        }

        [Theory]
        [InlineData("%token A B A\n%start s\n%type <int> s\n%%\ns : A { 0 }\n", "error: %token is given twice for 'A'")]
        [InlineData("%token A\n%start s\n%type <int> s t\n%type <int> t s\n%%\ns : A { 0 }\nt : A { 0 }\n", "error: %type is given twice for 's'")]
        [InlineData("%token A\n%start s t\n%type <int> s\n%%\ns : A { 0 }\nt : A { 0 }\n", "error: the %start symbol 't' has no %type")]
        public void DeclarationErrorsEndTheRunNamingTheSymbol(string grammar, string message)
        {
            // No -o or --module is given; only the exit code and error text are checked.
            var (code, _, error) = Run.CommandLine(Grammar("bad.fsy", grammar));
            Assert.Equal(1, code);
            Assert.Equal(message, error.Trim());
        }
    }
}
