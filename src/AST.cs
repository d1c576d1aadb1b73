using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FsLexYacc.FsYacc
{
    /// <summary>
    /// The grammar module: what the grammar file holds, shaped as F# compiles its unions and
    /// records.
    /// </summary>
    internal static class AST
    {
        /// <summary>
        /// A grammar symbol: the union of Terminal and NonTerminal, each holding its name.
        /// </summary>
        [Serializable]
        internal abstract class Symbol
        {
            [Serializable]
            internal sealed class Terminal : Symbol
            {
                internal readonly string item;

                internal Terminal(string item)
                {
                    this.item = item;
                }
            }

            [Serializable]
            internal sealed class NonTerminal : Symbol
            {
                internal readonly string item;

                internal NonTerminal(string item)
                {
                    this.item = item;
                }
            }
        }

        internal enum Associativity
        {
            LeftAssoc,
            RightAssoc,
            NonAssoc
        }

        /// <summary>
        /// Where code starts in the grammar file: its line (1 is the first) and the column of its
        /// first character (0 is the first).
        /// </summary>
        internal sealed record Position(string FileName, int Line, int Column);

        /// <summary>
        /// One alternative of a rule: its symbols, its %prec token and its action.
        /// </summary>
        internal sealed record Rule(FSharpList<string> Symbols, FSharpOption<string> PrecSymbol, Tuple<string, Position> Code);

        /// <summary>
        /// The grammar file: the header code, the declarations in order, and the rules as
        /// (nonterminal, alternatives) in file order.
        /// </summary>
        internal sealed record ParserSpec(
            Tuple<string, Position> Header,
            FSharpList<Tuple<string, FSharpOption<string>>> Tokens,
            FSharpList<Tuple<string, string>> Types,
            FSharpList<FSharpList<Tuple<string, Associativity>>> Associativities,
            FSharpList<string> StartSymbols,
            FSharpList<Tuple<string, FSharpList<Rule>>> Rules);
    }
}
