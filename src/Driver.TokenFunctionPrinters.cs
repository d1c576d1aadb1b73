/*
 * Builds curried F# function objects that join a text writer and a shared line count cell to
 * printf-style formats. Each factory (hi, hk, hm, ho, hq, hv) unpacks a (TextWriter,
 * FSharpRef<int>) pair and passes a fresh tuple holding the same two objects to Driver.aav,
 * specialised to the format's printer type. It then wraps the function it gets back. The wrappers
 * take the five-parameter PrintfFormat and forward it to the four-parameter function from aav. For
 * three string arguments, hu, ht, hs and hr re-wrap each partial application in turn. hw holds a
 * pair and a type function for a two-argument closure.
 */
using System;
using Microsoft.FSharp.Core;
namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Turns an output pair (writer, line count cell) into a function that takes a format whose
        /// result is a function of one int. The pair is taken as a tuple, so both parts must be
        /// given together.
        /// </summary>
        [Serializable]
        internal sealed class hi : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, Unit>, global::System.IO.TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>>
        {
            /// <summary>
            /// No fields, so every hi instance behaves the same; the writer and counter arrive only
            /// through Invoke.
            /// </summary>
            internal hi()
            {
            }
            /// <summary>
            /// Returns a function from a format with one int placeholder (for example "%d") to an
            /// int -&gt; unit function, so a call looks like f (writer, count) fmt 42; the format's
            /// last type parameter, int, is the tuple type for that single argument.
            /// </summary>
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, Unit>, global::System.IO.TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                // Item1 and Item2 are read before aav is reached, so a null tupledArg throws here;
                // the items themselves are passed on without checks.
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // A new tuple is built, but it holds the same writer and the same FSharpRef<int>
                // cell. Any change to the line count made through it is seen by every holder of the
                // original pair.
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, Unit>, global::System.IO.TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> printer = Driver.aav<FSharpFunc<int, Unit>>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                // aav's result is typed on the four-parameter PrintfFormat, not the five-parameter
                // one this method's return type names, so it cannot be returned as is.
                return new Driver.hh(printer);
            }
        }

        /// <summary>
        /// Adapter from the five-parameter PrintfFormat with Unit as printer type, meaning a format
        /// with no placeholders, to a function typed on the four-parameter base. hl, hn and hp have
        /// the same shape.
        /// </summary>
        [Serializable]
        internal sealed class hj : FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>
        {
            /// <summary>
            /// Function obtained from aav that does the work; set once in the constructor and not
            /// changed afterwards in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1;
            internal hj(FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// arg10 is passed with no conversion because in FSharp.Core the five-parameter
            /// PrintfFormat derives from the four-parameter one, so the upcast is implicit; clo1's
            /// Unit result is returned unchanged.
            /// </summary>
            public override Unit Invoke(global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Factory for formats with no arguments, such as a plain "done" line: it unpacks the pair,
        /// asks aav for a Unit printer and wraps it in hj. hm, ho and hq repeat this body,
        /// returning hl, hn and hp instead.
        /// </summary>
        [Serializable]
        internal sealed class hk : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal hk()
            {
            }
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                // As in hi, a null tupledArg fails on these reads.
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // The shared line count cell is passed on unchanged, as in hi.
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                // hj turns the four-parameter function into the five-parameter one that the return
                // type requires.
                return new Driver.hj(printer);
            }
        }

        /// <summary>
        /// Same forwarding as hj; this is the wrapper hm returns.
        /// </summary>
        [Serializable]
        internal sealed class hl : FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1;
            internal hl(FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same steps as hk, but the result is wrapped in hl.
        /// </summary>
        [Serializable]
        internal sealed class hm : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal hm()
            {
            }
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.hl(printer);
            }
        }

        /// <summary>
        /// Forwarding wrapper like hj; this is the one ho returns.
        /// </summary>
        [Serializable]
        internal sealed class hn : FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1;
            internal hn(FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same steps as hk, with the result wrapped in hn.
        /// </summary>
        [Serializable]
        internal sealed class ho : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal ho()
            {
            }
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.hn(printer);
            }
        }

        /// <summary>
        /// Forwarding wrapper like hj; this is the one hq returns.
        /// </summary>
        [Serializable]
        internal sealed class hp : FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1;
            internal hp(FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same steps as hk, with the result wrapped in hp.
        /// </summary>
        [Serializable]
        internal sealed class hq : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal hq()
            {
            }
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<Unit, global::System.IO.TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.hp(printer);
            }
        }

        /// <summary>
        /// Last link of the three-string chain: it holds the function left after two strings have
        /// been applied, and the third string completes the call.
        /// </summary>
        [Serializable]
        internal sealed class hr : FSharpFunc<string, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo4;

            internal hr(FSharpFunc<string, Unit> clo4)
            {
                this.clo4 = clo4;
            }

            /// <summary>
            /// Example: for a format "%s %s %s" given "a" and "b" through ht and hs, passing "c"
            /// here calls clo4("c"), and that Unit is returned.
            /// </summary>
            public override Unit Invoke(string arg40)
            {
                return this.clo4.Invoke(arg40);
            }
        }

        /// <summary>
        /// Middle link of the chain: it holds the function left after one string has been applied
        /// and waits for the second.
        /// </summary>
        [Serializable]
        internal sealed class hs : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> clo3;

            internal hs(FSharpFunc<string, FSharpFunc<string, Unit>> clo3)
            {
                this.clo3 = clo3;
            }

            /// <summary>
            /// Applies clo3 to the second string at once, then wraps the remaining one-string
            /// function in hr, so every step up to the last returns a wrapper of the same kind.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(string arg30)
            {
                FSharpFunc<string, Unit> clo4 = this.clo3.Invoke(arg30);
                return new Driver.hr(clo4);
            }
        }

        /// <summary>
        /// First link after the format: it holds the three-string curried function that hu's clo1
        /// returned.
        /// </summary>
        [Serializable]
        internal sealed class ht : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2;

            internal ht(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2)
            {
                this.clo2 = clo2;
            }

            /// <summary>
            /// Applies the first string straight away and hands the two-string remainder to hs,
            /// creating one new object per step.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(string arg20)
            {
                FSharpFunc<string, FSharpFunc<string, Unit>> clo3 = this.clo2.Invoke(arg20);
                return new Driver.hs(clo3);
            }
        }

        /// <summary>
        /// Adapter for formats with three string placeholders; Tuple&lt;string, string, string&gt;
        /// is the format's tuple type for those three arguments.
        /// </summary>
        [Serializable]
        internal sealed class hu : FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1;

            internal hu(FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// Trace for hv(pair) fmt "x" "y" "z": this call gives clo2 = clo1(fmt), upcast to the
            /// four-parameter format, and returns ht(clo2); ht.Invoke("x") returns hs(clo2("x"));
            /// hs.Invoke("y") returns hr of that result applied to "y"; hr.Invoke("z") returns
            /// Unit.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Invoke(global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit, Tuple<string, string, string>> arg10)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2 = this.clo1.Invoke(arg10);
                return new Driver.ht(clo2);
            }
        }

        /// <summary>
        /// Factory for the three-string case. It shares the writer and line count cell with the other
        /// factories when given the same pair.
        /// </summary>
        [Serializable]
        internal sealed class hv : FSharpFunc<Tuple<global::System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>
        {
            /// <summary>
            /// Stateless like hi; the pair comes in only through Invoke.
            /// </summary>
            internal hv()
            {
            }
            public override FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Invoke(Tuple<global::System.IO.TextWriter, FSharpRef<int>> tupledArg)
            {
                global::System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // aav is specialised to the full curried three-string type, which is the printer
                // type of a format such as "%s %s %s".
                FSharpFunc<global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, global::System.IO.TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> printer = Driver.aav<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>(new Tuple<global::System.IO.TextWriter, FSharpRef<int>>(writer, lineCount));
                // Wrapping in hu lets the caller pass the five-parameter format and still get back
                // the curried three-string function.
                return new Driver.hu(printer);
            }
        }

        [Serializable]
        internal sealed partial class hw : OptimizedClosures.FSharpFunc<int, Tuple<string, FSharpOption<string>>, Unit>
        {
            /// <summary>
            /// Output pair captured for later writes. The FSharpRef&lt;int&gt; inside is shared, so
            /// line count updates are visible to every closure built from the same pair.
            /// </summary>
            public Tuple<global::System.IO.TextWriter, FSharpRef<int>> cos;
            /// <summary>
            /// Stored exactly as given; an FSharpTypeFunc has to be specialised to a concrete type
            /// through Specialize before it can be invoked.
            /// </summary>
            public FSharpTypeFunc cprintfn;
            /// <summary>
            /// Keeps the caller's tuple reference rather than a copy, so the FSharpRef&lt;int&gt;
            /// stays shared. The OptimizedClosures base lets a caller supply the int and the
            /// (string, string option) pair in one call instead of two.
            /// </summary>
            internal hw(Tuple<global::System.IO.TextWriter, FSharpRef<int>> cos, FSharpTypeFunc cprintfn)
            {
                this.cos = cos;
                this.cprintfn = cprintfn;
            }
        }
    }
}
