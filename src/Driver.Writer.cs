using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Cos = System.Tuple<System.IO.TextWriter, Microsoft.FSharp.Core.FSharpRef<int>>;
using Line = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>;
using StringFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string>;
using IntFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, int>;
using IntStringFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<int, string>>;
using StringStringFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<string, string>>;
using ThreeStringFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<string, string, string>>;
using ElementWriter = Microsoft.FSharp.Core.FSharpFunc<System.IO.TextWriter, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>;
using ElementFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.IO.TextWriter, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<Microsoft.FSharp.Core.FSharpFunc<System.IO.TextWriter, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, int>>;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        // Each output call goes through a factory of the format's shape, as md calls mc.
        private static Unit Print(FSharpFunc<Cos, FSharpFunc<Line, Unit>> factory, Cos os, string text)
        {
            return FSharpFunc<Cos, Line>.InvokeFast(factory, os, new Line(text));
        }

        private static Unit Print(FSharpFunc<Cos, FSharpFunc<StringFormat, FSharpFunc<string, Unit>>> factory, Cos os, string format, string a)
        {
            return FSharpFunc<Cos, StringFormat>.InvokeFast(factory, os, new StringFormat(format), a);
        }

        private static Unit Print(FSharpFunc<Cos, FSharpFunc<IntFormat, FSharpFunc<int, Unit>>> factory, Cos os, string format, int a)
        {
            return FSharpFunc<Cos, IntFormat>.InvokeFast(factory, os, new IntFormat(format), a);
        }

        private static Unit Print(FSharpFunc<Cos, FSharpFunc<IntStringFormat, FSharpFunc<int, FSharpFunc<string, Unit>>>> factory, Cos os, string format, int a, string b)
        {
            return FSharpFunc<Cos, IntStringFormat>.InvokeFast(factory, os, new IntStringFormat(format), a, b);
        }

        private static Unit Print(FSharpFunc<Cos, FSharpFunc<StringStringFormat, FSharpFunc<string, FSharpFunc<string, Unit>>>> factory, Cos os, string format, string a, string b)
        {
            return FSharpFunc<Cos, StringStringFormat>.InvokeFast(factory, os, new StringStringFormat(format), a, b);
        }

        private static Unit Print(FSharpFunc<Cos, FSharpFunc<ThreeStringFormat, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> factory, Cos os, string format, string a, string b, string c)
        {
            return FSharpFunc<Cos, ThreeStringFormat>.InvokeFast(factory, os, new ThreeStringFormat(format), a, b, c);
        }

        /// <summary>
        /// Writes a table: its opening through one aau factory, its values as "%a" through the
        /// element printer with the given writer, and its end through a line factory.
        /// </summary>
        private static void PrintTable(Cos os, FSharpFunc<Cos, FSharpFunc<Line, Unit>> opening, string name,
            Func<FSharpFunc<ElementFormat, FSharpFunc<ElementWriter, FSharpFunc<int, Unit>>>> elementPrinter, ElementWriter writer, System.Collections.Generic.IEnumerable<int> values)
        {
            Print(opening, os, "let private " + name + " : uint16[] = [| ");
            foreach (int value in values)
                FSharpFunc<ElementFormat, ElementWriter>.InvokeFast(elementPrinter(), new ElementFormat("%a"), writer, value);
            Print(new FormatPrinterFactory2(), os, "|]");
        }

        /// <summary>
        /// The token type, a case per %token, as both files hold it.
        /// </summary>
        private static void TokenType(AST.ParserSpec spec, Cos os)
        {
            Print(new ed(), os, "type token =");
            foreach (var token in spec.Tokens)
            {
                Print(new ja(), os, "  | ");
                Print(new dr(), os, "%s%s", token.Item1, token.Item2 == null ? "" : " of (" + token.Item2.Value + ")");
            }
        }

        /// <summary>
        /// Checks the declarations, then writes the parser's implementation file and signature
        /// file. A declaration error throws an exception whose message is the error's line.
        /// </summary>
        internal static void WriteParser(AST.ParserSpec spec, Tables tables, string input, string output, string moduleName)
        {
            // A name counted more than once among the %type, then the %token, names is an error.
            SeqModule.Iterate(new iv(), SeqModule.Map(FSharpFunc<Tuple<string, int>, string>.FromConverter(d => "error: %type is given twice for '" + d.Item1 + "'"),
                SeqModule.Filter(new it(), SeqModule.CountBy(FSharpFunc<string, string>.FromConverter(name => name), ListModule.Map(new iu(), spec.Types)))));
            SeqModule.Iterate(new iy(), SeqModule.Map(FSharpFunc<Tuple<string, int>, string>.FromConverter(d => "error: %token is given twice for '" + d.Item1 + "'"),
                SeqModule.Filter(new iw(), SeqModule.CountBy(FSharpFunc<string, string>.FromConverter(name => name), ListModule.Map(new ix(), spec.Tokens)))));
            FSharpMap<string, string> types = MapModule.OfList(spec.Types);
            FSharpMap<string, FSharpOption<string>> tokens = MapModule.OfList(spec.Tokens);
            foreach (string start in spec.StartSymbols)
                if (!types.ContainsKey(start)) throw new Exception("error: the %start symbol '" + start + "' has no %type");

            using var os = new StreamWriter(output);
            using var osi = new StreamWriter(Path.ChangeExtension(output, ".fsi"));
            var cos = new Cos(os, new FSharpRef<int>(0));
            var cosi = new Cos(osi, new FSharpRef<int>(0));
            var cprintfn = new LinePrinterTypeFunc();

            // The module line, the opens and the header code.
            if (moduleName != null) Print(new du(), cos, "module %s", moduleName);
            Print(new du(), cos, "// The parser generated from %s; do not edit this file.", input);
            Print(new dw(), cos, "#nowarn \"64\"");
            new me(aav<Unit>(cos)).Invoke(new Line("open ParserRuntime"));
            var header = spec.Header;
            Print(new ls(), cos, "# %d \"%s\"", header.Item2.Line, Path.GetFullPath(header.Item2.FileName));
            foreach (string line in header.Item1.TrimStart(' ', '\t').Split('\n')) Print(new eb(), cos, "%s", line.TrimEnd('\r'));
            Print(new na(), cos, "# %d \"%s\"", cos.Item2.Value + 2, Path.GetFullPath(output));

            // The token type and what the runtime needs to know of a token.
            Print(new dy(), cos, "// The tokens that the parser reads");
            TokenType(spec, cos);
            Print(new ef(), cos, "// The tag of a token: its index among the terminals");
            Print(new hk(), cos, "let tagOfToken (t : token) =");
            Print(new hm(), cos, "  match t with");
            ListModule.IterateIndexed(new hw(cos, cprintfn), spec.Tokens);
            Print(new ho(), cos, "// The value that a token carries, boxed; null where it carries none");
            Print(new hq(), cos, "let dataOfToken (t : token) : obj =");
            Print(new jc(), cos, "  match t with");
            foreach (var token in spec.Tokens)
                Print(new hv(), cos, "  | %s%s -> %s", token.Item1, token.Item2 == null ? "" : " _x", token.Item2 == null ? "null" : "Microsoft.FSharp.Core.Operators.box _x");
            Print(new jg(), cos, "// The name of a token, for messages");
            Print(new jk(), cos, "let tokenName (t : token) =");
            Print(new jo(), cos, "  match t with");
            foreach (var token in spec.Tokens)
                Print(new ir(), cos, "  | %s%s -> \"%s\"", token.Item1, token.Item2 == null ? "" : " _", token.Item1);
            Print(new hi(), cos, "let tagOfEndOfInput = %d", tables.EndOfInput);
            Print(new jr(), cos, "let tagOfErrorToken = %d", tables.ErrorTerminal);

            // The tables, laid out as the README says.
            Print(new jv(), cos, "// The tables; the README says how they are laid out");
            PrintTable(cos, new je(), "_actionTable", () => new CodedFormatPrinterFactory().Invoke(cos), new CodedUInt16Writer(),
                tables.Action.SelectMany(row => row));
            PrintTable(cos, new ji(), "_gotoTable", () => new lc().Invoke(cos), new ld(),
                tables.Goto.SelectMany(row => row.Select(state => state < 0 ? 0xFFFF : state)));
            PrintTable(cos, new jm(), "_productionToNonTerminal", () => new lh().Invoke(cos), new li(),
                tables.Productions.Select(p => p.NonTerminal));
            PrintTable(cos, new jt(), "_productionLength", () => new ka(aau<FSharpRef<int>, FSharpFunc<ElementWriter, FSharpFunc<int, Unit>>>(cos)), new CodedUInt16Writer(),
                tables.Productions.Select(p => p.Symbols.Length));
            PrintTable(cos, new jx(), "_immediateActions", () => new CodedFormatPrinter2(aau<FSharpRef<int>, FSharpFunc<ElementWriter, FSharpFunc<int, Unit>>>(cos)), new ld(),
                tables.ImmediateActions.Select(action => action < 0 ? 0xFFFF : action));

            // One reduction per production.
            Print(new lk(), cos, "// One reduction per production; each takes the parse state");
            Print(new lo(), cos, "let private _reductions : (IParseState -> obj)[] = [|");
            for (int p = 0; p < tables.Productions.Count; p++)
            {
                Production production = tables.Productions[p];
                Print(new StringFormatFactory(), cos, "// %s", tables.Show(p));
                Print(new lx(), cos, "  (fun (parseState : IParseState) ->");
                var symbols = production.Symbols.Select(s => s < tables.Terminals.Count
                    ? (AST.Symbol)new AST.Symbol.Terminal(tables.Terminals[s])
                    : new AST.Symbol.NonTerminal(tables.NonTerminals[s - tables.Terminals.Count]));
                ListModule.IterateIndexed(new md(cos, cprintfn, types, tokens), ListModule.OfSeq(symbols));
                if (production.Rule == null)
                {
                    // An added start production hands its symbol's value on as the result.
                    Print(new gf(), cos, "            Microsoft.FSharp.Core.Operators.box _1);");
                    continue;
                }
                Print(new mw(), cos, "            Microsoft.FSharp.Core.Operators.box");
                Print(new nf(), cos, "              (");
                Print(new gb(), cos, "                (");
                var code = production.Rule.Code;
                Print(new nj(), cos, "# %d \"%s\"", code.Item2.Line, Path.GetFullPath(code.Item2.FileName));
                string[] lines = Regex.Replace(code.Item1, @"\$(\d+)", "_$1").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    Print(new FormatPrinterFactory(), cos, "                ");
                    Print(new lv(), cos, "%s", (i == 0 ? new string(' ', code.Item2.Column) : "") + lines[i].TrimEnd('\r'));
                }
                Print(new gr(), cos, "# %d \"%s\"", cos.Item2.Value + 2, Path.GetFullPath(output));
                Print(new nd(), cos, "                ) : %s));", typeOfNonTerminal(types, tables.NonTerminals[production.NonTerminal]));
            }
            Print(new gh(), cos, "|]");

            // The record that the runtime reads, and one entry function per %start symbol.
            Print(new gj(), cos, "// The tables and functions that the runtime reads");
            Print(new gl(), cos, "let private _tables : Tables<token> =");
            Print(new lm(), cos, "  { ");
            Print(new gn(), cos, "reductions = _reductions");
            Print(new WriteLineFactory1(), cos, "    actionTable = _actionTable");
            Print(new WriteLineFactory2(), cos, "    gotoTable = _gotoTable");
            Print(new WriteLineFactory3(), cos, "    productionToNonTerminal = _productionToNonTerminal");
            Print(new WriteLineFactory4(), cos, "    productionLength = _productionLength");
            Print(new WriteLineFactory5(), cos, "    immediateActions = _immediateActions");
            Print(new WriteLineFactory6(), cos, "    tagOfToken = tagOfToken");
            Print(new WriteLineFactory6(), cos, "    dataOfToken = dataOfToken");
            Print(new WriteLineFactory6(), cos, "    tokenName = tokenName");
            Print(new WriteLineFactory6(), cos, "    endOfInputTag = tagOfEndOfInput }");
            Print(new dw(), cos, "// One entry function per start symbol: it takes the lexer function and the lexer buffer");
            int entry = 0;
            foreach (string start in spec.StartSymbols)
            {
                Print(new dr(), cos, "let %s lexer lexbuf : %s =", start, types[start]);
                Print(new FormatPrinterFactory3(), cos, "    Microsoft.FSharp.Core.Operators.unbox ");
                Print(new hi(), cos, "(_tables.Interpret(lexer, lexbuf, %d))", tables.StartStates[entry++]);
            }

            // The signature file.
            if (moduleName != null) Print(new du(), cosi, "module %s", moduleName);
            Print(new nm(), cosi, "// The signature of the parser generated from %s; do not edit this file.", input);
            TokenType(spec, cosi);
            Print(new gd(), cosi, "val tagOfToken : token -> int");
            Print(new gd(), cosi, "val dataOfToken : token -> obj");
            Print(new gd(), cosi, "val tokenName : token -> string");
            Print(new gd(), cosi, "val tagOfEndOfInput : int");
            Print(new gd(), cosi, "val tagOfErrorToken : int");
            foreach (string start in spec.StartSymbols)
                Print(new dr(), cosi, "val %s : ('b -> token) -> 'b -> %s", start, types[start]);
        }
    }
}
