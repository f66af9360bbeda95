// Example: reads the numbers given after a file name with ValExtended, writes them to that text file
// with StrFloat through AssignText, OpenOutput and CloseText, and reads them back through OpenInput.
// Usage: mono NumbersToFile.exe FILE NUMBER...
using System;
using Borland.Delphi;
using Sys = Borland.Delphi.Units.System;

static class Program
{
    static int Main()
    {
        int written = 0;
        Sys.AddFinalizer(() => Console.WriteLine("{0} number(s) written to {1}", written, Sys.ParamStr(1)));
        Text file = null;
        Sys.AssignText(ref file, Sys.ParamStr(1));
        Sys.OpenOutput(file);
        Sys.CheckInOutRes();
        for (int i = 2; i <= Sys.ParamCount(); i++)
        {
            int code = 0;
            double value = Sys.ValExtended(Sys.ParamStr(i), ref code);
            if (code != 0)
                Console.WriteLine("{0}: bad character at position {1}", Sys.ParamStr(i), code);
            else
            {
                file.Writer.WriteLine(Sys.StrFloat(value, 12, 3));
                written++;
            }
        }
        Sys.CloseText(file);
        Sys.OpenInput(file);
        Sys.CheckInOutRes();
        for (string line = file.Reader.ReadLine(); line != null; line = file.Reader.ReadLine())
            Console.WriteLine(line);
        Sys.CloseText(file);
        return 0;
    }
}
