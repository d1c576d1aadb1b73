using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// The line printer: writes the formatted text and a newline, then adds 1 to the counter
        /// cell, so the cell holds the number of lines written through it.
        /// </summary>
        internal static FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T> aav<T>(Tuple<TextWriter, FSharpRef<int>> os)
        {
            return FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T>.FromConverter(format =>
                PrintfModule.PrintFormatToTextWriterThen(FSharpFunc<Unit, Unit>.FromConverter(_ =>
                {
                    os.Item1.WriteLine();
                    os.Item2.Value = os.Item2.Value + 1;
                    return null;
                }), os.Item1, format));
        }

        /// <summary>
        /// Writes the formatted text without a newline and leaves the counter alone.
        /// </summary>
        internal static FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T> aau<a, T>(Tuple<TextWriter, a> os)
        {
            return FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T>.FromConverter(format =>
                PrintfModule.PrintFormatToTextWriter(os.Item1, format));
        }

        /// <summary>
        /// Writes n as one element of an F# uint16 array literal.
        /// </summary>
        internal static void outputCodedUInt16<T>(T os, int n) where T : TextWriter
        {
            os.Write("{0}us; ", n);
        }

        /// <summary>
        /// The %type of a nonterminal, or a generic type parameter named after it when it has none.
        /// </summary>
        internal static string typeOfNonTerminal(Microsoft.FSharp.Collections.FSharpMap<string, string> types, string name)
        {
            FSharpOption<string> type = types.TryFind(name);
            return type != null ? type.Value : "'gentype_" + name;
        }

        /// <summary>
        /// The cprintfn that md and hw hold: at each format type it gives aav's printer.
        /// </summary>
        [Serializable]
        internal class LinePrinterTypeFunc : FSharpTypeFunc
        {
            public override object Specialize<T>()
            {
                return FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T>>.FromConverter(Driver.aav<T>);
            }
        }

        /// <summary>
        /// Takes the first of the two strings and returns the function still waiting for the second.
        /// </summary>
        [Serializable]
        internal class dp : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> clo2;

            internal dp(FSharpFunc<string, FSharpFunc<string, Unit>> clo2)
            {
                this.clo2 = clo2;
            }

            public override FSharpFunc<string, Unit> Invoke(string arg20)
            {
                return this.clo2.Invoke(arg20);
            }
        }

        /// <summary>
        /// Format stage of a one-int format, built by hi.
        /// </summary>
        [Serializable]
        internal class hh : FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1;

            internal hh(FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<int, Unit> Invoke(PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Last stage of the ir chain: takes the third string and does the write.
        /// </summary>
        [Serializable]
        internal class im : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo4;

            internal im(FSharpFunc<string, Unit> clo4)
            {
                this.clo4 = clo4;
            }

            public override Unit Invoke(string arg40)
            {
                return this.clo4.Invoke(arg40);
            }
        }

        /// <summary>
        /// Forwards a no-hole format to the printer that gb built.
        /// </summary>
        [Serializable]
        internal class ga : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal ga(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Format stage of the %a chain that lc builds.
        /// </summary>
        [Serializable]
        internal class lb : FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1;

            internal lb(FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> Invoke(PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Forwards a no-hole format to the printer that mw built.
        /// </summary>
        [Serializable]
        internal class mv : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal mv(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        internal sealed partial class hw
        {
            /// <summary>
            /// One step of the List.iteri over the tokens: writes the match case that gives the
            /// token's tag, its index.
            /// </summary>
            public override Unit Invoke(int i, Tuple<string, FSharpOption<string>> token)
            {
                var printer = (FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>>>)this.cprintfn.Specialize<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>>();
                var clo2 = printer.Invoke(this.cos).Invoke(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, int>>("  | %s%s -> %d"));
                return FSharpFunc<string, string>.InvokeFast<int, Unit>(new Driver.StringStringIntArgClosure(clo2), token.Item1, token.Item2 == null ? "" : " _", i);
            }
        }

        internal partial class ka
        {
            public override FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> Invoke(PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>> arg10)
            {
                FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2 = this.clo1.Invoke(arg10);
                return new Driver.jz(clo2);
            }
        }

        internal partial class me
        {
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }
    }
}
