/*
 * Adapts a pair of a TextWriter and an int reference cell into typed printf-style functions by way
 * of Driver.aav. Each outer class (dr, du, dw, dy, eb, ed, ef) unpacks the pair, calls aav<T> on
 * the same two objects, and wraps the returned function in a companion class. The companion's
 * Invoke accepts the five-parameter PrintfFormat and passes it on. The type argument T matches the
 * format's printer type: Unit, string -> Unit, or string -> string -> Unit. For the string-taking
 * formats the curried result is wrapped once more so that each string is forwarded in turn.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;

namespace FsLexYacc.FsYacc {
  internal static partial class Driver {
    /// <summary>
    /// Accepts a format whose argument tuple is (string, string), passes it to the function
    /// obtained from aav, and wraps the curried result in dp.
    /// </summary>
    [Serializable]
    internal class dq : FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit,Tuple<string,string>>,FSharpFunc<string,FSharpFunc<string,Unit>>> {
      /// <summary>
      /// Function returned by Driver.aav&lt;string -&gt; string -&gt; Unit&gt;; its parameter is
      /// the four-parameter PrintfFormat, so the fifth, tuple-typed parameter plays no part in the
      /// call.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<string,FSharpFunc<string,Unit>>> clo1;
      internal dq(FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<string,FSharpFunc<string,Unit>>> clo1) {
        this.clo1 = clo1;
      }
      /// <summary>
      /// In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter one, so
      /// arg10 is handed to clo1 without any conversion.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,Unit>> Invoke(PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit,Tuple<string,string>> arg10) {
        FSharpFunc<string,FSharpFunc<string,Unit>> clo1 = this.clo1.Invoke(arg10);
        // The caller receives a dp wrapping the curried function rather than the function itself.
        return new dp(clo1);
      }
    }

    /// <summary>
    /// Entry point for two-string formats: given a writer and an int reference cell, it returns a
    /// dq bound to the function aav builds for them.
    /// </summary>
    [Serializable]
    internal class dr : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit,Tuple<string,string>>,FSharpFunc<string,FSharpFunc<string,Unit>>>> {
      internal dr() {
      }
      public override FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit,Tuple<string,string>>,FSharpFunc<string,FSharpFunc<string,Unit>>> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        // Item1 and Item2 are named writer and lineCount here; both are read from the incoming
        // tuple and passed on unchanged.
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        // A new tuple holds the same two objects. TextWriter and FSharpRef<int> are reference
        // types, so aav works on the caller's writer and cell, and any change it makes to the cell
        // shows up for the caller.
        FSharpFunc<PrintfFormat<FSharpFunc<string,FSharpFunc<string,Unit>>,TextWriter,Unit,Unit>,FSharpFunc<string,FSharpFunc<string,Unit>>> clo1 = Driver.aav<FSharpFunc<string,FSharpFunc<string,Unit>>>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new dq(clo1);
      }
    }

    /// <summary>
    /// Forwards one string to the wrapped function and returns its Unit result; it adds a closure
    /// layer and nothing else.
    /// </summary>
    [Serializable]
    internal class ds : FSharpFunc<string,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,Unit> clo2;
      internal ds(FSharpFunc<string,Unit> clo2) {
        this.clo2 = clo2;
      }
      public override Unit Invoke(string arg20) {
        // The Unit returned by clo2 is passed straight back to the caller.
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same pattern as dq, for formats with one string argument: clo1 turns the format into a
    /// string -&gt; Unit function, which is wrapped in ds.
    /// </summary>
    [Serializable]
    internal class dt : FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1;
      internal dt(FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1) {
        this.clo1 = clo1;
      }
      public override FSharpFunc<string,Unit> Invoke(PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string> arg10) {
        FSharpFunc<string,Unit> clo1 = this.clo1.Invoke(arg10);
        return new ds(clo1);
      }
    }

    /// <summary>
    /// Builds a dt for a writer and int reference cell by calling
    /// aav&lt;FSharpFunc&lt;string,Unit&gt;&gt;.
    /// </summary>
    [Serializable]
    internal class du : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>>> {
      internal du() {
      }
      /// <summary>
      /// Returns a function that still awaits a format; a string value is supplied only after that
      /// format is given.
      /// </summary>
      public override FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1 = Driver.aav<FSharpFunc<string,Unit>>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new dt(clo1);
      }
    }

    /// <summary>
    /// For formats with no arguments: the tuple type is Unit and clo1 returns Unit directly, so the
    /// result needs no further wrapping.
    /// </summary>
    [Serializable]
    internal class dv : FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1;
      internal dv(FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1) {
        this.clo1 = clo1;
      }
      public override Unit Invoke(PrintfFormat<Unit,TextWriter,Unit,Unit,Unit> arg10) {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Builds a dv from a writer and int reference cell with aav&lt;Unit&gt;. dw, dy, ed and ef
    /// have identical bodies and differ only in the companion class they return.
    /// </summary>
    [Serializable]
    internal class dw : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit>> {
      internal dw() {
      }
      public override FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        // With T = Unit, the function from aav maps a format straight to Unit, so one call through
        // the companion completes the chain.
        FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new dv(clo1);
      }
    }

    /// <summary>
    /// Same shape as dv, ec and ee: the no-argument format goes to clo1, and its Unit result is
    /// returned.
    /// </summary>
    [Serializable]
    internal class dx : FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1;
      internal dx(FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1) {
        this.clo1 = clo1;
      }
      public override Unit Invoke(PrintfFormat<Unit,TextWriter,Unit,Unit,Unit> arg10) {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same construction as dw, except that it returns a dx.
    /// </summary>
    [Serializable]
    internal class dy : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit>> {
      internal dy() {
      }
      public override FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new dx(clo1);
      }
    }

    /// <summary>
    /// Same forwarding as ds; it serves as the final layer for ea.
    /// </summary>
    [Serializable]
    internal class dz : FSharpFunc<string,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,Unit> clo2;
      internal dz(FSharpFunc<string,Unit> clo2) {
        this.clo2 = clo2;
      }
      public override Unit Invoke(string arg20) {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same as dt, for one-string formats, but the curried result is wrapped in dz instead of ds.
    /// </summary>
    [Serializable]
    internal class ea : FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1;
      internal ea(FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1) {
        this.clo1 = clo1;
      }
      public override FSharpFunc<string,Unit> Invoke(PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string> arg10) {
        FSharpFunc<string,Unit> clo1 = this.clo1.Invoke(arg10);
        return new dz(clo1);
      }
    }

    /// <summary>
    /// Same as du, but it returns an ea, so the chain ends in dz.
    /// </summary>
    [Serializable]
    internal class eb : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>>> {
      internal eb() {
      }
      public override FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>,FSharpFunc<string,Unit>> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit>,FSharpFunc<string,Unit>> clo1 = Driver.aav<FSharpFunc<string,Unit>>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new ea(clo1);
      }
    }

    /// <summary>
    /// Another no-argument companion with the same body as dv and dx; the format passes straight to
    /// clo1.
    /// </summary>
    [Serializable]
    internal class ec : FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1;
      internal ec(FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1) {
        this.clo1 = clo1;
      }
      public override Unit Invoke(PrintfFormat<Unit,TextWriter,Unit,Unit,Unit> arg10) {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same construction as dw and dy, producing an ec.
    /// </summary>
    [Serializable]
    internal class ed : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit>> {
      internal ed() {
      }
      public override FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new ec(clo1);
      }
    }

    /// <summary>
    /// The last no-argument companion; its Invoke is identical to those of dv, dx and ec.
    /// </summary>
    [Serializable]
    internal class ee : FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1;
      internal ee(FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1) {
        this.clo1 = clo1;
      }
      public override Unit Invoke(PrintfFormat<Unit,TextWriter,Unit,Unit,Unit> arg10) {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same construction as dw, dy and ed, producing an ee from the writer and cell.
    /// </summary>
    [Serializable]
    internal class ef : FSharpFunc<Tuple<TextWriter,FSharpRef<int>>,FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit>> {
      internal ef() {
      }
      public override FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>,Unit> Invoke(Tuple<TextWriter,FSharpRef<int>> tupledArg) {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit,TextWriter,Unit,Unit>,Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter,FSharpRef<int>>(writer, lineCount));
        return new ee(clo1);
      }
    }
  }
}
