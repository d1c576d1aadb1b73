/*
 * These closures let formatted text be written to a TextWriter paired with a shared FSharpRef<int>
 * named lineCount. Each factory class (jk, jm, jo, jr, jt, jv, jx) takes the writer and counter as
 * one tuple and hands them to the generic helper Driver.aav or Driver.aau. It then wraps the
 * returned function in a small forwarding closure that accepts a PrintfFormat. Calls must go in
 * two stages: invoke the factory with the tuple first, then invoke the result with a format value.
 * Every function built from the same tuple holds the same ref cell, so they all share one mutable
 * counter.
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
    /// Factory that binds the writer and counter through Driver.aav&lt;Unit&gt; and returns a
    /// function taking a format with no holes.
    /// </summary>
    [Serializable]
    internal class jk : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jk()
      {
      }

      /// <summary>
      /// Builds a fresh helper closure on each call, so two calls with different tuples never share
      /// a writer or counter.
      /// </summary>
      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        // Unpacks the tuple so the same writer and ref cell can be repacked for the helper; the
        // ref cell is passed on as-is, not copied into a new cell.
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        // The forwarding wrapper changes the visible parameter type to the five-argument
        // PrintfFormat without doing any formatting of its own.
        return new Driver.jj(clo1);
      }
    }

    /// <summary>
    /// Adapter that lets a function expecting the four-argument PrintfFormat be called with a
    /// five-argument one.
    /// </summary>
    [Serializable]
    internal class jl : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
    {
      /// <summary>
      /// Function produced by the helper for one particular writer and counter; it is set once in
      /// the constructor.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

      internal jl(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
      {
        this.clo1 = clo1;
      }

      /// <summary>
      /// This works because in FSharp.Core the five-argument PrintfFormat derives from the
      /// four-argument one, so arg10 passes through unchanged and the result is whatever clo1
      /// returns.
      /// </summary>
      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same shape as jk, but the writer and counter go through Driver.aau&lt;FSharpRef&lt;int&gt;,
    /// Unit&gt; instead of Driver.aav&lt;Unit&gt;.
    /// </summary>
    [Serializable]
    internal class jm : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jm()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        // The helper receives the ref-cell type as its first type argument; any change it makes to
        // lineCount is seen by other closures holding the same cell.
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.jl(clo1);
      }
    }

    /// <summary>
    /// Forwarding adapter for jo's output, with the same pass-through behaviour as jl.
    /// </summary>
    [Serializable]
    internal class jn : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

      internal jn(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
      {
        this.clo1 = clo1;
      }

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Identical in body to jk apart from wrapping the result in jn.
    /// </summary>
    [Serializable]
    internal class jo : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jo()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.jn(clo1);
      }
    }

    /// <summary>
    /// Final stage for a format with one int hole: it forwards the integer to the function already
    /// bound to the format.
    /// </summary>
    [Serializable]
    internal class jp : FSharpFunc<int, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> clo2;

      internal jp(FSharpFunc<int, Unit> clo2)
      {
        this.clo2 = clo2;
      }

      public override Unit Invoke(int arg20)
      {
        return this.clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Middle stage for a format whose printer takes one int, shown by the int fifth type argument
    /// and the FSharpFunc&lt;int, Unit&gt; printer type.
    /// </summary>
    [Serializable]
    internal class jq : FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>
    {
      /// <summary>
      /// Function from the helper that turns a format into an int-consuming printer.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1;

      internal jq(FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1)
      {
        this.clo1 = clo1;
      }

      public override FSharpFunc<int, Unit> Invoke(PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int> arg10)
      {
        // Applies the format first; output happens only after the returned jp is invoked with the
        // integer, so printing takes two calls.
        FSharpFunc<int, Unit> clo2 = this.clo1.Invoke(arg10);
        return new Driver.jp(clo2);
      }
    }

    /// <summary>
    /// Factory for the one-int case: it binds the writer and counter via Driver.aav with
    /// FSharpFunc&lt;int, Unit&gt; as the result type.
    /// </summary>
    [Serializable]
    internal class jr : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>>
    {
      internal jr()
      {
      }

      public override FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        // The helper's type argument matches the printer type, so the format's int hole is still
        // open after this step.
        FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1 = Driver.aav<FSharpFunc<int, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.jq(clo1);
      }
    }

    /// <summary>
    /// Pass-through adapter for jt's output, the same as jl.
    /// </summary>
    [Serializable]
    internal class js : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

      internal js(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
      {
        this.clo1 = clo1;
      }

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same as jm, using Driver.aau and wrapping in js.
    /// </summary>
    [Serializable]
    internal class jt : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jt()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.js(clo1);
      }
    }

    /// <summary>
    /// Pass-through adapter for jv's output, the same as jl.
    /// </summary>
    [Serializable]
    internal class ju : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

      internal ju(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
      {
        this.clo1 = clo1;
      }

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same as jk, using Driver.aav&lt;Unit&gt; and wrapping in ju.
    /// </summary>
    [Serializable]
    internal class jv : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jv()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aav<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.ju(clo1);
      }
    }

    /// <summary>
    /// Pass-through adapter for jx's output, the same as jl.
    /// </summary>
    [Serializable]
    internal class jw : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;

      internal jw(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
      {
        this.clo1 = clo1;
      }

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Same as jm, using Driver.aau and wrapping in jw.
    /// </summary>
    [Serializable]
    internal class jx : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
    {
      internal jx()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1; FSharpRef<int> lineCount = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1 = Driver.aau<FSharpRef<int>, Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, lineCount));
        return new Driver.jw(clo1);
      }
    }

    /// <summary>
    /// Last stage of a two-hole format: it receives the int that goes with an earlier writer-taking
    /// function and forwards it to the bound printer.
    /// </summary>
    [Serializable]
    internal class jy : FSharpFunc<int, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> clo3;

      internal jy(FSharpFunc<int, Unit> clo3)
      {
        this.clo3 = clo3;
      }

      public override Unit Invoke(int arg30)
      {
        return this.clo3.Invoke(arg30);
      }
    }

    /// <summary>
    /// Second stage of a format whose holes are a function from TextWriter and int to Unit,
    /// followed by an int; the tuple type in ka's declaration lists these two holes.
    /// </summary>
    [Serializable]
    internal class jz : FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2;

      internal jz(FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>> clo2)
      {
        this.clo2 = clo2;
      }

      /// <summary>
      /// Binds the writer-taking function now and returns jy, which waits for the int; for example,
      /// supplying f and then 5 completes one print.
      /// </summary>
      public override FSharpFunc<int, Unit> Invoke(FSharpFunc<TextWriter, FSharpFunc<int, Unit>> arg20)
      {
        FSharpFunc<int, Unit> clo3 = this.clo2.Invoke(arg20);
        return new Driver.jy(clo3);
      }
    }

    [Serializable]
    internal partial class ka : FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, int>>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>>
    {
      /// <summary>
      /// Function that accepts the two-hole format and returns the stage that waits for the
      /// writer-taking function.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1;

      /// <summary>
      /// Stores the function once; ka's other members are declared in another part of this partial
      /// class.
      /// </summary>
      internal ka(FSharpFunc<PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>, FSharpFunc<FSharpFunc<TextWriter, FSharpFunc<int, Unit>>, FSharpFunc<int, Unit>>> clo1)
      {
        this.clo1 = clo1;
      }
    }
  }
}
