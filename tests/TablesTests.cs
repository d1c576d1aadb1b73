/*
 * Checks the LR table builder on small grammars. It covers exact action, goto and immediate-action
 * tables for a textbook grammar, LALR rather than SLR lookaheads, and conflicts settled by
 * precedence. It also covers conflicts that must be reported, termination on a cycle of rules, and
 * grammar errors reported through Main. Build reads a grammar and captures the conflict report.
 * The helpers find a production by its shown text and a state by its completed item.
 */
using System;
using System.IO;
using System.Linq;
using FsLexYacc.FsYacc;
using Xunit;

namespace Tests
{
    public class TablesTests
    {
        /// <summary>
        /// An action entry is a kind ORed with a target state or production number; KindMask
        /// isolates the kind, and 0 is the entry where no action applies.
        /// </summary>
        private const int S = Driver.Tables.Shift, R = Driver.Tables.Reduce, A = Driver.Tables.Accept;

        private static (Driver.Tables tables, string report) Build(string grammar)
        {
            var report = new StringWriter();
            var spec = new Driver.GrammarReader("g.fsy", grammar).Read();
            return (Driver.Tables.Build(spec, report), report.ToString());
        }

        /// <summary>
        /// Single throws unless exactly one production shows as the given text, so the text must
        /// match Show, e.g. "e : e PLUS e".
        /// </summary>
        private static int Production(Driver.Tables tables, string shown) =>
            Enumerable.Range(0, tables.Productions.Count).Single(p => tables.Show(p) == shown);

        /// <summary>The state holding the production's completed item.</summary>
        private static int StateAfter(Driver.Tables tables, string shown)
        {
            int p = Production(tables, shown);
            // A completed item is the pair (production, dot at the body's length); Single demands
            // exactly one state holding it.
            return Enumerable.Range(0, tables.StateItems.Length).Single(s =>
                tables.StateItems[s].Contains(Tuple.Create(p, tables.Productions[p].Symbols.Length)));
        }

        /// <summary>
        /// IndexOf gives -1 for an unknown name.
        /// </summary>
        private static int Terminal(Driver.Tables tables, string name) => tables.Terminals.IndexOf(name);

        [Fact]
        public void TextbookGrammarGivesSevenLalrStatesWithTheHandDerivedActions()
        {
            var (t, report) = Build("%token c d\n%start S\n%%\nS : C C { 0 }\nC : c C { 0 } | d { 0 }\n");
            // Terminals c d error end-of-input; productions 0 _start_S : S, 1 S : C C, 2 C : c C, 3 C : d.
            int[][] action =
            {
                new[] { S | 1, S | 2, 0, 0 },
                new[] { S | 1, S | 2, 0, 0 },
                new[] { R | 3, R | 3, 0, R | 3 },
                new[] { 0, 0, 0, A | 0 },
                new[] { S | 1, S | 2, 0, 0 },
                new[] { R | 2, R | 2, 0, R | 2 },
                new[] { 0, 0, 0, R | 1 },
            };
            // State 2, reached by shifting d, reduces by production 3 on c, d and end-of-input;
            // state 3 accepts only on end-of-input.
            Assert.Equal(action, t.Action);
            // Nonterminals _start_S S C.
            int[][] gotos =
            {
                new[] { -1, 3, 4 }, new[] { -1, -1, 5 }, new[] { -1, -1, -1 }, new[] { -1, -1, -1 },
                new[] { -1, -1, 6 }, new[] { -1, -1, -1 }, new[] { -1, -1, -1 },
            };
            // Goto rows are indexed by nonterminal; -1 marks no transition, and the column of
            // _start_S never has one.
            Assert.Equal(gotos, t.Goto);
            Assert.Equal(new[] { 0 }, t.StartStates);
            // States 2, 3, 5 and 6 have one action across their whole row, so it is recorded here;
            // the others hold -1.
            Assert.Equal(new[] { -1, -1, R | 3, A | 0, -1, R | 2, R | 1 }, t.ImmediateActions);
            Assert.Equal("", report);
        }

        [Fact]
        public void LookaheadsAreLalrNotFollowSets()
        {
            // Follow(R) holds EQ, so SLR would see a shift/reduce conflict after L.
            var (t, report) = Build("%token EQ STAR ID\n%start s\n%%\ns : l EQ r { 0 } | r { 0 }\nl : STAR r { 0 } | ID { 0 }\nr : l { 0 }\n");
            Assert.Equal("", report);
            // The state reached from state 0 on l must shift EQ, where SLR lookaheads would also
            // allow reducing r : l.
            Assert.Equal(S, t.Action[t.Goto[0][t.NonTerminals.IndexOf("l")]][Terminal(t, "EQ")] & Driver.Tables.KindMask);
        }

