// A stand-in for the runtime library that generated parsers call: that library can't be had
// here, so this file holds only what the generated code calls. It runs the tables as the
// README's section on generated files lays them out: shift, reduce through the generated
// reductions, goto, accept, and the states that act without reading a token.
namespace ParserRuntime

open System.Collections.Generic

/// What a reduction sees of the parser: the value of its n-th symbol (1-based).
type IParseState =
    abstract GetInput : int -> obj

/// A token that no action expects where it stands.
exception SyntaxError of token : string
    with override this.Message = sprintf "syntax error at token %s" this.token

type Tables<'tok> =
    { reductions : (IParseState -> obj)[]
      actionTable : uint16[]
      gotoTable : uint16[]
      productionToNonTerminal : uint16[]
      productionLength : uint16[]
      immediateActions : uint16[]
      tagOfToken : 'tok -> int
      dataOfToken : 'tok -> obj
      tokenName : 'tok -> string
      endOfInputTag : int }

    /// Parses from a start state, reading tokens with the lexer, and gives the start symbol's value.
    member tables.Interpret(lexer : 'buffer -> 'tok, lexbuf : 'buffer, startState : int) : obj =
        let numTerminals = tables.endOfInputTag + 1
        let numNonTerminals = tables.gotoTable.Length / tables.immediateActions.Length
        let states = Stack<int>([ startState ])
        let values = List<obj>()
        let mutable lookahead = None
        let mutable result = None
        while result.IsNone do
            let state = states.Peek()
            let action =
                match int tables.immediateActions.[state] with
                | 0xFFFF ->
                    if lookahead.IsNone then lookahead <- Some(lexer lexbuf)
                    int tables.actionTable.[state * numTerminals + tables.tagOfToken lookahead.Value]
                | immediate -> immediate
            match action &&& 0xC000 with
            | 0x4000 ->
                states.Push(action &&& 0x3FFF)
                values.Add(tables.dataOfToken lookahead.Value)
                lookahead <- None
            | 0x8000
            | 0xC000 ->
                let production = action &&& 0x3FFF
                let length = int tables.productionLength.[production]
                let inputs = values.GetRange(values.Count - length, length)
                let value = tables.reductions.[production] { new IParseState with member _.GetInput n = inputs.[n - 1] }
                if action &&& 0xC000 = 0xC000 then
                    result <- Some value
                else
                    values.RemoveRange(values.Count - length, length)
                    for _ in 1..length do states.Pop() |> ignore
                    values.Add value
                    let nonTerminal = int tables.productionToNonTerminal.[production]
                    states.Push(int tables.gotoTable.[states.Peek() * numNonTerminals + nonTerminal])
            | _ -> raise (SyntaxError(tables.tokenName lookahead.Value))
        result.Value
