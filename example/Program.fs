// Parses the expression given on the command line with the generated parser and prints its value.
module Program

open System

/// The lexer buffer: the text and the position of the next character.
type Buffer = { text : string; mutable position : int }

let rec lex (buffer : Buffer) : Calc.token =
    if buffer.position >= buffer.text.Length then Calc.EOF
    else
        let c = buffer.text.[buffer.position]
        buffer.position <- buffer.position + 1
        match c with
        | ' ' -> lex buffer
        | '+' -> Calc.PLUS
        | '-' -> Calc.MINUS
        | '*' -> Calc.TIMES
        | '(' -> Calc.LPAREN
        | ')' -> Calc.RPAREN
        | c when Char.IsDigit c ->
            let start = buffer.position - 1
            while buffer.position < buffer.text.Length && Char.IsDigit buffer.text.[buffer.position] do
                buffer.position <- buffer.position + 1
            Calc.INT(int (buffer.text.Substring(start, buffer.position - start)))
        | c -> failwithf "unexpected character '%c'" c

[<EntryPoint>]
let main argv =
    try
        printfn "%d" (Calc.start lex { text = String.Join(" ", argv); position = 0 })
        0
    with e ->
        eprintfn "%s" e.Message
        1