        [Fact]
        public void PrecedenceAndAssociativityResolveEveryConflictWithoutReport()
        {
            var (t, report) = Build(@"%token NUM PLUS MINUS TIMES POW EQ
%nonassoc EQ
%left PLUS MINUS
%left TIMES
%right POW
%nonassoc UMINUS
%start e
%%
e : e EQ e { 0 } | e PLUS e { 0 } | e TIMES e { 0 } | e POW e { 0 }
  | MINUS e %prec UMINUS { 0 } | NUM { 0 }
");
            Assert.Equal("", report);
            int plus = StateAfter(t, "e : e PLUS e"), pow = StateAfter(t, "e : e POW e");
            int eq = StateAfter(t, "e : e EQ e"), minus = StateAfter(t, "e : MINUS e");
            // PLUS is left associative, so it reduces; TIMES binds tighter, so it shifts; POW is
            // right associative, so it shifts. EQ is nonassociative, so the entry is 0; UMINUS
            // ranks above POW, so MINUS e reduces.
            Assert.Equal(R | Production(t, "e : e PLUS e"), t.Action[plus][Terminal(t, "PLUS")]);
            Assert.Equal(S, t.Action[plus][Terminal(t, "TIMES")] & Driver.Tables.KindMask);
            Assert.Equal(S, t.Action[pow][Terminal(t, "POW")] & Driver.Tables.KindMask);
            Assert.Equal(0, t.Action[eq][Terminal(t, "EQ")]);
            Assert.Equal(R | Production(t, "e : MINUS e"), t.Action[minus][Terminal(t, "POW")]);
        }

        [Fact]
        public void UnresolvedConflictsAreReportedShiftingAndKeepingTheEarlierProduction()
        {
            var (t, report) = Build("%token NUM PLUS\n%start e\n%%\ne : e PLUS e { 0 } | NUM { 0 }\n");
            int state = StateAfter(t, "e : e PLUS e");
            // An unresolved shift/reduce conflict keeps the shift and is counted in the report's
            // final line.
            Assert.Equal(S, t.Action[state][Terminal(t, "PLUS")] & Driver.Tables.KindMask);
            Assert.Contains($"shift/reduce conflict in state {state} on PLUS", report);
            Assert.EndsWith("1 shift/reduce conflicts, 0 reduce/reduce conflicts" + Environment.NewLine, report);

            (t, report) = Build("%token X\n%start s\n%%\ns : a { 0 } | b { 0 }\na : X { 0 }\nb : X { 0 }\n");
            state = StateAfter(t, "a : X");
            // Of the two reductions on end-of-input, the earlier production, a : X, is kept.
            Assert.Equal(R | Production(t, "a : X"), t.Action[state][Terminal(t, "end-of-input")]);
            Assert.Contains($"reduce/reduce conflict in state {state} on end-of-input: reduce by a : X, reduce by b : X", report);
            Assert.EndsWith("0 shift/reduce conflicts, 1 reduce/reduce conflicts" + Environment.NewLine, report);
        }

        [Fact]
        public void ItemsWithoutLookaheadsInACycleOfRulesEndTheBuild()
        {
            // b derives no string of terminals, so the items of c and d get no lookaheads.
            var build = System.Threading.Tasks.Task.Run(() => Build("%token X Y\n%start s\n%%\ns : c b X { 0 }\nb : b Y { 0 }\nc : d { 0 }\nd : c { 0 }\n"));
            // The build runs on another task so that a nonterminating build fails after 30 seconds
            // instead of hanging the run; only termination is checked.
            Assert.True(build.Wait(TimeSpan.FromSeconds(30)));
        }

        [Theory]
        [InlineData("%token A\n%start s\n%%\ns : A b { 0 }\n", "'b' in a rule of 's' is neither a token nor a nonterminal that has rules")]
        [InlineData("%token A\n%%\ns : A { 0 }\n", "the grammar has no %start symbol")]
        public void GrammarErrorsEndTheRunWithExit1(string grammar, string message)
        {
            // Both cases write the same temporary file, which works because the assembly disables
            // test parallelization.
            string path = Path.Combine(Path.GetTempPath(), "grammar-error.fsy");
            File.WriteAllText(path, grammar);
            var (code, _, error) = Run.CommandLine(path);
            Assert.Equal(1, code);
            // The whole of standard error is the message after the prefix "error: ".
            Assert.Equal("error: " + message, error.Trim());
        }
    }
}
