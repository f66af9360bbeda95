/*
 * Unit tests for the Delphi runtime library port under Borland.Delphi: each fact calls members of
 * the System unit, aliased Sys, or helper types, and checks the results against fixed
 * expectations. Several facts touch process-wide state, such as the IO result code, the ANSI
 * encoding, the random seed, class delegators and the current directory, and most of them restore
 * or clear it so that later facts see defaults. The nested Message, Receiver, RenamingDelegator
 * and DisposingHelper types are fixtures for message dispatch, method lookup, delegators and class
 * helpers. The last fact runs a built example program through mono and compares its whole output.
 */
using System;
using System.IO;
using System.Reflection;
using Borland.Delphi;
using Xunit;
using Sys = Borland.Delphi.Units.System;

public class LibraryTests
{
    /// <summary>
    /// Passed by ref to message methods: Msg picks the handler by number, and handlers and
    /// DisposingHelper report back through Result.
    /// </summary>
    public class Message
    {
        public int Msg;
        public string Result;
    }

    public class Receiver
    {
        /// <summary>
        /// Tagged with number 7, so Dispatch on a Message whose Msg is 7 lands here; MethodAddress
        /// also finds it under the name "seven" whatever the case.
        /// </summary>
        [MessageMethod(7)]
        public void Seven(ref object message)
        {
            ((Message)message).Result = "seven";
        }
    }

    /// <summary>
    /// Code gets the 1-based position of the first character that stops the parse, or 0 on success:
    /// 'a' is third in "12a4", 'x' is fourth in "1.5x", "256" fails a byte at its third digit, and
    /// an empty string reports 1. Leading blanks and a '$' hex prefix are accepted.
    /// </summary>
    [Fact]
    public void ValReadsNumbersAndReportsTheFirstBadCharacter()
    {
        int code = -1;
        Assert.Equal(-123, Sys.ValInteger(" -123", ref code));
        Assert.Equal(0, code);
        Assert.Equal(255, Sys.ValInteger("$FF", ref code));
        Assert.Equal(0, code);
        Assert.Equal(125.0, Sys.ValExtended("12.5e1", ref code));
        Assert.Equal(0, code);
        Sys.ValInteger("12a4", ref code);
        Assert.Equal(3, code);
        Sys.ValExtended("1.5x", ref code);
        Assert.Equal(4, code);
        Sys.ValByte("256", ref code);
        Assert.Equal(3, code);
        Sys.ValInteger("", ref code);
        Assert.Equal(1, code);
    }

    /// <summary>
    /// Width pads on the left with blanks: 42 in width 5 gets three blanks, and 3.14159 with width
    /// 8 and 2 decimals becomes "3.14" behind four blanks.
    /// </summary>
    [Fact]
    public void StrFormatsNumbersToAWidth()
    {
        Assert.Equal("   42", Sys.StrInt(42, 5));
        Assert.Equal("    3.14", Sys.StrFloat(3.14159, 8, 2));
        Assert.Equal("-9000000000", Sys.StrInt64(-9000000000));
    }

    [Fact]
    public void AnsiStringsIndexCompareAndConcatenate()
    {
        // AnsiString indexes from 1, so s[1] is the first byte; "Xbc" orders before "Y", and Pos
        // gives 2 because "bc" starts at the second character.
        AnsiString s = "abc";
        Assert.Equal(3, s.Length());
        Assert.Equal((byte)'a', (byte)s[1]);
        s[1] = (AnsiChar)(byte)'X';
        Assert.Equal("Xbc", (string)s);
        Assert.Equal("Xbcde", (string)(s + "de"));
        Assert.True(s < (AnsiString)"Y");
        Assert.Equal(2, Sys.Pos((AnsiString)"bc", s));
        Assert.Equal("bcd", Sys.CopyString("abcdef", 2, 3));
        string t = "abcdef";
        // Deleting 2 characters at position 2 turns "abcdef" into "adef"; inserting "XY" at
        // position 2 then gives "aXYdef".
        Sys.DeleteString(ref t, 2, 2);
        Sys.InsertString("XY", ref t, 2);
        Assert.Equal("aXYdef", t);
        Assert.Equal("Q", Sys.AnsiCharToString(Sys.UpCase((AnsiChar)(byte)'q')));
        // A short string of capacity 4 keeps only "hell"; PBytesToString reads 3 bytes from index
        // 3, which are 99, 100 and a zero byte, giving "cd".
        byte[] shortString = null;
        Sys.ShortStringFromString(ref shortString, 4, "hello");
        Assert.Equal("hell", ((ShortString)shortString).ToString());
        Assert.Equal("cd", Sys.PBytesToString(new byte[] { 97, 98, 0, 99, 100, 0 }, 3, 3));
        Assert.Equal("bc", Sys.PCharsToString("abcdef".ToCharArray(), 1, 2));
    }

