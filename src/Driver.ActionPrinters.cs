/*
 * Function objects that bind a text writer and a shared line-count reference to a formatted-print
 * helper, then accept a format and its arguments one at a time. Each entry class (mw, na, nd, nf,
 * nj, nm) takes the writer/counter pair and calls Driver.aav with it. It wraps the returned
 * format-taking function in an adapter that accepts the five-type-argument PrintfFormat and passes
 * it on where the four-type-argument form is expected. Further adapters take the int and string
 * arguments. Three shapes are covered: formats with no arguments, one string argument, or an int
 * followed by a string.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Entry point for formats with no arguments: given the writer and counter, it returns a
        /// function from a format to Unit.
        /// </summary>
        [Serializable]
        internal class mw : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal mw()
            {
            }

            /// <summary>
            /// A null tuple fails on Item1 before aav is reached; no null check is made on the
            /// writer or counter themselves.
            /// </summary>
            public override FSharpFunc<PrintfFormat<global::Microsoft.FSharp.Core.Unit, TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                // The same FSharpRef<int> instance is placed in the new tuple, so any change aav
                // makes to the count is seen through the caller's reference.
                var clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.mv(clo1);
            }
        }

        /// <summary>
        /// Final stage of the int-then-string chain. Calling it with the string argument completes
        /// the print by forwarding to the stored function.
        /// </summary>
        [Serializable]
        internal class mx : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable windows; the stored function is set once in the
            /// constructor and never replaced.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo3;

            internal mx(FSharpFunc<string, Unit> clo3)
            {
                this.clo3 = clo3;
            }

            /// <summary>
            /// Returns whatever the wrapped function returns, so any exception from writing
            /// propagates unchanged.
            /// </summary>
            public override Unit Invoke(string arg30)
            {
                return this.clo3.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the int-then-string chain. It holds the function that still expects both
        /// values and takes the int first.
        /// </summary>
        [Serializable]
        internal class my : FSharpFunc<int, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, Unit>> clo2;

            internal my(FSharpFunc<int, FSharpFunc<string, Unit>> clo2)
            {
                this.clo2 = clo2;
            }

            /// <summary>
            /// Applying the int yields a string-consuming function, which is wrapped in mx; nothing
            /// is written until the string is supplied.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(int arg20)
            {
                var clo3 = this.clo2.Invoke(arg20);
                return new Driver.mx(clo3);
            }
        }

        /// <summary>
        /// Adapter for a format whose arguments are an int then a string, marked by Tuple&lt;int,
        /// string&gt; as the last PrintfFormat type argument, as in a "%d %s" style format.
        /// </summary>
        [Serializable]
        internal class mz : FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>>
        {
            /// <summary>
            /// Typed on the four-argument PrintfFormat, which the five-argument format passed to
            /// Invoke derives from. This is why Invoke can hand its argument straight in.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1;

            internal mz(FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// Traced for a "%d %s" style format: na(writer, count) returns this mz. Invoke(format)
            /// returns my, my.Invoke(3) returns mx, and mx.Invoke("x") makes the final call into
            /// the function aav produced.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, Unit>> Invoke(PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>> arg10)
            {
                var clo2 = this.clo1.Invoke(arg10);
                return new Driver.my(clo2);
            }
        }

        /// <summary>
        /// Entry point for int-then-string formats. Same steps as nj, but the result is wrapped in
        /// mz.
        /// </summary>
        [Serializable]
        internal class na : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>>>
        {
            internal na()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                // The type argument to aav is the function type left after the format is applied,
                // here int to string to Unit.
                var clo1 = Driver.aav<FSharpFunc<int, FSharpFunc<string, Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.mz(clo1);
            }
        }

        /// <summary>
        /// Final stage of the single-string chain, forwarding the string argument to the stored
        /// function.
        /// </summary>
        [Serializable]
        internal class nb : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo2;

            internal nb(FSharpFunc<string, Unit> clo2)
            {
                this.clo2 = clo2;
            }

            public override Unit Invoke(string arg20)
            {
                return this.clo2.Invoke(arg20);
            }
        }

        /// <summary>
        /// Adapter for formats taking one string, marked by string as the last PrintfFormat type
        /// argument, for example a lone "%s" format.
        /// </summary>
        [Serializable]
        internal class nc : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1;

            internal nc(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// Applying the format gives a string-consuming function, which nb wraps. The print
            /// happens only once that string is supplied.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> arg10)
            {
                var clo2 = this.clo1.Invoke(arg10);
                return new Driver.nb(clo2);
            }
        }

        /// <summary>
        /// Entry point for single-string formats. It passes the writer and shared counter to aav
        /// and returns the format adapter nc.
        /// </summary>
        [Serializable]
        internal class nd : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal nd()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                var clo1 = Driver.aav<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.nc(clo1);
            }
        }

        /// <summary>
        /// Adapter for formats with no arguments. Applying the format is the last step and returns
        /// Unit directly, with no further wrapper.
        /// </summary>
        [Serializable]
        internal class ne : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal ne(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// The five-argument format is accepted here and passed as its four-argument base type
            /// to the stored function.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same steps as mw, but the result is wrapped in ne, whose code is shown above.
        /// </summary>
        [Serializable]
        internal class nf : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal nf()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                var clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.ne(clo1);
            }
        }

        /// <summary>
        /// Final string stage of the chain built from nj. It behaves the same way as mx.
        /// </summary>
        [Serializable]
        internal class ng : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo3;

            internal ng(FSharpFunc<string, Unit> clo3)
            {
                this.clo3 = clo3;
            }

            public override Unit Invoke(string arg30)
            {
                return this.clo3.Invoke(arg30);
            }
        }

        /// <summary>
        /// Int stage of the chain built from nj. Applying the int returns an ng wrapping the
        /// remaining string function.
        /// </summary>
        [Serializable]
        internal class nh : FSharpFunc<int, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, Unit>> clo2;

            internal nh(FSharpFunc<int, FSharpFunc<string, Unit>> clo2)
            {
                this.clo2 = clo2;
            }

            /// <summary>
            /// Each call to Invoke makes a new ng. The same nh can be applied to different ints,
            /// and each result keeps its own captured function.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(int arg20)
            {
                var clo3 = this.clo2.Invoke(arg20);
                return new Driver.ng(clo3);
            }
        }

        /// <summary>
        /// Format adapter for the nj chain. It behaves the same way as mz, but continues through nh
        /// and ng.
        /// </summary>
        [Serializable]
        internal class ni : FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1;

            internal ni(FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<int, FSharpFunc<string, Unit>>> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// Like mz.Invoke, the format is applied once, and the resulting int-then-string
            /// function is shared by every later call on the returned nh.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, Unit>> Invoke(PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>> arg10)
            {
                var clo2 = this.clo1.Invoke(arg10);
                return new Driver.nh(clo2);
            }
        }

        /// <summary>
        /// Entry point for int-then-string formats, equivalent to na. The writer and counter are
        /// bound before any format is seen.
        /// </summary>
        [Serializable]
        internal class nj : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>>>
        {
            internal nj()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<int, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<int, string>>, FSharpFunc<int, FSharpFunc<string, Unit>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                // As in na, a null writer or counter is not rejected here but passed on to aav.
                var clo1 = Driver.aav<FSharpFunc<int, FSharpFunc<string, Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.ni(clo1);
            }
        }

        /// <summary>
        /// Final string stage of the chain built from nm, forwarding the argument to the stored
        /// function.
        /// </summary>
        [Serializable]
        internal class nk : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo2;

            internal nk(FSharpFunc<string, Unit> clo2)
            {
                this.clo2 = clo2;
            }

            public override Unit Invoke(string arg20)
            {
                return this.clo2.Invoke(arg20);
            }
        }

        /// <summary>
        /// Format adapter for single-string formats in the nm chain, matching nc.
        /// </summary>
        [Serializable]
        internal class nl : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1;

            internal nl(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// The returned nk does the write when given its string. Until then, applying only the
            /// format has no visible effect from this class.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> arg10)
            {
                var clo2 = this.clo1.Invoke(arg10);
                return new Driver.nk(clo2);
            }
        }

        /// <summary>
        /// Entry point for single-string formats, equivalent to nd but continuing through nl and
        /// nk.
        /// </summary>
        [Serializable]
        internal class nm : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal nm()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                var writer = tupledArg.Item1;
                var lineCount = tupledArg.Item2;
                // The counter is passed by reference, so several entry objects given the same
                // FSharpRef<int> all act on one shared count.
                var clo1 = Driver.aav<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.nl(clo1);
            }
        }
    }
}
