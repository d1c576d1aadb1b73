/*
 * Supplies the small F# function values that the driver's duplicate checks and their messages are
 * built from. Two predicates select (string, count) pairs whose count is above one, two
 * projections take the first string out of a pair, and two raisers turn a message string into a
 * thrown Exception. The rest wrap a TextWriter and an int reference cell into curried printers. ir
 * takes that pair, then a format, then three strings, one call at a time, while ja, jc, je, jg and
 * ji take the pair and return a printer that applies a format with no arguments. Each wrapper only
 * delegates to the function it holds, so the writer and cell given first travel unchanged to aav
 * or aau.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;

#nullable enable

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        
        /// <summary>
        /// Third link of the three-string printer chain: holds the function that ip produced after
        /// the first string, and receives the second string.
        /// </summary>
        [Serializable]
        internal class io : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Stores the partly applied printer, which still waits for the second and third
            /// strings.
            /// </summary>
            internal io(FSharpFunc<string, FSharpFunc<string, Unit>> clo3)
            {
                this.clo3 = clo3;
            }

            /// <summary>
            /// Applying the second string leaves a function of the last string, which is handed to
            /// im; nothing is written to the writer inside this method.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(string arg30)
            {
                FSharpFunc<string, Unit> printer = clo3.Invoke(arg30);
                return new im(printer);
            }

            
            
            /// <summary>
            /// Set once by the constructor and only read by Invoke in this class.
            /// </summary>
            public FSharpFunc<string, FSharpFunc<string, Unit>> clo3;
        }

        
        
        /// <summary>
        /// Second link of the chain: takes the first of the three strings.
        /// </summary>
        [Serializable]
        internal class ip : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            internal ip(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2)
            {
                this.clo2 = clo2;
            }

            /// <summary>
            /// Example: with arguments "a", "b", "c", this call consumes "a" and returns an io that
            /// waits for "b".
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(string arg20)
            {
                FSharpFunc<string, FSharpFunc<string, Unit>> printer = clo2.Invoke(arg20);
                return new io(printer);
            }

            
            
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2;
        }

        
        
        /// <summary>
        /// Takes the format value and returns a function of the first string; the format is passed
        /// straight to clo1 without being inspected.
        /// </summary>
        [Serializable]
        internal class iq : FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>
        {
            /// <summary>
            /// Stores the printer that ir built with aav for one writer and cell.
            /// </summary>
            internal iq(FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Invoke(PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>> arg10)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> printer = clo1.Invoke(arg10);
                return new ip(printer);
            }

            
            
            public FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1;
        }

        
        
        /// <summary>
        /// Entry point of the chain: given a writer and an int reference cell, it builds a printer
        /// through aav and wraps it so that the caller can supply the format and the strings one at
        /// a time.
        /// </summary>
        [Serializable]
        internal class ir : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>
        {
            /// <summary>
            /// Full use reads ir.Invoke((w, cell)).Invoke(fmt).Invoke(s1).Invoke(s2).Invoke(s3),
            /// and each step returns a fresh wrapper object.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // The tuple is rebuilt from its parts. FSharpRef is a reference type, so aav
                // receives the same cell object the caller passed, not a copy.
                FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> printer = Driver.aav<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new iq(printer);
            }
        }

        
        
        /// <summary>
        /// Predicate over (string, count) pairs.
        /// </summary>
        [Serializable]
        internal class it : FSharpFunc<Tuple<string, int>, bool>
        {
            public override bool Invoke(Tuple<string, int> tupledArg)
            {
                // True only for counts of two or more. With pairs ("x", 1) and ("y", 3), only "y"
                // passes; zero and negative counts fail.
                return tupledArg.Item2 > 1;
            }
        }

        
        
        /// <summary>
        /// Projection that keeps the first string of a pair and drops the second, so ("a", "b")
        /// gives "a".
        /// </summary>
        [Serializable]
        internal class iu : FSharpFunc<Tuple<string, string>, string>
        {
            public override string Invoke(Tuple<string, string> tuple)
            {
                return tuple.Item1;
            }
        }

        
        
        /// <summary>
        /// Turns a message into a failure.
        /// </summary>
        [Serializable]
        internal class iv : FSharpFunc<string, Unit>
        {
			public override Unit Invoke(string message)
			{
                // Never returns normally. The Unit return type only lets it fill an
                // FSharpFunc<string, Unit> slot, and the message goes to the Exception constructor
                // as given.
                throw new Exception(message);
			}
		}

        
        
        /// <summary>
        /// Same test as it, kept as a separate function value: only counts above one pass.
        /// </summary>
        [Serializable]
        internal class iw : FSharpFunc<Tuple<string, int>, bool>
        {
            public override bool Invoke(Tuple<string, int> tupledArg)
            {
                return tupledArg.Item2 > 1;
            }
        }

        
        
        /// <summary>
        /// Keeps the first string of a pair whose second item is an optional string; the option is
        /// ignored, whether it is Some or None.
        /// </summary>
        [Serializable]
        internal class ix : FSharpFunc<Tuple<string, FSharpOption<string>>, string>
        {
            public override string Invoke(Tuple<string, FSharpOption<string>> tuple)
            {
                return tuple.Item1;
            }
        }

        
        
        /// <summary>
        /// Same behaviour as iv: raises a plain Exception that carries the given message.
        /// </summary>
        [Serializable]
        internal class iy : FSharpFunc<string, Unit>
        {
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        
        
        /// <summary>
        /// Takes a format with no arguments and runs it through clo1 at once, returning Unit.
        /// </summary>
        [Serializable]
        internal class iz : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal iz(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                // Whatever clo1 throws propagates unchanged, because nothing is caught here.
                return clo1.Invoke(arg10);
            }

            
            
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }

        
        
        /// <summary>
        /// Builds a no-argument printer from a writer and an int cell through aau and wraps it in
        /// iz.
        /// </summary>
        [Serializable]
        internal class ja : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                // Calls aau with type arguments FSharpRef<int> and Unit. je and ji make the same
                // call, whereas jc and jg call aav<Unit>.
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new iz(printer);
            }
        }

        
        
        /// <summary>
        /// Wrapper returned by jc; it forwards a no-argument format to the stored printer.
        /// </summary>
        [Serializable]
        internal class jb : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal jb(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return clo1.Invoke(arg10);
            }

            
            
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }

        
        
        /// <summary>
        /// Same shape as ja, but the printer comes from aav&lt;Unit&gt; and is wrapped in jb.
        /// </summary>
        [Serializable]
        internal class jc : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new jb(printer);
            }
        }

        
        
        /// <summary>
        /// Wrapper returned by je, forwarding in the same way as iz.
        /// </summary>
        [Serializable]
        internal class jd : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal jd(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return clo1.Invoke(arg10);
            }

            
            
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }

        
        
        /// <summary>
        /// Repeats ja's call to aau and wraps the result in jd.
        /// </summary>
        [Serializable]
        internal class je : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new jd(printer);
            }
        }
        /// <summary>
        /// Wrapper returned by jg.
        /// </summary>
        [Serializable]
        internal class jf : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal jf(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return clo1.Invoke(arg10);
            }

            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }

        /// <summary>
        /// Repeats jc's call to aav&lt;Unit&gt; and wraps the result in jf.
        /// </summary>
        [Serializable]
        internal class jg : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new jf(printer);
            }
        }

        /// <summary>
        /// Wrapper returned by ji.
        /// </summary>
        [Serializable]
        internal class jh : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal jh(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return clo1.Invoke(arg10);
            }

            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }

        /// <summary>
        /// Repeats ja's aau call and wraps the result in jh.
        /// </summary>
        [Serializable]
        internal class ji : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> lineCount = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
                return new jh(printer);
            }
        }

        /// <summary>
        /// Same forwarding wrapper as jb, jd, jf and jh; the printer it holds is fixed when the
        /// object is constructed.
        /// </summary>
        [Serializable]
        internal class jj : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            internal jj(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return clo1.Invoke(arg10);
            }

            /// <summary>
            /// Read on every Invoke, so it must hold a non-null function before the wrapper is
            /// used; a null clo1 gives a NullReferenceException.
            /// </summary>
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
        }
    }
}
