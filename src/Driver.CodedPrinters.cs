/*
 * Builds F# function values that send formatted output to a TextWriter while carrying an int
 * reference cell along with it. Each factory takes a (TextWriter, int ref) pair and passes a
 * rebuilt pair to Driver.aau or Driver.aav. It then wraps the function that comes back so that it
 * accepts the five-type-argument PrintfFormat, which derives from the four-type-argument one the
 * inner function takes. The plain chains take a format and return Unit. The coded chains are
 * curried in three steps: first the format, then a TextWriter -> int -> Unit writer, then the int.
 * CodedUInt16Writer supplies a writer of that shape, backed by Driver.outputCodedUInt16.
 */
namespace FsLexYacc.FsYacc
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Microsoft.FSharp.Core;

    internal static partial class Driver
    {
        /// <summary>
        /// Last stage of a plain chain that FormatPrinterFactory builds: given a format, it runs
        /// the function that Driver.aau produced and returns its Unit result.
        /// </summary>
        [Serializable]
        internal class FormatPrinter : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            /// <summary>
            /// The inner function that every Invoke forwards to. It is set once in the constructor
            /// and hidden from the debugger's variable view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal FormatPrinter(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            /// <summary>
            /// The five-argument format is passed as it stands, because PrintfFormat with five type
            /// arguments derives from the four-argument type that the inner function expects.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Stateless factory. Each Invoke builds a new inner function and wraps it, so one factory
        /// can serve many writers.
        /// </summary>
        [Serializable]
        internal class FormatPrinterFactory : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal FormatPrinterFactory()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                // FSharpRef is a reference type, so the rebuilt tuple holds the same cell the
                // caller passed in, and any change made through it is seen by the caller too.
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.FormatPrinter(clo1);
            }
        }

        /// <summary>
        /// Final link of the coded chain: it takes the int value and forwards it to the function
        /// that CodedIntPrinter obtained.
        /// </summary>
        [Serializable]
        internal class IntPrinter : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> clo3;

            internal IntPrinter(FSharpFunc<int, Unit> clo3)
            {
                this.clo3 = clo3;
            }

            public override Unit Invoke(int arg30)
            {
                // Returns the inner function's Unit result without any change.
                return this.clo3.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle link of the coded chain. It takes the TextWriter -&gt; int -&gt; Unit writer,
        /// applies the stored function to it, and returns an IntPrinter that still waits for the
        /// int.
        /// </summary>
        [Serializable]
        internal class CodedIntPrinter : FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> clo2;

            internal CodedIntPrinter(FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2)
            {
                this.clo2 = clo2;
            }

            public override FSharpFunc<int, Unit> Invoke(FSharpFunc<TextWriter, FSharpFunc<int, Unit>> arg20)
            {
                // Applying clo2 only to the writer gives back a partial application; no int has
                // been supplied yet.
                FSharpFunc<int, Unit> clo3 = this.clo2.Invoke(arg20);
                return new Driver.IntPrinter(clo3);
            }
        }

        /// <summary>
        /// First link of the coded chain. Its format's last type argument pairs a writer function
        /// with an int, the shape F# printf uses for a %a hole, so the format is consumed before
        /// the writer and the value.
        /// </summary>
        [Serializable]
        internal class CodedFormatPrinter : FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> clo1;

            internal CodedFormatPrinter(FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> Invoke(PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit,Tuple<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,int>> arg10)
            {
                // The stored function receives the format upcast to its four-argument base type.
                // Its result is wrapped so the next application goes through CodedIntPrinter.
                FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2 = this.clo1.Invoke(arg10);
                return new Driver.CodedIntPrinter(clo2);
            }
        }

        /// <summary>
        /// Coded counterpart of FormatPrinterFactory. It unpacks the same (TextWriter, int ref)
        /// pair and calls the same Driver.aau, but with the coded function type as its second type
        /// argument.
        /// </summary>
        [Serializable]
        internal class CodedFormatPrinterFactory : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>>
        {
            internal CodedFormatPrinterFactory()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit,Tuple<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,int>>, FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // Only the second type argument differs from the plain factory's call. The same
                // writer and the same ref cell are passed through.
                FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1 = Driver.aau<FSharpRef<int>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.CodedFormatPrinter(clo1);
            }
        }

        /// <summary>
        /// Writer of the shape that CodedIntPrinter.Invoke expects. Deriving from the
        /// OptimizedClosures two-argument base lets F# call it with both arguments at once, and it
        /// can still be applied one argument at a time.
        /// </summary>
        [Serializable]
        internal class CodedUInt16Writer : OptimizedClosures.FSharpFunc<TextWriter,int,Unit>
        {
            internal CodedUInt16Writer() : base()
            {
            }

            public override Unit Invoke(TextWriter os, int n)
            {
                // All the output work happens in Driver.outputCodedUInt16, which receives the
                // writer and the int exactly as given. Nothing is buffered here.
                Driver.outputCodedUInt16<TextWriter>(os, n);
                // null is how the F# Unit value is represented at run time, so returning it
                // signals completion.
                return null;
            }
        }

        /// <summary>
        /// Same forwarding wrapper as FormatPrinter. Its inner function comes from Driver.aav
        /// through FormatPrinterFactory2 instead of from Driver.aau.
        /// </summary>
        [Serializable]
        internal class FormatPrinter2 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal FormatPrinter2(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        [Serializable]
        internal class FormatPrinterFactory2 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal FormatPrinterFactory2()
            {
            }

            /// <summary>
            /// Unpacks and rebuilds the pair in the same way as FormatPrinterFactory, so the int
            /// ref cell is again shared with the caller.
            /// </summary>
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // Driver.aav takes only the result type argument, Unit. Unlike aau, it has no type
                // argument for the ref cell.
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.FormatPrinter2(clo1);
            }
        }

        /// <summary>
        /// Same wrapper again, paired with FormatPrinterFactory3.
        /// </summary>
        [Serializable]
        internal class FormatPrinter3 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

            internal FormatPrinter3(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        [Serializable]
        internal class FormatPrinterFactory3 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal FormatPrinterFactory3()
            {
            }

            /// <summary>
            /// The body matches FormatPrinterFactory.Invoke call for call. It differs only in that
            /// it wraps the result in FormatPrinter3.
            /// </summary>
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new Driver.FormatPrinter3(clo1);
            }
        }

        /// <summary>
        /// Final link of the second coded chain. It forwards the int to the function that
        /// CodedIntPrinter2 obtained.
        /// </summary>
        [Serializable]
        internal class IntPrinter2 : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> clo3;

            internal IntPrinter2(FSharpFunc<int, Unit> clo3)
            {
                this.clo3 = clo3;
            }

            public override Unit Invoke(int arg30)
            {
                return this.clo3.Invoke(arg30);
            }
        }

        /// <summary>
        /// Second coded chain's middle link. It applies the stored function to the writer and wraps
        /// the resulting partial application in IntPrinter2.
        /// </summary>
        [Serializable]
        internal class CodedIntPrinter2 : FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>> clo2;

            internal CodedIntPrinter2(FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2)
            {
                this.clo2 = clo2;
            }

            public override FSharpFunc<int, Unit> Invoke(FSharpFunc<TextWriter, FSharpFunc<int, Unit>> arg20)
            {
                FSharpFunc<int, Unit> clo3 = this.clo2.Invoke(arg20);
                return new Driver.IntPrinter2(clo3);
            }
        }

        /// <summary>
        /// First link of the second coded chain. It takes the same %a-shaped format as
        /// CodedFormatPrinter, and its result leads through CodedIntPrinter2 to IntPrinter2.
        /// </summary>
        [Serializable]
        internal class CodedFormatPrinter2 : FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>> clo1;

            internal CodedFormatPrinter2(FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> Invoke(PrintfFormat<FSharpFunc<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,FSharpFunc<int,Unit>>,TextWriter,Unit,Unit,Tuple<FSharpFunc<TextWriter,FSharpFunc<int,Unit>>,int>> arg10)
            {
                // Here too the stored function receives the format through its four-argument base
                // type. Each Invoke creates a new CodedIntPrinter2, so separate applications never
                // share a wrapper.
                FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2 = this.clo1.Invoke(arg10);
                return new Driver.CodedIntPrinter2(clo2);
            }
        }
    }
}
