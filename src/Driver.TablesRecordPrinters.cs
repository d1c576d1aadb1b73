/*
 * Adapts F# printf-style format values into curried function objects tied to a TextWriter and an
 * int reference cell, for use inside the partial Driver class. Each factory type takes a (writer,
 * counter) tuple, passes both items to Driver.aav with the matching printer type, and wraps the
 * function it gets back in a closure type. The closure types each hold one inner function and
 * forward every Invoke to it. The string and int stages wrap the result at each curried step, so
 * every partial application is again one of these types. The int cell is passed on as the same
 * FSharpRef object, so the code that receives it shares one counter with the caller. No closure
 * checks its stored function, so a null one throws NullReferenceException on the first Invoke.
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
        /// Wraps a printer that takes the four-type-argument PrintfFormat so that it can be called
        /// with the five-type-argument form.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure1 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable views; this is the function that every Invoke forwards
            /// to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure1(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            /// <summary>
            /// PrintfFormat&lt;Unit, TextWriter, Unit, Unit, Unit&gt; derives in FSharp.Core from
            /// the four-argument PrintfFormat, so arg10 reaches clo1 by an implicit upcast, with no
            /// conversion step.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Holds no state, so one instance can build printers for any number of writer and counter
        /// pairs; each Invoke makes a new one.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory1 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory1()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                // The FSharpRef is a mutable cell, so the reference passed on below is the
                // caller's own counter, not a snapshot of its value.
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // A new tuple holding the same two references goes to Driver.aav. The type
                // argument Unit is the format's printer type, which means the format takes no
                // values to print.
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                // The wrapper gives callers the five-argument signature this factory declares and
                // adds no behaviour of its own.
                return new Driver.WriteLineClosure1(printer);
            }
        }

        /// <summary>
        /// Same shape and forwarding as WriteLineClosure1, but a separate type.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure2 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure2(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Identical to WriteLineFactory1 except for the closure type it returns, so a change to
        /// one pair's forwarding has to be repeated in the other five pairs.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory2 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory2()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.WriteLineClosure2(printer);
            }
        }

        /// <summary>
        /// Last stage for formats that take one string: the string goes straight to clo2, and its
        /// Unit result is returned unchanged.
        /// </summary>
        [Serializable]
        internal class StringArgClosure : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo2;
            internal StringArgClosure(FSharpFunc<string, Unit> clo2)
            {
                this.clo2 = clo2;
            }
            public override Unit Invoke(string arg20)
            {
                return this.clo2.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-step adapter: the first Invoke takes the format and the second takes the string to
        /// print.
        /// </summary>
        [Serializable]
        internal class StringFormatClosure : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1;
            internal StringFormatClosure(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> clo1)
            {
                this.clo1 = clo1;
            }
            /// <summary>
            /// Example: for a format with one string hole, Invoke(fmt) calls clo1 at once and
            /// returns a StringArgClosure. Calling that closure with "x" then passes "x" to the
            /// function clo1 returned for fmt.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> arg10)
            {
                FSharpFunc<string, Unit> clo = this.clo1.Invoke(arg10);
                return new Driver.StringArgClosure(clo);
            }
        }

        /// <summary>
        /// Works like the Unit factories, but builds printers for formats that expect one string
        /// argument.
        /// </summary>
        [Serializable]
        internal class StringFormatFactory : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal StringFormatFactory()
            {
            }
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // Here the printer type argument is a function from string to Unit. Supplying the
                // format therefore yields a function that still waits for the string, instead of
                // Unit.
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer = Driver.aav<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.StringFormatClosure(printer);
            }
        }

        /// <summary>
        /// Same shape and forwarding as WriteLineClosure1, but a separate type.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure3 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure3(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Identical to WriteLineFactory1 apart from returning WriteLineClosure3.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory3 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory3()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.WriteLineClosure3(printer);
            }
        }

        /// <summary>
        /// Same shape and forwarding as WriteLineClosure1, but a separate type.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure4 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure4(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Identical to WriteLineFactory1 apart from returning WriteLineClosure4.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory4 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory4()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.WriteLineClosure4(printer);
            }
        }

        /// <summary>
        /// Same shape and forwarding as WriteLineClosure1, but a separate type.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure5 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure5(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Identical to WriteLineFactory1 apart from returning WriteLineClosure5.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory5 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory5()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.WriteLineClosure5(printer);
            }
        }

        /// <summary>
        /// Same shape and forwarding as WriteLineClosure1, but a separate type.
        /// </summary>
        [Serializable]
        internal class WriteLineClosure6 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal WriteLineClosure6(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Identical to WriteLineFactory1 apart from returning WriteLineClosure6.
        /// </summary>
        [Serializable]
        internal class WriteLineFactory6 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal WriteLineFactory6()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.WriteLineClosure6(printer);
            }
        }

        /// <summary>
        /// Innermost stage of the string, string, int chain: the int goes to clo4, and its Unit
        /// result is returned.
        /// </summary>
        [Serializable]
        internal class IntArgClosure : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> clo4;
            internal IntArgClosure(FSharpFunc<int, Unit> clo4)
            {
                this.clo4 = clo4;
            }
            public override Unit Invoke(int arg40)
            {
                return this.clo4.Invoke(arg40);
            }
        }

        /// <summary>
        /// Middle stage of the chain: it takes the second string and hands back the int stage.
        /// </summary>
        [Serializable]
        internal class StringIntArgClosure : FSharpFunc<string, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, Unit>> clo3;
            internal StringIntArgClosure(FSharpFunc<string, FSharpFunc<int, Unit>> clo3)
            {
                this.clo3 = clo3;
            }
            public override FSharpFunc<int, Unit> Invoke(string arg30)
            {
                // clo3 runs now, once per Invoke, and is not deferred. Calling Invoke twice with
                // the same string calls clo3 twice.
                FSharpFunc<int, Unit> clo = this.clo3.Invoke(arg30);
                return new Driver.IntArgClosure(clo);
            }
        }

        /// <summary>
        /// Outermost of three chained stages for arguments given as a string, a string and an int.
        /// Example: Invoke("a") wraps clo2("a") in a StringIntArgClosure. That closure's
        /// Invoke("b") wraps the next function in an IntArgClosure, and Invoke(3) then reaches the
        /// innermost function.
        /// </summary>
        [Serializable]
        internal class StringStringIntArgClosure : FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>> clo2;
            internal StringStringIntArgClosure(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>> clo2)
            {
                this.clo2 = clo2;
            }
            public override FSharpFunc<string, FSharpFunc<int, Unit>> Invoke(string arg20)
            {
                // Each stage evaluates its inner call immediately, so any work clo2 does for the
                // first string happens before the second string is known.
                FSharpFunc<string, FSharpFunc<int, Unit>> clo = this.clo2.Invoke(arg20);
                return new Driver.StringIntArgClosure(clo);
            }
        }
    }
}
