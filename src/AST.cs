using System;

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
    }
}