    [Fact]
    public void BytesAndEncodingsRoundTrip()
    {
        // ü and ß take two bytes each in UTF-8, so the five-character word encodes to 7 bytes.
        Assert.Equal("Grüße", Sys.UTF8Decode(Sys.UTF8Encode("Grüße")));
        Assert.Equal(7, Sys.UTF8Encode("Grüße").Length());
        Assert.Equal(-1234.5, Sys.ExtendedAsBytesToDouble(Sys.DoubleToExtendedAsBytes(-1234.5)));
        Assert.Equal("hi", Sys.WideStringOf(Sys.WideBytesOf("hi")));
    }

    [Fact]
    public void SetsHoldTheirElementsUpToTheirSize()
    {
        // With a size of 2 bytes a set holds elements 0 to 15: SetInclude drops 16 without error,
        // and SetOfElement(16) gives a set with no members.
        byte[] set = Sys.SetOfRange(3, 9, 2);
        Assert.True(Sys.SetContains(set, 3, 2) && Sys.SetContains(set, 9, 2));
        Assert.False(Sys.SetContains(set, 10, 2));
        Sys.SetInclude(ref set, 15, 2);
        Sys.SetInclude(ref set, 16, 2);
        Assert.True(Sys.SetContains(set, 15, 2));
        Assert.False(Sys.SetContains(set, 16, 2));
        Assert.Equal(new byte[2], Sys.SetOfElement(16, 2));
        // Worked: {0} joined with {3..9, 15} is {0, 3..9, 15}; removing {4..15} leaves {0, 3},
        // which is what expected holds.
        byte[] union = Sys.SetOfElement(0, 2);
        Sys.SetUnion(ref union, set, 2);
        Sys.SetDifference(ref union, Sys.SetOfRange(4, 15, 2), 2);
        byte[] expected = Sys.SetOfElement(3, 2);
        Sys.SetInclude(ref expected, 0, 2);
        Assert.True(Sys.SetEquals(union, expected, 2));
        Assert.True(Sys.SetIsSubset(Sys.SetOfElement(3, 2), union, 2));
        Assert.False(Sys.SetIsSubset(Sys.SetOfElement(1, 2), union, 2));
        // A null set compares equal to an empty set but not to one with members.
        Assert.False(Sys.SetEquals(null, union, 2));
        Assert.True(Sys.SetEquals(new byte[2], null, 2));
    }

    [Fact]
    public void TextFilesAreWrittenAppendedAndRead()
    {
        // OpenOutput rewrites the file, OpenInOut appends "two" after "one", and OpenInput reads
        // both lines back.
        string name = Path.GetTempFileName();
        Text t = null;
        Sys.AssignText(ref t, name);
        Sys.OpenOutput(t);
        t.Writer.WriteLine("one");
        Sys.CloseText(t);
        Sys.OpenInOut(t);
        t.Writer.WriteLine("two");
        Sys.CloseText(t);
        Sys.OpenInput(t);
        Assert.Equal("one", t.Reader.ReadLine());
        Assert.Equal("two", t.Reader.ReadLine());
        Sys.CloseText(t);
        Assert.Equal(0, Sys.IOResult());
        // AnsiEncoding is static, so the finally block puts it back even if an assertion fails;
        // the round trip checks that ü and ß survive under Latin-1.
        var ansi = Sys.AnsiEncoding;
        Sys.AnsiEncoding = System.Text.Encoding.GetEncoding("iso-8859-1");
        try
        {
            Sys.OpenOutput(t);
            t.Writer.WriteLine("Grüße");
            Sys.CloseText(t);
            Sys.OpenInput(t);
            Assert.Equal("Grüße", t.Reader.ReadLine());
            Sys.CloseText(t);
        }
        finally
        {
            Sys.AnsiEncoding = ansi;
        }
        // Erase removes the file itself, so no temp file is left behind.
        Sys.Erase(ref t);
        Assert.False(File.Exists(name));
    }

