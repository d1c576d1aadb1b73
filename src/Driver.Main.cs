using System;
using System.IO;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Reads the command line (the grammar file, -o and --module), then the grammar, builds its
        /// tables and writes the parser files. An error prints one line and exits 1.
        /// </summary>
        internal static int Main(string[] argv)
        {
            string input = null, output = null, moduleName = null;
            for (int i = 0; i < argv.Length; i++)
            {
                if (argv[i] == "-o" && i + 1 < argv.Length) output = argv[++i];
                else if (argv[i] == "--module" && i + 1 < argv.Length) moduleName = argv[++i];
                else input = argv[i];
            }
            if (input == null)
            {
                Console.Error.WriteLine("error: no grammar file given; usage: <grammar file> [-o <output.fs>] [--module <Name>]");
                return 1;
            }
            try
            {
                AST.ParserSpec spec = new GrammarReader(input, File.ReadAllText(input)).Read();
                Tables tables = Tables.Build(spec, Console.Out);
                WriteParser(spec, tables, input, output ?? Path.ChangeExtension(input, ".fs"), moduleName);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
