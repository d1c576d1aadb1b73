/*
 * Builds curried printf-style closures that write to a TextWriter and share an FSharpRef<int> cell
 * with the caller. The classes with no fields (lc, lh, lk, lm, lo) each take the writer and the
 * cell as one tuple. They pass that tuple to Driver.aau or Driver.aav and wrap the printer that
 * comes back in a thin forwarding closure. The forwarders then take the format and each hole
 * argument in turn, removing one curried layer per Invoke until the last layer returns Unit. ld
 * and li adapt outputCodedUInt16 to the writer-then-int function shape, and lp and lq handle
 * int-then-string formats.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;


namespace FsLexYacc.FsYacc {
    internal static partial class Driver {
        /// <summary>
        /// Handles formats whose one hole takes a writer-and-int printer followed by the int, which
        /// is the shape of an F# %a hole. It binds the writer and counter with aau and wraps the
        /// curried result in lb.
        /// </summary>
        [Serializable]
        internal class lc : FSharpFunc<Tuple<System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,int>>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>>> {
            internal lc() {}
            /// <summary>
            /// lc has no fields, so each call builds a new printer from the tuple it is given, and
            /// one lc instance can serve any number of writer-and-counter pairs.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,int>>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> Invoke(Tuple<System.IO.TextWriter, FSharpRef<int>> tupledArg) {
                System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // The writer and the counter cell go to Driver.aau together in one tuple.
                // FSharpRef is a reference cell, so aau gets the caller's cell object itself.
                // Any change made to it is visible to the caller after the call.
                FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> printer = Driver.aau<FSharpRef<int>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.lb(printer);
            }
        }
        /// <summary>
        /// ld fits outputCodedUInt16 to the writer-then-int shape. As an OptimizedClosures
        /// two-argument closure it derives from FSharpFunc&lt;TextWriter,
        /// FSharpFunc&lt;int,Unit&gt;&gt;, so it can be passed where that curried function is
        /// expected. A call that supplies both arguments at once reaches this Invoke without
        /// building an intermediate closure.
        /// </summary>
        [Serializable]
        internal class ld : OptimizedClosures.FSharpFunc<System.IO.TextWriter,int,Unit> {
            internal ld() {}
            public override Unit Invoke(System.IO.TextWriter os,int n) {
                Driver.outputCodedUInt16<System.IO.TextWriter>(os,n);
                // Compiled F# represents Unit as null, so null is the only value this method
                // returns.
                return null;
            }
        }
        /// <summary>
        /// le is the innermost layer of the writer-and-int chain. It takes the int that follows the
        /// printer function and returns whatever clo3 returns. le writes nothing itself, so all
        /// output happens inside clo3.
        /// </summary>
        [Serializable]
        internal class le : FSharpFunc<int,Unit> {
            /// <summary>
            /// clo3 is the only state le holds, and the constructor assigns it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> clo3;
            internal le(FSharpFunc<int,Unit> clo3) {
                this.clo3 = clo3;
            }
            public override Unit Invoke(int arg30) {
                return this.clo3.Invoke(arg30);
            }
        }
        [Serializable]
        internal class lf : FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> clo2;
            internal lf(FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> clo2) {
                this.clo2 = clo2;
            }
            /// <summary>
            /// lf is the middle layer. Given the writer-then-int printer function, it applies clo2
            /// once to get a printer that still needs the int, and wraps that printer in le.
            /// </summary>
            public override FSharpFunc<int,Unit> Invoke(FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>> arg20) {
                FSharpFunc<int,Unit> printer = this.clo2.Invoke(arg20);
                return new Driver.le(printer);
            }
        }
        /// <summary>
        /// lg receives the five-parameter format. In FSharp.Core, PrintfFormat with five type
        /// arguments derives from the four-parameter form, so arg10 can be passed directly to clo1,
        /// which is typed for the base form.
        /// </summary>
        [Serializable]
        internal class lg : FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,int>>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> clo1;
            internal lg(FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> clo1) {
                this.clo1 = clo1;
            }
            public override FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> Invoke(PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit,Tuple<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,int>> arg10) {
                FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> printer = this.clo1.Invoke(arg10);
                return new Driver.lf(printer);
            }
        }
        /// <summary>
        /// lh makes the same aau call as lc but wraps the result in lg, so the chain is lh, lg, lf,
        /// le: tuple, then format, then printer function, then int. For example, lh.Invoke((w,
        /// cell)).Invoke(fmt).Invoke(new li()).Invoke(7) passes w, cell, fmt, li and 7 in that
        /// order to the printer that aau returned.
        /// </summary>
        [Serializable]
        internal class lh : FSharpFunc<Tuple<System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,int>>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>>> {
            internal lh() {}
            public override FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,int>>,FSharpFunc<FSharpFunc<System.IO.TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> Invoke(Tuple<System.IO.TextWriter, FSharpRef<int>> tupledArg) {
                System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // The cell is passed as the same object the caller holds, so any count the printer
                // keeps in it is visible to the caller afterwards.
                FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> printer = Driver.aau<FSharpRef<int>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.lg(printer);
            }
        }
        /// <summary>
        /// li has the same body as ld. The writer and the int go to outputCodedUInt16 with
        /// TextWriter as its type argument, and the method returns null for Unit.
        /// </summary>
        [Serializable]
        internal class li : OptimizedClosures.FSharpFunc<System.IO.TextWriter,int,Unit> {
            internal li() {}
            public override Unit Invoke(System.IO.TextWriter os,int n) {
                Driver.outputCodedUInt16<System.IO.TextWriter>(os,n);
                return null;
            }
        }
        /// <summary>
        /// lj, ll and ln each forward a format with no holes and a Unit result to the printer
        /// that aav or aau bound. They add nothing, so they differ only in which call produced clo1.
        /// </summary>
        [Serializable]
        internal class lj : FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1;
            internal lj(FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1) {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit> arg10) {
                // A format with no holes leaves nothing to curry, so one Invoke here runs the
                // bound printer and returns its Unit result directly.
                return this.clo1.Invoke(arg10);
            }
        }
        /// <summary>
        /// lk has no fields, so every call creates a new aav printer bound to the given writer and
        /// cell and returns it wrapped in lj.
        /// </summary>
        [Serializable]
        internal class lk : FSharpFunc<Tuple<System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>> {
            internal lk() {}
            public override FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<System.IO.TextWriter, FSharpRef<int>> tupledArg) {
                System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // Calls aav, the line printer, while lm calls aau, which writes no newline.
                // Both receive the same writer-and-counter tuple. lo makes the same call as
                // this one.
                FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.lj(printer);
            }
        }
        [Serializable]
        internal class ll : FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1;
            internal ll(FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1) {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit> arg10) {
                return this.clo1.Invoke(arg10);
            }
        }
        /// <summary>
        /// lm follows the same steps as lk but binds through aau, with FSharpRef&lt;int&gt; and
        /// Unit as type arguments, and wraps the result in ll.
        /// </summary>
        [Serializable]
        internal class lm : FSharpFunc<Tuple<System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>> {
            internal lm() {}
            public override FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<System.IO.TextWriter, FSharpRef<int>> tupledArg) {
                System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> printer = Driver.aau<FSharpRef<int>,Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.ll(printer);
            }
        }
        [Serializable]
        internal class ln : FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1;
            internal ln(FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1) {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit> arg10) {
                return this.clo1.Invoke(arg10);
            }
        }
        /// <summary>
        /// lo matches lk step for step and differs only in returning ln instead of lj, so the
        /// printers the two produce behave the same.
        /// </summary>
        [Serializable]
        internal class lo : FSharpFunc<Tuple<System.IO.TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>> {
            internal lo() {}
            public override FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<System.IO.TextWriter, FSharpRef<int>> tupledArg) {
                System.IO.TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.ln(printer);
            }
        }
        /// <summary>
        /// lp takes the string that ends an int-then-string format and passes it unchanged to clo3,
        /// returning clo3's Unit result.
        /// </summary>
        [Serializable]
        internal class lp : FSharpFunc<System.String,Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.String,Unit> clo3;
            internal lp(FSharpFunc<System.String,Unit> clo3) {
                this.clo3 = clo3;
            }
            public override Unit Invoke(System.String arg30) {
                return this.clo3.Invoke(arg30);
            }
        }
        /// <summary>
        /// lq applies clo2 to the int and wraps the string-taking printer in lp. Two Invoke calls,
        /// int first and string second, must happen before clo3 runs. For example, Invoke(3)
        /// followed by Invoke("x") hands 3 to clo2 and "x" to the printer that clo2 returned. The
        /// shape matches the FSharpFunc&lt;int, FSharpFunc&lt;string,Unit&gt;&gt; result type named
        /// by lr.
        /// </summary>
        [Serializable]
        internal class lq : FSharpFunc<int,FSharpFunc<System.String,Unit>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<System.String,Unit>> clo2;
            internal lq(FSharpFunc<int,FSharpFunc<System.String,Unit>> clo2) {
                this.clo2 = clo2;
            }
            public override FSharpFunc<System.String,Unit> Invoke(int arg20) {
                FSharpFunc<System.String,Unit> printer = this.clo2.Invoke(arg20);
                return new Driver.lp(printer);
            }
        }
        [Serializable]
        internal partial class lr : FSharpFunc<PrintfFormat<FSharpFunc<int,FSharpFunc<System.String,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<int,System.String>>,FSharpFunc<int,FSharpFunc<System.String,Unit>>> {
            /// <summary>
            /// Holds the aav result for int-then-string formats. It is typed with the
            /// four-parameter PrintfFormat, while lr itself accepts the five-parameter form.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<int,FSharpFunc<System.String,Unit>>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<int,FSharpFunc<System.String,Unit>>> clo1;
        }
    }
}