    [Fact]
    public void IOErrorsBecomeResultCodesAndExceptions()
    {
        // Opening a Text that was never assigned sets code 102; IOResult returns it once and then
        // 0, so reading it clears it.
        Sys.OpenInput(new Text());
        Assert.Equal(102, Sys.IOResult());
        Assert.Equal(0, Sys.IOResult());
        Sys.SetInOutRes(2);
        Assert.Equal("File not found", Assert.Throws<EFileNotFound>(() => Sys.CheckInOutRes()).Message);
        // A code with no dedicated exception falls back to ERuntimeError with its number in the
        // message; each throw clears the pending code, so the last CheckInOutRes must not throw.
        Sys.SetInOutRes(77);
        Assert.Equal("Runtime error 77", Assert.Throws<ERuntimeError>(() => Sys.CheckInOutRes()).Message);
        Sys.CheckInOutRes();
    }

    [Fact]
    public void MathsAndSeededRandomNumbers()
    {
        // Trunc cuts toward zero, so -2.7 becomes -2, while Int keeps a double, so 3.9 becomes
        // 3.0.
        Assert.Equal(-2, Sys.Trunc(-2.7));
        Assert.Equal(0.25, Sys.Frac(3.25));
        Assert.Equal(3.0, Sys.Int(3.9));
        Assert.Equal(Math.PI / 4, Sys.ArcTan(1));
        // Setting RandSeed back to 42 replays the same draw, whatever was drawn under seed 7 in
        // between.
        Sys.RandSeed = 42;
        int first = Sys.Random(1000);
        Sys.RandSeed = 7;
        Sys.Random(1000);
        Sys.RandSeed = 42;
        Assert.Equal(first, Sys.Random(1000));
    }

    [Fact]
    public void MetaClassesKnowTheirClassAndItsAncestors()
    {
        // There is one metaclass instance per type, returned by both MetaClassOf and ClassOf;
        // ancestry follows the .NET base types up to Exception, and ClassNameIs and MethodAddress
        // ignore case.
        TMetaClass diskFull = Sys.MetaClassOf(typeof(EDiskFull).TypeHandle);
        Assert.Same(EDiskFull.MetaEDiskFull.Instance, diskFull);
        Assert.Same(diskFull, Sys.ClassOf(new EDiskFull()));
        Assert.Same(ERuntimeError.MetaERuntimeError.Instance, TObjectHelper.ClassParent(diskFull));
        Assert.True(TObjectHelper.InheritsFrom(diskFull, ERuntimeError.MetaERuntimeError.Instance));
        Assert.False(TObjectHelper.InheritsFrom(ERuntimeError.MetaERuntimeError.Instance, diskFull));
        Assert.True(TObjectHelper.InheritsFrom(diskFull, Sys.MetaClassOf(typeof(Exception).TypeHandle)));
        Assert.True(TObjectHelper.ClassNameIs(diskFull, "ediskfull"));
        Assert.IsType<EDiskFull>(EDiskFull.MetaEDiskFull.Instance.Create("full"));
        Assert.Equal("Seven", TObjectHelper.MethodAddress(Sys.ClassOf(new Receiver()), "seven").Name);
    }

    /// <summary>
    /// Reports TRenamed as the name of whatever type it wraps, so ClassName shows whether a
    /// delegator is in effect.
    /// </summary>
    public class RenamingDelegator : System.Reflection.TypeDelegator
    {
        public RenamingDelegator(Type type) : base(type) { }
        public override string Name { get { return "TRenamed"; } }
    }

    /// <summary>
    /// FInstance is the object that CastToInterface was given, so Dispose marks that object.
    /// </summary>
    public class DisposingHelper : TClassHelperBase, IDisposable
    {
        public void Dispose()
        {
            ((Message)FInstance).Result = "disposed";
        }
    }

