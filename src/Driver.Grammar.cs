/*
 * Turns a grammar file's text into AST.ParserSpec in one forward pass with no separate tokenizer.
 * Read loops over % declarations until "%%", then over rules until the end or a second "%%". It
 * calls Names, TypeArgument and Code for each piece. All helpers move one shared cursor, pos with
 * its line and column, through Advance, so an error reports wherever the last helper stopped.
 * Ident, AtKeyword and Code do not skip leading blanks, so callers run SkipBlank before testing
 * Peek.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Reads a grammar file into AST.ParserSpec. A syntax error throws an exception whose
        /// message is "file(line,column): error: message".
        /// </summary>
        internal sealed class GrammarReader
        {
            private readonly string file;
            private readonly string text;
            /// <summary>
            /// Index of the next unread character. Line and column both count from 1, follow pos
            /// for error messages and change only in Advance.
            /// </summary>
            private int pos;
            private int line = 1;
            private int column = 1;

            internal GrammarReader(string file, string text)
            {
                this.file = file;
                this.text = text;
            }

            /// <summary>
            /// Returns the exception rather than throwing it, so call sites write throw Error(...).
            /// This overload takes a saved position, so unterminated input points at its opening
            /// delimiter and not at the end of the text.
            /// </summary>
            private Exception Error(int atLine, int atColumn, string message)
            {
                return new Exception(string.Format("{0}({1},{2}): error: {3}", file, atLine, atColumn, message));
            }

            private Exception Error(string message)
            {
                return Error(line, column, message);
            }

            private bool AtEnd => pos >= text.Length;

            /// <summary>
            /// Gives '\0' past the end, so lookahead never throws and tests such as IsIdentStart,
            /// '&lt;' or ':' simply fail at end of input.
            /// </summary>
            private char Peek(int ahead = 0)
            {
                return pos + ahead < text.Length ? text[pos + ahead] : '\0';
            }

            /// <summary>
            /// Reads text[pos], so it must not run at the end; crossing '\n' moves to column 1 of
            /// the next line.
            /// </summary>
            private void Advance()
            {
                if (text[pos] == '\n')
                {
                    line++;
                    column = 1;
                }
                else column++;
                pos++;
            }

            private void SkipBlank()
            {
                while (!AtEnd)
                {
                    if (char.IsWhiteSpace(Peek())) Advance();
                    else if (Peek() == '/' && Peek(1) == '/')
                    {
                        while (!AtEnd && Peek() != '\n') Advance();
                    }
                    else if (Peek() == '/' && Peek(1) == '*')
                    {
                        int startLine = line, startColumn = column;
                        Advance();
                        Advance();
                        while (!(Peek() == '*' && Peek(1) == '/'))
                        {
                            if (AtEnd) throw Error(startLine, startColumn, "unterminated comment");
                            Advance();
                        }
                        Advance();
                        Advance();
                    }
                    else break;
                }
            }

            private static bool IsIdentStart(char c)
            {
                return char.IsLetter(c) || c == '_';
            }

            /// <summary>
            /// Consumes letters, digits, '_' and the prime ', and returns "" when none of these is
            /// next. Read relies on that empty result to report "unknown declaration %" for a '%'
            /// that no name follows.
            /// </summary>
            private string Ident()
            {
                int start = pos;
                while (!AtEnd && (char.IsLetterOrDigit(Peek()) || Peek() == '_' || Peek() == '\'')) Advance();
                return text.Substring(start, pos - start);
            }

            /// <summary>
            /// Matches without consuming, and only when the following character is not a letter,
            /// digit or '_', so "%prec" does not match inside "%precedence".
            /// </summary>
            private bool AtKeyword(string keyword)
            {
                return string.CompareOrdinal(text, pos, keyword, 0, keyword.Length) == 0
                    && !char.IsLetterOrDigit(Peek(keyword.Length)) && Peek(keyword.Length) != '_';
            }

            /// <summary>
            /// May return an empty list, so a %start with no names adds nothing. Blanks after the
            /// last name are already skipped.
            /// </summary>
            private List<string> Names()
            {
                var names = new List<string>();
                SkipBlank();
                while (IsIdentStart(Peek()))
                {
                    names.Add(Ident());
                    SkipBlank();
                }
                return names;
            }

            /// <summary>
            /// A type in angle brackets, which may nest them (and hold "->").
            /// </summary>
            private string TypeArgument()
            {
                SkipBlank();
                if (Peek() != '<') throw Error("expected a type in < >");
                int startLine = line, startColumn = column;
                Advance();
                int start = pos, depth = 1;
                while (true)
                {
                    if (AtEnd) throw Error(startLine, startColumn, "unterminated type");
                    // An arrow's '-' is consumed here and its '>' by the Advance below, so "->"
                    // never lowers depth. For "<int -> Map<string, int>>" the inner '<' makes
                    // depth 2, its '>' makes 1, and the last '>' makes 0 and stops with pos on it.
                    if (Peek() == '-' && Peek(1) == '>') Advance();
                    else if (Peek() == '<') depth++;
                    else if (Peek() == '>' && --depth == 0) break;
                    Advance();
                }
                // Trimmed, so "< int >" gives "int"; the next Advance consumes the closing '>'.
                string type = text.Substring(start, pos - start).Trim();
                Advance();
                return type;
            }

            /// <summary>
            /// The code after an opening delimiter up to its closing one: "%}" for the header,
            /// the matching "}" for an action, passing over nested braces and string literals.
            /// </summary>
            private Tuple<string, AST.Position> Code(bool header)
            {
                int startLine = line, startColumn = column;
                Advance();
                if (header) Advance();
                // The first character of the code, in AST.Position's 0-based column. For a '{' at
                // 1-based column 5, the code starts at column 6 and is stored as 5.
                var where = new AST.Position(file, line, column - 1);
                int start = pos, depth = 1;
                while (true)
                {
                    if (AtEnd) throw Error(startLine, startColumn, header ? "unterminated %{" : "unterminated action");
                    char c = Peek();
                    // The header ends at the first "%}", with no brace or string tracking.
                    if (header)
                    {
                        if (c == '%' && Peek(1) == '}') break;
                    }
                    else if (c == '"')
                    {
                        // Skips a string literal whole, and a backslash also skips the next
                        // character, so braces and \" inside it neither change depth nor end the
                        // action. The shared Advance below consumes the closing quote.
                        Advance();
                        while (Peek() != '"')
                        {
                            if (AtEnd) throw Error(startLine, startColumn, "unterminated string in action");
                            if (Peek() == '\\') Advance();
                            Advance();
                        }
                    }
                    else if (c == '{') depth++;
                    else if (c == '}' && --depth == 0) break;
                    Advance();
                }
                string code = text.Substring(start, pos - start);
                Advance();
                if (header) Advance();
                return Tuple.Create(code, where);
            }

            internal AST.ParserSpec Read()
            {
                // Kept when no %{ block appears; each later %{ block replaces the earlier one.
                var header = Tuple.Create("", new AST.Position(file, 1, 0));
                var tokens = new List<Tuple<string, FSharpOption<string>>>();
                var types = new List<Tuple<string, string>>();
                var associativities = new List<FSharpList<Tuple<string, AST.Associativity>>>();
                var starts = new List<string>();
                while (true)
                {
                    SkipBlank();
                    if (AtEnd) throw Error("expected %% before the rules");
                    if (Peek() != '%') throw Error("expected a declaration");
                    if (Peek(1) == '%')
                    {
                        Advance();
                        Advance();
                        break;
                    }
                    if (Peek(1) == '{')
                    {
                        header = Code(true);
                        continue;
                    }
                    int keywordLine = line, keywordColumn = column;
                    Advance();
                    string keyword = Ident();
                    switch (keyword)
                    {
                        case "token":
                            SkipBlank();
                            // The type is optional for %token, with null standing for F#'s None,
                            // and all names of one declaration share it.
                            FSharpOption<string> type = Peek() == '<' ? FSharpOption<string>.Some(TypeArgument()) : null;
                            foreach (string name in Names()) tokens.Add(Tuple.Create(name, type));
                            break;
                        case "type":
                            string nonTerminalType = TypeArgument();
                            foreach (string name in Names()) types.Add(Tuple.Create(name, nonTerminalType));
                            break;
                        case "start":
                            starts.AddRange(Names());
                            break;
                        case "left":
                        case "right":
                        case "nonassoc":
                            // Each %left, %right or %nonassoc line stays its own list in file
                            // order. Tables.Build numbers these lists as precedence levels, so a
                            // later line binds tighter.
                            var associativity = keyword == "left" ? AST.Associativity.LeftAssoc : keyword == "right" ? AST.Associativity.RightAssoc : AST.Associativity.NonAssoc;
                            associativities.Add(ListModule.OfSeq(Names().ConvertAll(name => Tuple.Create(name, associativity))));
                            break;
                        default:
                            throw Error(keywordLine, keywordColumn, "unknown declaration %" + keyword);
                    }
                }
                var rules = new List<Tuple<string, FSharpList<AST.Rule>>>();
                while (true)
                {
                    SkipBlank();
                    // A second "%%" ends the rules; any text after it is not read.
                    if (AtEnd || (Peek() == '%' && Peek(1) == '%')) break;
                    if (!IsIdentStart(Peek())) throw Error("expected a rule");
                    string name = Ident();
                    SkipBlank();
                    if (Peek() != ':') throw Error("expected ':' after " + name);
                    Advance();
                    SkipBlank();
                    if (Peek() == '|') Advance();
                    var alternatives = new List<AST.Rule>();
                    while (true)
                    {
                        var symbols = new List<string>();
                        FSharpOption<string> prec = null;
                        SkipBlank();
                        while (IsIdentStart(Peek()))
                        {
                            symbols.Add(Ident());
                            SkipBlank();
                        }
                        // An optional %prec token follows the symbols; the loop steps over the
                        // five characters of "%prec".
                        if (AtKeyword("%prec"))
                        {
                            for (int i = 0; i < 5; i++) Advance();
                            SkipBlank();
                            if (!IsIdentStart(Peek())) throw Error("expected a token after %prec");
                            prec = FSharpOption<string>.Some(Ident());
                            SkipBlank();
                        }
                        if (Peek() != '{') throw Error("expected a symbol or an action { ... }");
                        alternatives.Add(new AST.Rule(ListModule.OfSeq(symbols), prec, Code(false)));
                        SkipBlank();
                        // Without another '|' the rule ends. The ';' is optional, and a later rule
                        // with the same name becomes a separate entry.
                        if (Peek() != '|') break;
                        Advance();
                    }
                    if (Peek() == ';') Advance();
                    rules.Add(Tuple.Create(name, ListModule.OfSeq(alternatives)));
                }
                // OfSeq keeps each list's order, so declarations and rules reach Tables.Build in
                // file order.
                return new AST.ParserSpec(header, ListModule.OfSeq(tokens), ListModule.OfSeq(types),
                    ListModule.OfSeq(associativities), ListModule.OfSeq(starts), ListModule.OfSeq(rules));
            }
        }
    }
}
