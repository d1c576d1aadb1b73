/*
 * Builds LALR(1) parse tables from a ParserSpec. Build numbers the symbols and productions.
 * BuildStates then computes nullable and FIRST sets, the LR(0) states with their gotos, kernel
 * lookaheads by spontaneous generation and propagation, and each state's action row with
 * precedence-based conflict resolution. Items are plain integers laid out by firstItem, and the
 * helpers Next, FirstAfterNext, Closure0 and Closure1 read arrays that BuildStates fills first.
 * Conflicts go to the report writer as they are found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// A production: its nonterminal, its symbols (terminal t as t, nonterminal n as the
        /// number of terminals + n), its precedence level (0: none) and its alternative in the
        /// grammar (null for an added start production).
        /// </summary>
        internal sealed class Production
        {
            internal int NonTerminal;
            internal int[] Symbols;
            /// <summary>
            /// Level of the associativity line, from 1 upward; a higher level binds tighter.
            /// </summary>
            internal int Precedence;
            internal AST.Rule Rule;
        }

        /// <summary>
        /// The LALR(1) tables of a grammar. An action is coded in 16 bits: 0 is an error,
        /// Shift | state, Reduce | production, Accept | production (the added start production).
        /// </summary>
        internal sealed class Tables
        {
            /// <summary>
            /// The top two bits hold the kind and the low 14 bits the state or production, so both
            /// must stay below 0x4000. For example, Shift | 5 is 0x4005, and &amp; ~KindMask gives
            /// 5 back. Every coded action is nonzero, even Shift | 0, so 0 alone means error.
            /// </summary>
            internal const int Shift = 0x4000, Reduce = 0x8000, Accept = 0xC000, KindMask = 0xC000;

            /// <summary>
            /// Declared tokens in order, then "error" and "end-of-input" last, where ErrorTerminal
            /// and EndOfInput point.
            /// </summary>
            internal readonly List<string> Terminals = new List<string>();
            /// <summary>
            /// One _start_ nonterminal per %start symbol comes first. So, for k below the number of
            /// start symbols, nonterminal k and production k both belong to the k-th start symbol.
            /// </summary>
            internal readonly List<string> NonTerminals = new List<string>();
            internal readonly List<Production> Productions = new List<Production>();
            internal int[][] Action;
            /// <summary>Per state and nonterminal the state to go to, or -1.</summary>
            internal int[][] Goto;
            internal int[] StartStates;
            /// <summary>Per state the items of its closure, as (production, dot).</summary>
            internal Tuple<int, int>[][] StateItems;
            /// <summary>Per state the action taken without reading a token, or -1.</summary>
            internal int[] ImmediateActions;
            internal int ShiftReduceConflicts, ReduceReduceConflicts;

            internal int EndOfInput => Terminals.Count - 1;
            internal int ErrorTerminal => Terminals.Count - 2;

            /// <summary>
            /// firstItem[p] is the number of production p's item with the dot at its start, and its
            /// items run through firstItem[p] + Symbols.Length. With productions of 1 and 3 symbols
            /// it is [0, 2], and item 4 is production 1 with the dot after two symbols.
            /// </summary>
            private int[] firstItem;
            private List<int>[] productionsOf;
            private bool[] nullable;
            private HashSet<int>[] first;

            private string SymbolName(int symbol)
            {
                return symbol < Terminals.Count ? Terminals[symbol] : NonTerminals[symbol - Terminals.Count];
            }

            internal string Show(int production)
            {
                Production p = Productions[production];
                return NonTerminals[p.NonTerminal] + " :" + string.Concat(p.Symbols.Select(s => " " + SymbolName(s)));
            }

            /// <summary>
            /// firstItem is strictly increasing, because each production has at least one item.
            /// Item 4 in [0, 2] is not found; the complement gives insertion point 2, and minus 1
            /// gives production 1.
            /// </summary>
            private int ItemProduction(int item)
            {
                int p = Array.BinarySearch(firstItem, item);
                return p < 0 ? ~p - 1 : p;
            }

            /// <summary>The symbol after the item's dot, or -1 when the item is complete.</summary>
            private int Next(int item)
            {
                int p = ItemProduction(item), dot = item - firstItem[p];
                return dot < Productions[p].Symbols.Length ? Productions[p].Symbols[dot] : -1;
            }

            /// <summary>
            /// The terminals that can begin what follows the item's next symbol; -1 in the set
            /// when all of it can be empty.
            /// </summary>
            private HashSet<int> FirstAfterNext(int item)
            {
                int p = ItemProduction(item);
                var result = new HashSet<int>();
                // Walks the symbols after the next one. A terminal ends the set; a nonterminal
                // adds its FIRST set and ends the set unless it is nullable.
                foreach (int symbol in Productions[p].Symbols.Skip(item - firstItem[p] + 1))
                {
                    if (symbol < Terminals.Count)
                    {
                        result.Add(symbol);
                        return result;
                    }
                    result.UnionWith(first[symbol - Terminals.Count]);
                    if (!nullable[symbol - Terminals.Count]) return result;
                }
                // Reached when that rest is empty or all nullable; -1 tells Closure1 to add the
                // item's own lookaheads.
                result.Add(-1);
                return result;
            }

            /// <summary>
            /// The LR(0) closure. The list grows while it is scanned, adding the dot-0 item of each
            /// production of any nonterminal after a dot, and seen keeps each item once. A complete
            /// item's Next of -1 is skipped along with the terminals.
            /// </summary>
            private List<int> Closure0(IEnumerable<int> kernel)
            {
                var items = new List<int>(kernel);
                var seen = new HashSet<int>(items);
                for (int i = 0; i < items.Count; i++)
                {
                    int next = Next(items[i]);
                    if (next < Terminals.Count) continue;
                    foreach (int q in productionsOf[next - Terminals.Count])
                        if (seen.Add(firstItem[q])) items.Add(firstItem[q]);
                }
                return items;
            }

            /// <summary>The LR(1) closure of items with their lookahead sets.</summary>
            private Dictionary<int, HashSet<int>> Closure1(IEnumerable<KeyValuePair<int, HashSet<int>>> seed)
            {
                // A worklist fixpoint: an item is pushed again whenever its set grows, so new
                // lookaheads also reach items found through recursive productions.
                var result = new Dictionary<int, HashSet<int>>();
                var work = new Stack<int>();
                void Add(int item, IEnumerable<int> lookaheads)
                {
                    bool added = !result.TryGetValue(item, out var set);
                    if (added) result[item] = set = new HashSet<int>();
                    int count = set.Count;
                    set.UnionWith(lookaheads);
                    if (set.Count > count || added) work.Push(item);
                }
                foreach (var pair in seed) Add(pair.Key, pair.Value);
                while (work.Count > 0)
                {
                    int item = work.Pop(), next = Next(item);
                    if (next < Terminals.Count) continue;
                    var follow = FirstAfterNext(item);
                    // Where the rest can be empty, the -1 marker is replaced by the item's current
                    // lookaheads.
                    if (follow.Remove(-1)) follow.UnionWith(result[item]);
                    foreach (int q in productionsOf[next - Terminals.Count]) Add(firstItem[q], follow);
                }
                return result;
            }

            /// <summary>
            /// Terminals are numbered first and nonterminals after them; an empty %start list
            /// throws before any state is built.
            /// </summary>
            internal static Tables Build(AST.ParserSpec spec, TextWriter report)
            {
                var t = new Tables();
                foreach (var token in spec.Tokens) t.Terminals.Add(token.Item1);
                t.Terminals.Add("error");
                t.Terminals.Add("end-of-input");
                int nT = t.Terminals.Count;
                if (spec.StartSymbols.IsEmpty) throw new Exception("error: the grammar has no %start symbol");
                foreach (string name in spec.StartSymbols) t.NonTerminals.Add("_start_" + name);
                var symbols = new Dictionary<string, int>();
                for (int i = 0; i < nT; i++) symbols.TryAdd(t.Terminals[i], i);
                foreach (var rule in spec.Rules)
                {
                    // A name already known keeps its number, so rule entries sharing a name feed
                    // one nonterminal. The _start_ names are never entered, so rules cannot refer
                    // to them.
                    if (symbols.ContainsKey(rule.Item1)) continue;
                    symbols[rule.Item1] = nT + t.NonTerminals.Count;
                    t.NonTerminals.Add(rule.Item1);
                }
                int Symbol(string name, string where)
                {
                    if (symbols.TryGetValue(name, out int symbol)) return symbol;
                    throw new Exception("error: '" + name + "' in " + where + " is neither a token nor a nonterminal that has rules");
                }
                var levels = new Dictionary<string, Tuple<int, AST.Associativity>>();
                int level = 0;
                // Each line is one level, counted from 1 in file order, and a token on two lines
                // keeps the later level. With %left PLUS then %left TIMES, PLUS is 1 and TIMES is
                // 2.
                foreach (var line in spec.Associativities)
                {
                    level++;
                    foreach (var entry in line) levels[entry.Item1] = Tuple.Create(level, entry.Item2);
                }
                // Start productions take numbers from 0, which BuildStates uses to tell them apart
                // (p below starts). Each has its start symbol as its only symbol.
                int start = 0;
                foreach (string name in spec.StartSymbols)
                    t.Productions.Add(new Production { NonTerminal = start++, Symbols = new[] { Symbol(name, "%start") } });
                foreach (var rule in spec.Rules)
                    foreach (AST.Rule alternative in rule.Item2)
                    {
                        var p = new Production { NonTerminal = symbols[rule.Item1] - nT, Rule = alternative };
                        p.Symbols = alternative.Symbols.Select(name => Symbol(name, "a rule of '" + rule.Item1 + "'")).ToArray();
                        // The level comes from %prec if given, else from the rightmost terminal.
                        // It stays 0 when that name is on no associativity line; for e : e PLUS e
                        // with PLUS at level 1, it is 1.
                        string precedenceName = alternative.PrecSymbol != null ? alternative.PrecSymbol.Value
                            : p.Symbols.Where(s => s < nT).Select(s => t.Terminals[s]).LastOrDefault();
                        if (precedenceName != null && levels.TryGetValue(precedenceName, out var precedence)) p.Precedence = precedence.Item1;
                        t.Productions.Add(p);
                    }
                t.BuildStates(spec.StartSymbols.Length, levels, report);
                return t;
            }

            private void BuildStates(int starts, Dictionary<string, Tuple<int, AST.Associativity>> levels, TextWriter report)
            {
                int nT = Terminals.Count, nN = NonTerminals.Count, nP = Productions.Count;
                firstItem = new int[nP];
                productionsOf = Enumerable.Range(0, nN).Select(_ => new List<int>()).ToArray();
                for (int p = 0, item = 0; p < nP; item += Productions[p].Symbols.Length + 1, p++)
                {
                    firstItem[p] = item;
                    productionsOf[Productions[p].NonTerminal].Add(p);
                }
                nullable = new bool[nN];
                first = Enumerable.Range(0, nN).Select(_ => new HashSet<int>()).ToArray();
                // Passes repeat until no FIRST set or nullable flag changes, because a production
                // may use a nonterminal that is settled later. For A : B c listed before an empty
                // B, the first pass leaves FIRST(A) empty and marks B nullable, and the second
                // pass adds c.
                for (bool changed = true; changed;)
                {
                    changed = false;
                    foreach (Production p in Productions)
                    {
                        var set = first[p.NonTerminal];
                        int count = set.Count;
                        bool allNullable = true;
                        foreach (int s in p.Symbols)
                        {
                            if (s < nT) set.Add(s);
                            else set.UnionWith(first[s - nT]);
                            if (s < nT || !nullable[s - nT])
                            {
                                allNullable = false;
                                break;
                            }
                        }
                        if (allNullable && !nullable[p.NonTerminal]) nullable[p.NonTerminal] = changed = true;
                        if (set.Count > count) changed = true;
                    }
                }

                // The LR(0) states, each named by its kernel.
                var kernels = new List<int[]>();
                var stateOf = new Dictionary<string, int>();
                var gotos = new List<SortedDictionary<int, int>>();
                int AddState(int[] kernel)
                {
                    string key = string.Join(",", kernel);
                    if (stateOf.TryGetValue(key, out int state)) return state;
                    kernels.Add(kernel);
                    gotos.Add(new SortedDictionary<int, int>());
                    return stateOf[key] = kernels.Count - 1;
                }
                StartStates = Enumerable.Range(0, starts).Select(p => AddState(new[] { firstItem[p] })).ToArray();
                var closures = new List<List<int>>();
                // kernels grows as AddState meets new kernels, so the loop ends only after every
                // reachable state is expanded.
                for (int i = 0; i < kernels.Count; i++)
                {
                    var closure = Closure0(kernels[i]);
                    closures.Add(closure);
                    // Groups are taken in ascending symbol order, terminals first, so state
                    // numbers come out the same on every run. item + 1 moves the dot one step, and
                    // sorting keeps the kernel key canonical.
                    foreach (var group in closure.Where(item => Next(item) >= 0).GroupBy(Next).OrderBy(g => g.Key))
                        gotos[i][group.Key] = AddState(group.Select(item => item + 1).OrderBy(item => item).ToArray());
                }

                // LALR(1) lookaheads of the kernel items: spontaneous ones, then propagation.
                const int Probe = int.MaxValue;
                // Per state and kernel item: its lookaheads, and the kernel items its lookaheads
                // flow to.
                var lookaheads = kernels.Select(k => k.Select(_ => new HashSet<int>()).ToArray()).ToArray();
                var propagate = kernels.Select(k => k.Select(_ => new List<Tuple<int, int>>()).ToArray()).ToArray();
                // Closure1 of one kernel item, with Probe as its lookahead; Probe is not a
                // terminal number. A successor whose set holds Probe inherits this item's
                // lookaheads, and each real terminal in that set arises spontaneously.
                for (int i = 0; i < kernels.Count; i++)
                    for (int k = 0; k < kernels[i].Length; k++)
                        foreach (var pair in Closure1(new[] { KeyValuePair.Create(kernels[i][k], new HashSet<int> { Probe }) }))
                        {
                            int next = Next(pair.Key);
                            if (next < 0) continue;
                            // The successor lies in the kernel of the goto state for next, which
                            // was built from exactly these items advanced by one.
                            int j = gotos[i][next], k2 = Array.IndexOf(kernels[j], pair.Key + 1);
                            foreach (int a in pair.Value)
                                if (a == Probe) propagate[i][k].Add(Tuple.Create(j, k2));
                                else lookaheads[j][k2].Add(a);
                        }
                // Only the start states' single kernel items get end-of-input directly;
                // propagation, repeated until no set grows, carries it further.
                foreach (int s in StartStates) lookaheads[s][0].Add(EndOfInput);
                for (bool changed = true; changed;)
                {
                    changed = false;
                    for (int i = 0; i < kernels.Count; i++)
                        for (int k = 0; k < kernels[i].Length; k++)
                            foreach (var target in propagate[i][k])
                            {
                                var set = lookaheads[target.Item1][target.Item2];
                                int count = set.Count;
                                set.UnionWith(lookaheads[i][k]);
                                if (set.Count > count) changed = true;
                            }
                }

                // The actions: shifts first, then reductions in production order.
                int nS = kernels.Count;
                Action = new int[nS][];
                Goto = new int[nS][];
                StateItems = new Tuple<int, int>[nS][];
                ImmediateActions = new int[nS];
                for (int i = 0; i < nS; i++)
                {
                    var row = Action[i] = new int[nT];
                    Goto[i] = Enumerable.Repeat(-1, nN).ToArray();
                    foreach (var pair in gotos[i])
                        if (pair.Key < nT) row[pair.Key] = Shift | pair.Value;
                        else Goto[i][pair.Key - nT] = pair.Value;
                    var kernel = kernels[i].Select((item, k) => KeyValuePair.Create(item, lookaheads[i][k]));
                    var nonAssocError = new bool[nT];
                    // Complete items with their LALR lookaheads, in production order, so a
                    // reduce/reduce conflict keeps the lower-numbered production against any later
                    // one.
                    foreach (var pair in Closure1(kernel).Where(pair => Next(pair.Key) < 0).OrderBy(pair => ItemProduction(pair.Key)))
                    {
                        int p = ItemProduction(pair.Key);
                        // Completing a start production accepts, and the low bits keep which start
                        // symbol it was.
                        int action = (p < starts ? Accept : Reduce) | p;
                        foreach (int a in pair.Value.OrderBy(a => a))
                        {
                            // Once a %nonassoc tie has turned the cell into an error, later
                            // reductions on that token in this state leave it so.
                            if (nonAssocError[a]) continue;
                            if (row[a] == 0) row[a] = action;
                            else if ((row[a] & KindMask) == Shift)
                            {
                                // Precedence decides only when both the production and the token
                                // have a level, and then nothing is reported. A higher production
                                // level reduces, and a lower one shifts. An equal level reduces
                                // for %left, errors for %nonassoc and shifts for %right. For e : e
                                // PLUS e on PLUS, %left PLUS reduces and %right PLUS shifts.
                                if (Productions[p].Precedence > 0 && levels.TryGetValue(Terminals[a], out var precedence))
                                {
                                    if (Productions[p].Precedence > precedence.Item1
                                        || Productions[p].Precedence == precedence.Item1 && precedence.Item2 == AST.Associativity.LeftAssoc) row[a] = action;
                                    else if (Productions[p].Precedence == precedence.Item1 && precedence.Item2 == AST.Associativity.NonAssoc)
                                    {
                                        row[a] = 0;
                                        nonAssocError[a] = true;
                                    }
                                }
                                else
                                {
                                    ShiftReduceConflicts++;
                                    report.WriteLine("shift/reduce conflict in state {0} on {1}: shift to state {2}, reduce by {3}; shifting",
                                        i, Terminals[a], row[a] & ~KindMask, Show(p));
                                }
                            }
                            else
                            {
                                ReduceReduceConflicts++;
                                report.WriteLine("reduce/reduce conflict in state {0} on {1}: reduce by {2}, reduce by {3}; keeping the first",
                                    i, Terminals[a], Show(row[a] & ~KindMask), Show(p));
                            }
                        }
                    }
                    StateItems[i] = closures[i].Select(item => Tuple.Create(ItemProduction(item), item - firstItem[ItemProduction(item)])).ToArray();
                    // A state whose closure is one complete item acts without reading a token when
                    // its row holds only that action besides errors. A row of only errors stores
                    // -1.
                    int only = closures[i].Count == 1 && Next(closures[i][0]) < 0 ? row.FirstOrDefault(a => a != 0) : 0;
                    ImmediateActions[i] = only != 0 && row.All(a => a == 0 || a == only) ? only : -1;
                }
                if (ShiftReduceConflicts + ReduceReduceConflicts > 0)
                    report.WriteLine("{0} shift/reduce conflicts, {1} reduce/reduce conflicts", ShiftReduceConflicts, ReduceReduceConflicts);
            }
        }
    }
}
