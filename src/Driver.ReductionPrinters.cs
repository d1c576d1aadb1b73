/*
 * Builds curried, F#-style printing closures over a writer paired with a mutable integer reference
 * cell. Each factory closure (gb, gd, gf, gh, gj, gl, gn, gr) takes the writer and cell as one
 * tuple, passes them on to aav and wraps the function it returns. The wrapper has a signature that
 * accepts a format object. The zero-argument factories return one-stage forwarders (gc, ge, gg,
 * gi, gk, gm). gr handles formats that take an int and then a string, and returns a three-stage
 * chain gq, gp, go that passes on one argument per call. The cell is a reference object, so the
 * same cell travels through every stage to aav.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.IO;
using _printf = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>;
using _printfBase = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>;
using _printfIntString = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<int, string>>;
using _printfIntStringBase = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>;

namespace FsLexYacc
{
    namespace FsYacc
    {
        internal static partial class Driver
        {
            /// <summary>
            /// Factory closure for argument-less formats: given the writer and cell, it yields a
            /// function that accepts a format object and returns unit.
            /// </summary>
            [Serializable]
            internal class gb : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gb()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    // A fresh tuple holding the same writer and the same ref cell object is handed
                    // to aav, so any update made through the cell is visible to whoever supplied
                    // it. The type argument Unit matches the first type parameter of the format,
                    // meaning nothing is left to apply after the format.
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new ga(printer);
                }
            }

            /// <summary>
            /// Adapter from the five-parameter format type to the four-parameter one; F# core's
            /// five-parameter PrintfFormat derives from the four-parameter class, so the argument
            /// passes straight through by upcast.
            /// </summary>
            [Serializable]
            internal class gc : FSharpFunc<_printf, Unit>
            {
                /// <summary>
                /// Function produced by aav for this writer and cell; it is set once in the
                /// constructor and only read afterwards.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal gc(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                /// <summary>
                /// Returns whatever the wrapped function returns for this format, with no extra
                /// work before or after the call.
                /// </summary>
                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Same unpack-rebuild-wrap sequence as gb, but the result is wrapped in gc.
            /// </summary>
            [Serializable]
            internal class gd : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gd()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    // Both tuple items are read before the call, so a null tuple fails here with a
                    // null reference rather than inside aav.
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gc(printer);
                }
            }

            /// <summary>
            /// One-stage forwarder built by gf; its behaviour is identical to gc.
            /// </summary>
            [Serializable]
            internal class ge : FSharpFunc<_printf, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal ge(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                /// <summary>
                /// Forwards the derived-type format to the base-typed closure unchanged.
                /// </summary>
                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Zero-argument factory whose output is a ge wrapper around aav's printer.
            /// </summary>
            [Serializable]
            internal class gf : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gf()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new ge(printer);
                }
            }

            /// <summary>
            /// One-stage forwarder built by gh; it holds nothing but the closure from aav.
            /// </summary>
            [Serializable]
            internal class gg : FSharpFunc<_printf, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal gg(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Zero-argument factory pairing aav's printer with gg.
            /// </summary>
            [Serializable]
            internal class gh : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gh()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gg(printer);
                }
            }

            /// <summary>
            /// Forwarder created by gj; it passes the format on without inspecting it.
            /// </summary>
            [Serializable]
            internal class gi : FSharpFunc<_printf, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal gi(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Zero-argument factory that packages aav's printer inside gi.
            /// </summary>
            [Serializable]
            internal class gj : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gj()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gi(printer);
                }
            }

            /// <summary>
            /// Forwarder created by gl for zero-argument formats.
            /// </summary>
            [Serializable]
            internal class gk : FSharpFunc<_printf, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal gk(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Zero-argument factory that hands aav's printer to a new gk.
            /// </summary>
            [Serializable]
            internal class gl : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gl()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gk(printer);
                }
            }

            /// <summary>
            /// Forwarder created by gn; like the other one-stage wrappers, it stores the base-typed
            /// closure in clo1.
            /// </summary>
            [Serializable]
            internal class gm : FSharpFunc<_printf, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfBase, Unit> clo1;

                internal gm(FSharpFunc<_printfBase, Unit> clo1)
                {
                    this.clo1 = clo1;
                }

                public override Unit Invoke(_printf arg10)
                {
                    return clo1.Invoke(arg10);
                }
            }

            /// <summary>
            /// Last of the zero-argument factories; it yields a gm wrapping aav's printer.
            /// </summary>
            [Serializable]
            internal class gn : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printf, Unit>>
            {
                internal gn()
                {
                }

                public override FSharpFunc<_printf, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    FSharpFunc<_printfBase, Unit> printer = aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gm(printer);
                }
            }

            /// <summary>
            /// Final stage of the int-then-string chain: it receives the string and completes the
            /// print by calling the stored function.
            /// </summary>
            [Serializable]
            internal class go : FSharpFunc<string, Unit>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<string, Unit> clo3;

                internal go(FSharpFunc<string, Unit> clo3)
                {
                    this.clo3 = clo3;
                }

                /// <summary>
                /// Returns unit from the wrapped function once the string is supplied; no state is
                /// kept between calls.
                /// </summary>
                public override Unit Invoke(string arg30)
                {
                    return clo3.Invoke(arg30);
                }
            }

            /// <summary>
            /// Middle stage of the int-then-string chain: it takes the int and returns a closure
            /// that still waits for the string.
            /// </summary>
            [Serializable]
            internal class gp : FSharpFunc<int, FSharpFunc<string, Unit>>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<int, FSharpFunc<string, Unit>> clo2;

                internal gp(FSharpFunc<int, FSharpFunc<string, Unit>> clo2)
                {
                    this.clo2 = clo2;
                }

                public override FSharpFunc<string, Unit> Invoke(int arg20)
                {
                    // Applies only the int; the returned function still needs the string, which go
                    // later supplies.
                    FSharpFunc<string, Unit> printString = clo2.Invoke(arg20);
                    return new go(printString);
                }
            }

            /// <summary>
            /// First stage of the int-then-string chain: it takes the format object and returns the
            /// closure that waits for the int.
            /// </summary>
            [Serializable]
            internal class gq : FSharpFunc<_printfIntString, FSharpFunc<int, FSharpFunc<string, Unit>>>
            {
                /// <summary>
                /// aav's output for this chain; it takes the four-parameter base format and returns
                /// the curried int-then-string function.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<_printfIntStringBase, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1;

                internal gq(FSharpFunc<_printfIntStringBase, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1)
                {
                    this.clo1 = clo1;
                }

                /// <summary>
                /// The five-parameter format with tuple type Tuple&lt;int, string&gt; is upcast to
                /// its four-parameter base when it is passed on.
                /// </summary>
                public override FSharpFunc<int, FSharpFunc<string, Unit>> Invoke(_printfIntString arg10)
                {
                    FSharpFunc<int, FSharpFunc<string, Unit>> printIntString = clo1.Invoke(arg10);
                    return new gp(printIntString);
                }
            }

            /// <summary>
            /// Factory for formats that expect an int and then a string. For example, invoking it
            /// with (writer, cell), then a format, then 3, then "x" is four separate Invoke calls
            /// that pass through gr, gq, gp and go in turn.
            /// </summary>
            [Serializable]
            internal class gr : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<_printfIntString, FSharpFunc<int, FSharpFunc<string, Unit>>>>
            {
                internal gr()
                {
                }

                /// <summary>
                /// Returns the first link of the chain; nothing is printed until both the int and
                /// the string have been applied.
                /// </summary>
                public override FSharpFunc<_printfIntString, FSharpFunc<int, FSharpFunc<string, Unit>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
                {
                    TextWriter writer = tupledArg.Item1;
                    FSharpRef<int> lineCount = tupledArg.Item2;
                    // The type argument is the curried function type left after applying the
                    // format, which matches the first type parameter of _printfIntStringBase.
                    FSharpFunc<_printfIntStringBase, FSharpFunc<int, FSharpFunc<string, Unit>>> printer = aav<FSharpFunc<int, FSharpFunc<string, Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                    return new gq(printer);
                }
            }
        }
    }
}
