/*
 * Curried print adapters that write to a TextWriter together with a shared int ref cell, plus md,
 * which writes one binding line for a rule symbol. md.Invoke picks a type name for the symbol and,
 * if there is one, passes the writer/cell tuple, a format and three arguments through mc. mc hands
 * the writer and cell to Driver.aav and wraps the resulting printer in mb, which takes the format,
 * and then ma, lz and ly each take one argument per call. The ls/lr, lv/lu/lt and lx/lw families
 * follow the same pattern for formats with int then string, one string, or no arguments.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace FsLexYacc.FsYacc {
  internal static partial class Driver {
  internal partial class lr : FSharpFunc  <PrintfFormat  <FSharpFunc  <int,FSharpFunc  <string,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,string>>,FSharpFunc  <int,FSharpFunc  <string,Unit>>>  {
  internal lr(FSharpFunc<PrintfFormat<FSharpFunc<int,FSharpFunc<string,Unit>>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<int,FSharpFunc<string,Unit>>> clo1)  {
    this.clo1 = clo1;
  }
  /// <summary>
  /// Applying the format yields a printer waiting for an int, then a string; wrapping it in lq
  /// keeps the one-argument-per-call shape for the caller.
  /// </summary>
  public override FSharpFunc<Int32,FSharpFunc<String,Unit>> Invoke(PrintfFormat<FSharpFunc<int,FSharpFunc<string,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple<int,string>> arg10) { 
    var printer = clo1.Invoke(arg10);
    return new lq(printer);
  }
}
/// <summary>
/// Stateless entry point for int-then-string formats; each Invoke builds a fresh chain, so one
/// instance can be shared freely.
/// </summary>
[Serializable]
internal class ls : FSharpFunc  <Tuple  <System.IO.TextWriter,FSharpRef<int>>,FSharpFunc  <PrintfFormat  <FSharpFunc  <int,FSharpFunc  <string,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,string>>,FSharpFunc  <int,FSharpFunc  <string,Unit>>>>  {
  internal ls()  {
  }
  /// <summary>
  /// First step of a curried print: binds the writer and the line count cell, then returns a function
  /// that waits for the format string. The int and string arguments are then applied one call at a
  /// time.
  /// </summary>
  public override  FSharpFunc  <PrintfFormat  <FSharpFunc  <int,FSharpFunc  <string,Unit>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,string>>,FSharpFunc  <int,FSharpFunc  <string,Unit>>>  Invoke(Tuple  <System.IO.TextWriter,FSharpRef<int>>  tupledArg)  {
    var writer = tupledArg.Item1;
    var lineCount = tupledArg.Item2;
    // The new tuple holds the same writer and the same ref cell objects, so aav works with the
    // caller's lineCount cell rather than a separate one.
    var printer = Driver.aav<FSharpFunc<Int32,FSharpFunc<String,Unit>>>(new Tuple<System.IO.TextWriter,FSharpRef<int>>(writer, lineCount));
    return new lr(printer);
  }
}
/// <summary>
/// Final link of the single-string chain: the string goes straight to the printer, and its Unit
/// result is returned unchanged.
/// </summary>
[Serializable]
internal class lt : FSharpFunc<String,Unit>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<System.String,Microsoft.FSharp.Core.Unit> clo2;
  internal lt(FSharpFunc<System.String,Microsoft.FSharp.Core.Unit> clo2)  {
    this.clo2 = clo2;
  }
  public override  Unit Invoke(String arg20)  { 
    return clo2.Invoke(arg20);
  }
}
[Serializable]
internal class lu : FSharpFunc  <PrintfFormat  <FSharpFunc  <String,Unit>,System.IO.TextWriter,Unit,Unit,String>,FSharpFunc  <String,Unit>>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<PrintfFormat<FSharpFunc<String,Unit>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<String,Unit>> clo1;
  internal lu(FSharpFunc<PrintfFormat<FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>,System.IO.TextWriter,Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>,FSharpFunc<String,Unit>> clo1)  {
    this.clo1 = clo1;
  }
  /// <summary>
  /// Binds the format, leaving a printer that needs only the string argument, which lt then
  /// forwards.
  /// </summary>
  public override FSharpFunc<String,Unit> Invoke(PrintfFormat<FSharpFunc<String,Unit>,System.IO.TextWriter,Unit,Unit,String> arg10) { 
    var printer = clo1.Invoke(arg10);
    return new lt(printer);
  }
}
/// <summary>
/// Entry point for formats with exactly one string hole; apart from the type argument given to aav,
/// it works the same way as ls.
/// </summary>
[Serializable]
internal class lv : FSharpFunc  <Tuple  <System.IO.TextWriter,FSharpRef<int>>,FSharpFunc  <PrintfFormat  <FSharpFunc  <String,Unit>,System.IO.TextWriter,Unit,Unit,String>,FSharpFunc  <String,Unit>>>  {
  internal lv()  {
  }
  public override  FSharpFunc  <PrintfFormat  <FSharpFunc  <String,Unit>,System.IO.TextWriter,Unit,Unit,String>,FSharpFunc  <String,Unit>>  Invoke(Tuple  <System.IO.TextWriter,FSharpRef<int>>  tupledArg)  {
    var writer = tupledArg.Item1;
    var lineCount = tupledArg.Item2;
    var printer = Driver.aav<FSharpFunc<String,Unit>>(new Tuple<System.IO.TextWriter,FSharpRef<int>>(writer, lineCount));
    return new lu(printer);
  }
}
/// <summary>
/// Used for formats with no holes, so applying the format is itself the write and no further
/// closure is needed.
/// </summary>
[Serializable]
internal class lw : FSharpFunc  <PrintfFormat  <Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<PrintfFormat<Microsoft.FSharp.Core.Unit,System.IO.TextWriter,Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>,Microsoft.FSharp.Core.Unit> clo1;
  internal lw(FSharpFunc<PrintfFormat<Microsoft.FSharp.Core.Unit,System.IO.TextWriter,Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>,Microsoft.FSharp.Core.Unit> clo1)  {
    this.clo1 = clo1;
  }
  public override Unit Invoke(PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit,Unit> arg10) { 
    // The call returns Unit directly because nothing is left to supply after the format.
    return clo1.Invoke(arg10);
  }
}
/// <summary>
/// Entry point for argument-free formats; aav is instantiated at Unit, matching a format that
/// consumes nothing.
/// </summary>
[Serializable]
internal class lx : FSharpFunc  <Tuple  <System.IO.TextWriter,FSharpRef<int>>,FSharpFunc  <PrintfFormat  <Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>>  {
  internal lx()  {
  }
  public override  FSharpFunc  <PrintfFormat  <Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>  Invoke(Tuple  <System.IO.TextWriter,FSharpRef<int>>  tupledArg)  {
    var writer = tupledArg.Item1;
    var lineCount = tupledArg.Item2;
    var printer = Driver.aav<Unit>(new Tuple<System.IO.TextWriter,FSharpRef<int>>(writer, lineCount));
    return new lw(printer);
  }
}
/// <summary>
/// Last link of the int, int, string chain; in md's use it receives the type name and completes the
/// write.
/// </summary>
[Serializable]
internal class ly : FSharpFunc<String,Unit>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<System.String,Microsoft.FSharp.Core.Unit> clo4;
  internal ly(FSharpFunc<System.String,Microsoft.FSharp.Core.Unit> clo4)  {
    this.clo4 = clo4;
  }
  public override  Unit Invoke(String arg40)  { 
    return clo4.Invoke(arg40);
  }
}
[Serializable]
internal class lz : FSharpFunc<int,FSharpFunc<String,Unit>>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>> clo3;
  internal lz(FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>> clo3)  {
    this.clo3 = clo3;
  }
  /// <summary>
  /// Supplies the second int (the GetInput index when called from md) and leaves only the string to
  /// apply.
  /// </summary>
  public override FSharpFunc<System.String,Microsoft.FSharp.Core.Unit> Invoke(Int32 arg30) { 
    var printer = clo3.Invoke(arg30);
    return new ly(printer);
  }
}
[Serializable]
internal class ma : FSharpFunc  <Int32,FSharpFunc  <int,FSharpFunc  <String,Unit>>>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>>> clo2;
  internal ma(FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>>> clo2)  {
    this.clo2 = clo2;
  }
  /// <summary>
  /// Supplies the first int (the binding number in md's format) and returns lz for the next
  /// argument.
  /// </summary>
  public override FSharpFunc<Int32,FSharpFunc<String,Unit>> Invoke(Int32 arg20) { 
    var printer = clo2.Invoke(arg20);
    return new lz(printer);
  }
}
[Serializable]
internal class mb : FSharpFunc  <PrintfFormat  <FSharpFunc  <Int32,FSharpFunc  <int,FSharpFunc  <String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,int,string>>,FSharpFunc  <int,FSharpFunc  <int,FSharpFunc  <String,Unit>>>>  {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<PrintfFormat<FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>,System.IO.TextWriter,Unit,Unit>,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>> clo1;
  internal mb(FSharpFunc<PrintfFormat<FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,Microsoft.FSharp.Core.Unit>>>,System.IO.TextWriter,Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>> clo1)  {
    this.clo1 = clo1;
  }
  /// <summary>
  /// Binds the three-hole format to the writer-bound printer and returns ma, which waits for the
  /// first int.
  /// </summary>
  public override FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>> Invoke(PrintfFormat<FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple<int,int,string>> arg10) { 
    var printer = clo1.Invoke(arg10);
    return new ma(printer);
  }
}
[Serializable]
internal class mc : FSharpFunc  <Tuple  <System.IO.TextWriter,FSharpRef<int>>,FSharpFunc  <PrintfFormat  <FSharpFunc  <Int32,FSharpFunc  <int,FSharpFunc  <String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,int,string>>,FSharpFunc  <int,FSharpFunc  <int,FSharpFunc  <String,Unit>>>>>  {
  internal mc()  {
  }
  /// <summary>
  /// First step for formats taking int, int, string, as used by the symbol binding line. The writer
  /// and line count cell pass straight into aav.
  /// </summary>
  public override  FSharpFunc  <PrintfFormat  <FSharpFunc  <Int32,FSharpFunc  <int,FSharpFunc  <String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple  <int,int,string>>,FSharpFunc  <int,FSharpFunc  <int,FSharpFunc  <String,Unit>>>>  Invoke(Tuple  <System.IO.TextWriter,FSharpRef<int>>  tupledArg)  {
    var writer = tupledArg.Item1;
    var lineCount = tupledArg.Item2;
    var printer = Driver.aav<FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>>(new Tuple<System.IO.TextWriter,FSharpRef<int>>(writer, lineCount));
    return new mb(printer);
  }
}
/// <summary>
/// Writes one binding line for the symbol at zero-based position i of a rule, or nothing when the
/// symbol has no type.
/// </summary>
[Serializable]
internal class md : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Int32,AST.Symbol,Unit>  {
  /// <summary>
  /// Writer and shared line count cell, passed unchanged to every print call this closure makes.
  /// </summary>
  public Tuple<System.IO.TextWriter,FSharpRef<int>> cos;
  public FSharpTypeFunc cprintfn;
  /// <summary>
  /// Maps nonterminal names to type names; it is only read through Driver.typeOfNonTerminal.
  /// </summary>
  public FSharpMap<System.String,System.String> types;
  /// <summary>
  /// Maps terminal names to optional type names; a key mapped to None ends up on the same no-output
  /// path as a missing key.
  /// </summary>
  public FSharpMap<System.String,FSharpOption<System.String>> tokens;
  internal md(Tuple<System.IO.TextWriter,FSharpRef<int>> cos, FSharpTypeFunc cprintfn, FSharpMap<System.String,System.String> types, FSharpMap<System.String,FSharpOption<System.String>> tokens)  {
    this.cos = cos;
    this.cprintfn = cprintfn;
    this.types = types;
    this.tokens = tokens;
  }
  /// <summary>
  /// For i = 0 and a nonterminal whose type is "Ast.Expr", the output is the format with 1, 1 and
  /// "Ast.Expr" filled in, i.e. "let _1 = (let data = parseState.GetInput(1) in (... : Ast.Expr))
  /// in".
  /// </summary>
  public override Unit Invoke(Int32 i, AST.Symbol sym) { 
    FSharpOption<String> typeOpt;
    // Any symbol that is not a NonTerminal is cast to Terminal, so only these two cases are
    // handled.
    if (sym is AST.Symbol.NonTerminal) {
      var nonTerminal = ((AST.Symbol.NonTerminal)sym);
      String name = nonTerminal.item;
      // Nonterminals always get Some type name, so every nonterminal symbol yields a line.
      typeOpt = FSharpOption<String>.Some(Driver.typeOfNonTerminal(types, name));
    }
    else  {
      var terminal = ((AST.Symbol.Terminal)sym);
      String name = terminal.item;
      // ContainsKey is checked first because the FSharpMap indexer throws KeyNotFoundException for
      // an absent key.
      if (tokens.ContainsKey(name)) { 
        typeOpt = tokens[name];
      }
      else  { 
        // null is how None is represented for FSharpOption, which the check below relies on.
        typeOpt = null;
      }
    }
    if (typeOpt != null) {
      String typeName = typeOpt.Value;
      // InvokeFast applies mc to cos and the format, then feeds i + 1 twice and the type name
      // through mb, ma, lz and ly, so the numbering is one-based in both places.
      return FSharpFunc<Tuple<System.IO.TextWriter,FSharpRef<int>>,PrintfFormat<FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple<int,int,string>>>.InvokeFast<int,int,string,Unit>(new mc(), cos, new PrintfFormat<FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<String,Unit>>>,System.IO.TextWriter,Unit,Unit,Tuple<int,int,string>>("            let _%d = (let data = parseState.GetInput(%d) in (Microsoft.FSharp.Core.Operators.unbox data : %s)) in"),i + 1, i + 1, typeName);
    }
    else  {
      // Returning null is returning unit; a terminal with no entry or a None entry produces no
      // output on this path.
      return null;
    }
  }
}
[Serializable]
internal partial class me : FSharpFunc  <PrintfFormat  <Unit,System.IO.TextWriter,Unit,Unit,Unit>,Unit>  {
  /// <summary>
  /// Holds a printer for an argument-free format, the same shape that lw stores.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1;
  internal me(FSharpFunc<PrintfFormat<Unit,System.IO.TextWriter,Unit,Unit>,Unit> clo1)  {
    this.clo1 = clo1;
  }
}
  }
}
