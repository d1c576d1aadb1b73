/*
 * Tests the grammar reader. A grammar using every construct must read into one exact parser spec,
 * compared by equality. Syntax errors must name the file, line and column, either through Main's
 * exit code and standard error or as the message of a thrown exception.
 */
using System;
using System.IO;
using FsLexYacc.FsYacc;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;

namespace Tests
{
    public class GrammarReaderTests
    {
        /// <summary>
        /// Builds F# lists from its arguments, so expected values have the same types as the
        /// reader's output.
        /// </summary>
        private static FSharpList<T> L<T>(params T[] items) => ListModule.OfArray(items);

        /// <summary>
        /// Every position names g.fsy, the file name passed to the reader below.
        /// </summary>
        private static AST.Position At(int line, int column) => new AST.Position("g.fsy", line, column);

        [Fact]
        public void ReadsEveryConstructOfTheGrammarFile()
        {
            // Braces inside quoted strings, both kinds of comment, a generic token type containing
            // a comma, and an empty first alternative all appear here.
            const string grammar = @"%{
open System
%}
/* tokens */ %token <int> INT   // a token with a value
%token <Map<string, int list>> ENV
%token PLUS UMINUS
%left PLUS
%right ENV
%nonassoc UMINUS
%start start
%type <int> start
%%
start: | expr PLUS expr %prec UMINUS { if $1 > 0 then ""}"" else ""{"" }
  | { 0 } | error INT { match $2 with _ -> { x = 1 }.x } ;
expr :
    /* empty */ { () }
";
            AST.ParserSpec spec = new Driver.GrammarReader("g.fsy", grammar).Read();

            // Positions are 1-based and point at the opening brace: (1,2) is the '{' of '%{', and
            // (14,5) is the '{' of '{ 0 }'. Action text keeps its inner spaces, and each
            // precedence line becomes its own list.
            var expected = new AST.ParserSpec(
                Tuple.Create("\nopen System\n", At(1, 2)),
                L(Tuple.Create("INT", FSharpOption<string>.Some("int")),
                  Tuple.Create("ENV", FSharpOption<string>.Some("Map<string, int list>")),
                  Tuple.Create("PLUS", (FSharpOption<string>)null),
                  Tuple.Create("UMINUS", (FSharpOption<string>)null)),
                L(Tuple.Create("start", "int")),
                L(L(Tuple.Create("PLUS", AST.Associativity.LeftAssoc)),
                  L(Tuple.Create("ENV", AST.Associativity.RightAssoc)),
                  L(Tuple.Create("UMINUS", AST.Associativity.NonAssoc))),
                L("start"),
                L(Tuple.Create("start", L(
                    new AST.Rule(L("expr", "PLUS", "expr"), FSharpOption<string>.Some("UMINUS"),
                        Tuple.Create(@" if $1 > 0 then ""}"" else ""{"" ", At(13, 38))),
                    new AST.Rule(L<string>(), null, Tuple.Create(" 0 ", At(14, 5))),
                    new AST.Rule(L("error", "INT"), null, Tuple.Create(" match $2 with _ -> { x = 1 }.x ", At(14, 23))))),
                  Tuple.Create("expr", L(new AST.Rule(L<string>(), null, Tuple.Create(" () ", At(16, 17)))))));
            Assert.Equal(expected, spec);
        }

        [Fact]
        public void SyntaxErrorEndsTheRunWithItsLineAndColumn()
        {
            string path = Path.Combine(Path.GetTempPath(), "syntax-error.fsy");
            File.WriteAllText(path, "%token A\n%%\nstart : A\n  B ; { 1 }\n");
            var (code, _, error) = Run.CommandLine(path);
            Assert.Equal(1, code);
            Assert.Equal(path + "(4,5): error: expected a symbol or an action { ... }", error.Trim());
        }

        [Fact]
        public void UnterminatedActionIsReportedWhereItOpens()
        {
            var reader = new Driver.GrammarReader("g.fsy", "%%\nstart : A { \"}\" \n");
            var e = Assert.Throws<Exception>(() => reader.Read());
            Assert.Equal("g.fsy(2,11): error: unterminated action", e.Message);
        }
    }
}