    [Fact]
    public void ClassDelegatorsAndClassHelpers()
    {
        // Delegators are registered per type for the whole process, so each one is removed before
        // the next check. Passing typeof(DisposingHelper), or a delegator paired with another
        // class's metaclass, throws EClassDelegatorError.
        TMetaClass meta = Sys.MetaClassOf(typeof(Message).TypeHandle);
        Assert.Throws<EClassDelegatorError>(() => Sys.SetClassDelegator(typeof(DisposingHelper)));
        Sys.SetClassDelegator(new RenamingDelegator(typeof(Message)));
        Assert.Equal("TRenamed", TObjectHelper.ClassName(meta));
        Sys.RemoveClassDelegator(typeof(Message));
        Assert.Equal("Message", TObjectHelper.ClassName(meta));
        Sys.SetClassDelegator(new RenamingDelegator(typeof(Message)), meta);
        Assert.Equal("TRenamed", TObjectHelper.ClassName(meta));
        Sys.RemoveClassDelegator(typeof(Message));
        Assert.Throws<EClassDelegatorError>(() => Sys.SetClassDelegator(new RenamingDelegator(typeof(Message)), ERuntimeError.MetaERuntimeError.Instance));
        Assert.Equal("Message", TObjectHelper.ClassName(meta));
        // CastToInterface returns a DisposingHelper bound to message, so Dispose writes into
        // message itself.
        var message = new Message();
        ((IDisposable)Sys.CastToInterface(message, typeof(DisposingHelper))).Dispose();
        Assert.Equal("disposed", message.Result);
    }

    [Fact]
    public void DispatchCallsTheMessageMethod()
    {
        // Dispatch reads Msg, here 7, and calls the Receiver method tagged with that number.
        object message = new Message { Msg = 7 };
        TObjectHelper.Dispatch(new Receiver(), ref message);
        Assert.Equal("seven", ((Message)message).Result);
    }

    [Fact]
    public void MethodPointersInvokeTheirDelegateAndRefuseMulticast()
    {
        // A single-cast delegate converts to TMethod and compares equal to a second conversion of
        // the same delegate. The empty TMethod prints {Empty} and refuses Invoke, and a multicast
        // delegate is refused at conversion.
        Func<string, string> upper = s => s.ToUpper();
        TMethod method = upper;
        Assert.True(method.CanInvoke());
        Assert.Equal("AB", method.Invoke("ab"));
        Assert.True(method == (TMethod)upper);
        Assert.Equal("{Empty}", TMethod.Empty().ToString());
        Assert.Throws<EMethodInvokeError>(() => TMethod.Empty().Invoke());
        Action both = () => { };
        both += () => { };
        Assert.Equal("A multicast delegate cannot be assigned to a method pointer",
            Assert.Throws<EMethodMultiError>(() => { TMethod m = both; }).Message);
    }

    [Fact]
    public void RuntimeErrorsCarryTheirResourceMessages()
    {
        // The full message appends the file and line in parentheses, while ShortMessage keeps only
        // the expression.
        var e = Assert.Throws<EAssertionFailed>(() => Sys.RaiseAssertion("x > 0", "Unit1.pas", 12));
        Assert.Equal("x > 0 (Unit1.pas, line 12)", e.Message);
        Assert.Equal("x > 0", e.ShortMessage);
        Assert.Equal(12, e.LineNumber);
        Assert.Equal("Range check error", ((ERangeError)Sys.CreateRangeError()).Message);
        Assert.Throws<EConvertError>(() => Sys.ConvertError("bad"));
        Assert.Equal("Invalid class typecast", ((InvalidCastException)Sys.CreateInvalidCast(1, typeof(string))).Message);
    }

    [Fact]
    public void FoldersAreMadeEnteredAndRemoved()
    {
        // A GUID-named folder avoids collisions. The old directory is entered again before RmDir
        // so the process is not inside the folder it removes, and the assertions come last so
        // cleanup runs first.
        string dir = Path.Combine(Path.GetTempPath(), "rtl-" + Guid.NewGuid().ToString("N"));
        string before = null, inside = null;
        Sys.GetDir(0, ref before);
        Sys.MkDir(dir);
        Sys.ChDir(dir);
        Sys.GetDir(0, ref inside);
        Sys.ChDir(before);
        Sys.RmDir(dir);
        Assert.Equal(dir, inside);
        Assert.False(Directory.Exists(dir));
    }

    [Fact]
    public void TheExampleRunsItsFinalizerAtExit()
    {
        // Runs the example with mono from the test output folder. The expected text is the whole
        // output: x rejected at position 1, 2.5 written in width 12 with three decimals, and a
        // count of one number.
        string file = Path.GetTempFileName();
        var info = new System.Diagnostics.ProcessStartInfo("mono", "NumbersToFile.exe " + file + " 2.5 x")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        var process = System.Diagnostics.Process.Start(info);
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal("x: bad character at position 1\n       2.500\n1 number(s) written to " + file + "\n", output);
    }
}
