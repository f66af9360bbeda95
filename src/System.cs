/*
 * Runtime support routines that compiled code calls for features the platform lacks. They cover
 * 1-based number parsing and fixed-width formatting, length-prefixed and raw byte strings, sets
 * stored as byte arrays or 64-bit masks, metaclass lookup and class delegators, text-file
 * open/close result codes, and resource-string loading. Everything is static on one sealed class,
 * and its static constructor sets the ANSI encoding, the main thread and a process-exit hook
 * before any member runs. Resource managers and metaclasses are cached in lazily created
 * hashtables that are replaced copy-on-write. The pending I/O code and the current exception live
 * in per-thread slots. Parsers report failure through a 1-based Code position rather than
 * exceptions, and I/O routines leave codes in InOutRes for IOResult or CheckInOutRes to consume.
 */
using System;
using Borland.Delphi;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Threading;
using System.Security;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace Borland.Delphi.Units {

/// <summary>
/// Static-only holder for the unit's constants, shared state and helpers; its static constructor
/// must have run before any helper that touches AnsiEncoding, ResourceManagers or OnProcessExit.
/// </summary>
public sealed class System {
  /// <remarks><para>Defines a constant representing the Boolean value .NET false.</para></remarks>
  public const bool False = false;

  /// <remarks><para>Defines a constant representing the  Boolean value .NET true.</para></remarks>
  public const bool True = true;

  public const int MaxInt = 2147483647;

  public const int MaxLongint = 2147483647;

  public const double CompilerVersion = 17;

  public const double RTLVersion = 17;


  /// <summary>
  /// Each [TResourceKeyString] constant is a lookup key, not message text; LoadTypeResString
  /// resolves it against the "_ResourceStrings" resources of the owning assembly.
  /// </summary>
  [TResourceKeyString]
  public const string SMethodMultiError = "Borland.Delphi.System:SMethodMultiError";


  [TResourceKeyString]
  public const string SMethodInvokeError = "Borland.Delphi.System:SMethodInvokeError";


  [TResourceKeyString]
  public const string SMethodTypeMismatchError = "Borland.Delphi.System:SMethodTypeMismatchError";

  /// <summary>
  /// Set once by InitializeUnit: a UTF-8 encoding without a byte-order mark when the system default
  /// code page is 65001, otherwise Encoding.Default. Every ANSI byte/string conversion below goes
  /// through it, so one character may become several bytes.
  /// </summary>
  public static Encoding AnsiEncoding;


  /// <summary>
  /// The four file modes are consecutive values. OpenText, CloseText and Erase test them with range
  /// comparisons, so the order fmClosed &lt; fmInput &lt; fmOutput &lt; fmInOut must be kept.
  /// </summary>
  public const ushort fmClosed = 55216;


  public const ushort fmInput = 55217;


  public const ushort fmOutput = 55218;


  public const ushort fmInOut = 55219;


  public const byte tfCRLF = 1;


  [TResourceKeyString]
  public const string SCurrencyOutOfRangeError = "Borland.Delphi.System:SCurrencyOutOfRangeError";


  [TResourceKeyString]
  public const string SDateOutOfRangeError = "Borland.Delphi.System:SDateOutOfRangeError";


  [TResourceKeyString]
  public const string SDateToStringError = "Borland.Delphi.System:SDateToStringError";


  [TResourceKeyString]
  public const string SStringToDateError = "Borland.Delphi.System:SStringToDateError";


  [TResourceKeyString]
  public const string SObjectToDateError = "Borland.Delphi.System:SObjectToDateError";


  [TResourceKeyString]
  public const string SDateEncodeError = "Borland.Delphi.System:SDateEncodeError";


  [TResourceKeyString]
  public const string STimeEncodeError = "Borland.Delphi.System:STimeEncodeError";


  [TResourceKeyString]
  public const string SDateTimeEncodeError = "Borland.Delphi.System:SDateTimeEncodeError";

  /// <summary>
  /// Row 0 is a common year and row 1 a leap year; the only difference is February, 28 against 29
  /// days.
  /// </summary>
  public static readonly ushort[][] MonthDays = {new ushort[] {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}, new ushort[] {31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}};

  public const byte HoursPerDay = 24;

  public const byte MinsPerHour = 60;

  public const byte SecsPerMin = 60;

  public const ushort MSecsPerSec = 1000;

  /// <summary>
  /// Derived from the constants above: 24 * 60 = 1440 minutes per day.
  /// </summary>
  public const ushort MinsPerDay = 1440;

  public const uint SecsPerDay = 86400;

  /// <summary>
  /// 86400 seconds per day times 1000 = 86400000 milliseconds.
  /// </summary>
  public const uint MSecsPerDay = 86400000;

  public const uint DateDelta = 693594;

  public const double MinDateTimeAsDouble = - 657434;

  public const double MaxDateTimeAsDouble = 2958465.999999999;


  [TResourceKeyString]
  public const string SDivByZero = "Borland.Delphi.System:SDivByZero";


  [TResourceKeyString]
  public const string SRangeError = "Borland.Delphi.System:SRangeError";


  [TResourceKeyString]
  public const string SIntOverflow = "Borland.Delphi.System:SIntOverflow";


  [TResourceKeyString]
  public const string SInvalidOp = "Borland.Delphi.System:SInvalidOp";


  [TResourceKeyString]
  public const string SZeroDivide = "Borland.Delphi.System:SZeroDivide";


  [TResourceKeyString]
  public const string SOverflow = "Borland.Delphi.System:SOverflow";


  [TResourceKeyString]
  public const string SUnderflow = "Borland.Delphi.System:SUnderflow";


  [TResourceKeyString]
  public const string SInvalidFormatString = "Borland.Delphi.System:SInvalidFormatString";


  [TResourceKeyString]
  public const string SInvalidCastString = "Borland.Delphi.System:SInvalidCastString";

  /// <summary>
  /// A value of 0 means no fixed seed; InitRandom compares it with LastRandSeed on every call, so
  /// assigning a new value here reseeds the generator on the next Random call.
  /// </summary>
  public static int RandSeed = 0;


  [TResourceKeyString]
  public const string SInvalidCast = "Borland.Delphi.System:SInvalidCast";
  public const string sLineBreak = "\r\n";

  [TResourceKeyString]
  public const string sFileNotOpenForInput = "Borland.Delphi.System:sFileNotOpenForInput";

  [TResourceKeyString]
  public const string sFileNotOpenForOutput = "Borland.Delphi.System:sFileNotOpenForOutput";

  [TResourceKeyString]
  public const string sRuntimeError = "Borland.Delphi.System:sRuntimeError";

  [TResourceKeyString]
  public const string sRuntimeErrorCode = "Borland.Delphi.System:sRuntimeErrorCode";

  [TResourceKeyString]
  public const string SFileNotFound = "Borland.Delphi.System:SFileNotFound";

  [TResourceKeyString]
  public const string SInvalidFilename = "Borland.Delphi.System:SInvalidFilename";

  [TResourceKeyString]
  public const string STooManyOpenFiles = "Borland.Delphi.System:STooManyOpenFiles";

  [TResourceKeyString]
  public const string SAccessDenied = "Borland.Delphi.System:SAccessDenied";

  [TResourceKeyString]
  public const string SEndOfFile = "Borland.Delphi.System:SEndOfFile";

  [TResourceKeyString]
  public const string SDiskFull = "Borland.Delphi.System:SDiskFull";

  [TResourceKeyString]
  public const string SInvalidInput = "Borland.Delphi.System:SInvalidInput";


  /// <remarks>
  /// <para>When True, indicates that the standard .Net finalizer will suffice</para>
  /// </remarks>
  public const bool SimpleFinalizer = false;
  /// <summary>
  /// Assigned a new TUnitInstance by InitializeUnit.
  /// </summary>
  public static Object UnitInstance;

  /// <summary>
  /// Each thread has its own slot. Catch blocks in this class store the caught exception here and
  /// then clear it, so ExceptObject sees null outside those blocks.
  /// </summary>
  [ThreadStatic]
  public static Object CurrentException;

  public static bool IsConsole;

  public static TVCLFreeNotify VCLFreeNotify;

  public static TVCLGetClassName VCLGetClassName;

  /// <summary>
  /// Called at most once from LoadResString or LoadTypeResString, just before the first
  /// resource-manager table is created.
  /// </summary>
  public static TVCLInitLocaleOverride VCLInitLocaleOverride;

  public static bool TraditionalClassNames = false;


  [TResourceKeyString]
  public const string SClassDelegatorNotFound = "Borland.Delphi.System:SClassDelegatorNotFound";


  [TResourceKeyString]
  public const string SClassDelegatorMetaNil = "Borland.Delphi.System:SClassDelegatorMetaNil";


  [TResourceKeyString]
  public const string SClassDelegatorMetaMismatch = "Borland.Delphi.System:SClassDelegatorMetaMismatch";

  public static IProxySystemSupport ProxySystemSupport = null;

  /// <remarks>
  /// <para>Maps an assembly to its resource manager</para>
  /// </remarks>
  internal static Hashtable ResourceManagers;

  [TResourceKeyString]
  public const string SAssertionFailed = "Borland.Delphi.System:SAssertionFailed";

  /// <summary>
  /// The thread that ran the static constructor; MainThread returns it.
  /// </summary>
  internal static Thread LMainThread;

  /// <summary>
  /// Holds the RandSeed value RandomEngine was built from. The static constructor and Randomize set
  /// it to -1 so that, with RandSeed at 0, the next InitRandom builds a fresh engine.
  /// </summary>
  internal static int LastRandSeed = -1;

  internal static global::System.Random RandomEngine;

  [ThreadStatic]
  internal static int InOutRes;

  /// <summary>
  /// Maps RuntimeTypeHandle to TMetaClass. It stays null until InitMetaTypeMap and is replaced
  /// copy-on-write by AddtoMetaTypeMap.
  /// </summary>
  internal static Hashtable MetaTypeMap;

  internal static Hashtable MethodMaps;

  /// <summary>
  /// Multicast delegate built by AddFinalizer and invoked from the ProcessExit handler that
  /// InitializeUnit installs.
  /// </summary>
  internal static _FinalizeHandler OnProcessExit;

  /// <summary>
  /// Resets the random state and runs InitializeUnit, so AnsiEncoding, the main thread and the exit
  /// hook are ready before any static member is used.
  /// </summary>
  static System() {
    LastRandSeed = -1;
    InitializeUnit();
  }

  /// <summary>
  /// Turns NaN or an infinity into an OverflowException. The parsers and Frac use it so overflow
  /// surfaces at once instead of a non-finite value flowing on.
  /// </summary>
  private static double FiniteOrOverflow(double AValue) {
    if (Double.IsNaN(AValue) || Double.IsInfinity(AValue)) throw new OverflowException();
    return AValue;
  }

  /// <summary>
  /// Resolves ID in the resources of the method that called this one, because
  /// Assembly.GetCallingAssembly is used. A new manager is added to a clone, and the clone then
  /// replaces the table, so a table that other threads may be reading is never changed. The
  /// Contains check covers another thread having published the same assembly in between.
  /// </summary>
  public static string LoadResString(string ID) {
    Assembly lAssembly;
    ResourceManager lMgr;
    Hashtable lNewCopy;
    if (ResourceManagers == null) {
      if (VCLInitLocaleOverride != null) VCLInitLocaleOverride();
      ResourceManagers = new Hashtable();
    }
    lAssembly = Assembly.GetCallingAssembly();
    lMgr = ResourceManagers[lAssembly] as ResourceManager;
    if (lMgr == null) {
      lMgr = new ResourceManager("_ResourceStrings", lAssembly);
      lNewCopy = (Hashtable) ResourceManagers.Clone();
      if (! lNewCopy.Contains(lAssembly)) lNewCopy.Add(lAssembly, lMgr);
      ResourceManagers = lNewCopy;
    }
    return lMgr.GetString(ID);
  }

  /// <summary>
  /// Same lookup as LoadResString, but the assembly is taken from AType rather than from the
  /// caller. A SecurityException from the locale hook is caught and ignored, so the table is still
  /// created.
  /// </summary>
  public static string LoadTypeResString(Type AType, string ID) {
    Assembly lAssembly;
    ResourceManager lMgr;
    Hashtable lNewCopy;
    if (ResourceManagers == null) {
      if (VCLInitLocaleOverride != null) {
        try {
          VCLInitLocaleOverride();
        } catch (SecurityException lException) {
          // Records the exception and clears it straight away, so ExceptObject returns null after
          // the hook failure is ignored.
          CurrentException = lException;
          CurrentException = null;
        }
      }
      ResourceManagers = new Hashtable();
    }
    lAssembly = AType.Assembly;
    lMgr = ResourceManagers[lAssembly] as ResourceManager;
    if (lMgr == null) {
      lMgr = new ResourceManager("_ResourceStrings", lAssembly);
      lNewCopy = (Hashtable) ResourceManagers.Clone();
      if (! lNewCopy.Contains(lAssembly)) lNewCopy.Add(lAssembly, lMgr);
      ResourceManagers = lNewCopy;
    }
    return lMgr.GetString(ID);
  }

  /// <summary>
  /// These three helpers never return; they always throw the named exception with ACaption as its
  /// message.
  /// </summary>
  public static void ConvertError([In]
  string ACaption) {
    throw new EConvertError(ACaption);
  }

  public static void InvalidCastError([In]
  string ACaption) {
    throw new InvalidCastException(ACaption);
  }

  public static void OverflowError([In]
  string ACaption) {
    throw new OverflowException(ACaption);
  }

  /// <summary>
  /// Returns only this thread's slot, which is null except inside the catch blocks that set it.
  /// </summary>
  public static Object ExceptObject() {
    Object Result = CurrentException;
    return Result;
  }

  /// <summary>
  /// The resource text is formatted with Message, Filename and LineNumber as arguments 0, 1 and 2.
  /// The raw values are also kept on the exception so handlers need not parse the message.
  /// </summary>
  public static void RaiseAssertion([In]
  string Message, [In]
  string Filename, int LineNumber) {
    EAssertionFailed lException = new EAssertionFailed(string.Format(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SAssertionFailed), Message, Filename, LineNumber));
    lException.ShortMessage = Message;
    lException.Filename = Filename;
    lException.LineNumber = LineNumber;
    throw lException;
  }

  public static Thread MainThread() {
    Thread Result = LMainThread;
    return Result;
  }

  /// <summary>
  /// Builds a new engine only when RandSeed differs from the seed last used, so successive Random
  /// calls continue one sequence. A RandSeed of 0 uses the unseeded Random constructor; any other
  /// value gives a repeatable sequence.
  /// </summary>
  internal static void InitRandom() {
    if (LastRandSeed != RandSeed) {
      if (RandSeed == 0) RandomEngine = new global::System.Random(); else
      RandomEngine = new global::System.Random(RandSeed);
      LastRandSeed = RandSeed;
    }
  }

  /// <summary>
  /// Clears the seed and marks the engine stale, so the next Random call creates an unseeded
  /// generator.
  /// </summary>
  public static void Randomize() {
    LastRandSeed = -1;
    RandSeed = 0;
  }

  /// <summary>
  /// Returns a value in 0..ARange-1 from Random.Next, which returns 0 for ARange 0 and throws
  /// ArgumentOutOfRangeException for a negative range.
  /// </summary>
  public static int Random([In]
  int ARange) {
    int Result;
    InitRandom();
    Result = RandomEngine.Next(ARange);
    return Result;
  }

  /// <summary>
  /// Returns a value in [0, 1) from the same engine and seeding as the integer overload.
  /// </summary>
  [return: Extended]
  public static double Random() {
    double Result;
    InitRandom();
    Result = RandomEngine.NextDouble();
    return Result;
  }

  /// <summary>
  /// Rounds toward zero through Int, then converts; for example, -2.7 becomes -2.0 and then -2.
  /// Convert.ToInt64 throws OverflowException when the value is outside the long range.
  /// </summary>
  public static long Trunc([In]
  double AValue) {
    long Result = Convert.ToInt64(System.Int(AValue));
    return Result;
  }

  /// <summary>
  /// Rounds toward zero: positive values use Floor (2.7 gives 2) and all others use Ceiling (-2.7
  /// gives -2).
  /// </summary>
  public static double Int([In]
  double AValue) {
    double Result;
    if (AValue > 0) Result = Math.Floor(AValue); else
    Result = Math.Ceiling(AValue);
    return Result;
  }

  /// <summary>
  /// Keeps the sign of the input: -2.7 - (-2) gives about -0.7. For an infinite input the
  /// subtraction gives NaN, which FiniteOrOverflow turns into OverflowException.
  /// </summary>
  public static double Frac([In]
  double AValue) {
    double Result;
    Result = FiniteOrOverflow(AValue - System.Int(AValue));
    return Result;
  }

  public static double Exp([In]
  double AValue) {
    double Result = Math.Exp(AValue);
    return Result;
  }

  /// <summary>
  /// Math.Log does not throw: 0 gives negative infinity and a negative input gives NaN.
  /// </summary>
  public static double Ln([In]
  double AValue) {
    double Result = Math.Log(AValue);
    return Result;
  }

  public static double Sqrt([In]
  double AValue) {
    double Result = Math.Sqrt(AValue);
    return Result;
  }

  public static double Sin([In]
  double AValue) {
    double Result = Math.Sin(AValue);
    return Result;
  }

  public static double Cos([In]
  double AValue) {
    double Result = Math.Cos(AValue);
    return Result;
  }

  public static double ArcTan([In]
  double AValue) {
    double Result = Math.Atan(AValue);
    return Result;
  }

  /// <summary>
  /// Char.ToUpper follows the current culture, unlike the AnsiChar overload below.
  /// </summary>
  public static char UpCase(Char Ch) {
    char Result = Char.ToUpper(Ch);
    return Result;
  }

  /// <summary>
  /// Changes only ASCII a–z. Casting (byte - 97) to uint turns bytes below 'a' into very large
  /// values, so one comparison with 26 tests the range 97..122. Example: 'q' (113) gives 113 - 97 =
  /// 16 &lt; 26, so the result is 81, 'Q'.
  /// </summary>
  public static AnsiChar UpCase(AnsiChar Ch) {
    AnsiChar Result;
    Result = Ch;
    if ((uint) ((byte) Result - 97) < 26) Result = (AnsiChar) (byte) ((byte) Result - 32);
    return Result;
  }

  /// <summary>
  /// Parses a signed integer. It skips leading spaces only, accepts one '+' or '-', then a hex
  /// prefix ('$', 'x', 'X', '0x' or '0X') or decimal digits. Code becomes 0 on full success;
  /// otherwise it is the 1-based position of the first character not consumed, and the value read
  /// so far is still returned. MaxHexLen caps the number of hex digits. Example: "-12" gives -12
  /// with Code 0, and "12a" gives 12 with Code 3.
  /// </summary>
  internal static long ValInt64Cvt(
    [In]
    string s, ref int Code, [In]
    long MinValue, [In]
    long MaxValue, int MaxHexLen) {
    int I;
    long X;
    long Next;
    int pI, pLen;
    char Ch;
    int Cell = 0;
    X = 0;
    pLen = s == null ? 0 : s.Length;
    I = 1;
    // A null or empty string gives 0 with Code 1.
    if (pLen <= 0) {
      Code = I;
      return X;
    }
    while (I <= pLen && s[I - 1] == ' ') I++;
    bool Neg = false;
    // A string made only of spaces reports the position just past its end.
    if (I > pLen) Code = I; else
    {
      if (s[I - 1] == '-') {
        Neg = true;
        I++;
      } else if (s[I - 1] == '+') {
        I++;
      }
      bool Dig = true;
      bool Hex = false;
      // A lone sign, such as "-", reports the position after it: Code 2.
      if (I > pLen) Code = I; else
      {
        Ch = s[I - 1];
        if (Ch == '$' || Ch == 'X' || Ch == 'x') {
          Hex = true;
          I++;
        } else if (Ch == '0') {
          // A '0' becomes a hex prefix only when an x follows it; "0" alone is parsed as the
          // decimal digit.
          Hex = I < pLen && (s[I] == 'X' || s[I] == 'x');
          if (Hex) I += 2;
        }
        // A prefix with nothing after it, such as "$", reports the position past the end.
        if (I > pLen) Code = I; else
        {
          if (Hex) {
            pI = I;
            while (I <= pLen) {
              Ch = s[I - 1];
              if (Ch >= '0' && Ch <= '9') Cell = Ch - '0'; else
              if (Ch >= 'A' && Ch <= 'F') Cell = Ch - 'A' + 10; else
              if (Ch >= 'a' && Ch <= 'f') Cell = Ch - 'a' + 10; else
              break;
              X = (X << 4) + Cell;
              // Values above MaxValue are folded back into range as in two's complement. For
              // ValShortInt, "$FF" reaches 255 > 127 and becomes (-128 - (127 - 255)) - 1 = -1.
              if (X > MaxValue) X = (MinValue - (MaxValue - X)) - 1;
              if (X < MinValue) X = (MaxValue - (MinValue - X)) + 1;
              I++;
              if (I - pI >= MaxHexLen) break;
              Dig = false;
            }
          } else {
            while (I <= pLen) {
              Ch = s[I - 1];
              if (Ch >= '0' && Ch <= '9') Cell = Ch - '0'; else
              break;
              // Negative numbers are built downward (X * 10 - Cell) so the most negative value can
              // be reached. A step that moves the value the wrong way is taken as 64-bit
              // wraparound and ends the loop.
              if (Neg) {
                Next = X * 10 - Cell;
                if (Next > X) break;
              } else {
                Next = X * 10 + Cell;
                if (Next < X) break;
              }
              X = Next;
              // A value outside the caller's range is folded into it the same way as for hex, and
              // parsing stops at this digit.
              if (X > MaxValue) {
                X = (MinValue - (MaxValue - X)) - 1;
                break;
              }
              if (X < MinValue) {
                X = (MaxValue - (MinValue - X)) + 1;
                break;
              }
              I++;
              Dig = false;
            }
            // The sign of X can disagree with the requested sign only after such a fold; the
            // reported position then steps back by one.
            if (X != 0 && Neg != X < 0) I--;
          }
          // Code is 0 only when every character was consumed and at least one digit was read.
          // Trailing text, including trailing spaces, leaves Code at its position.
          if (I <= pLen || Dig) Code = I; else
          Code = 0;
        }
      }
    }
    return X;
  }

  internal static ulong ValUInt64Cvt(
    [In]
    string s, ref int Code, [In]
    ulong MaxValue) {
    ulong Result;
    int I;
    ulong X;
    int pLen;
    char Ch;
    int Cell = 0;
    X = 0;
    pLen = s == null ? 0 : s.Length;
    I = 1;
    if (pLen <= 0) {
      Code = I;
      return X;
    }
    while (I <= pLen && s[I - 1] == ' ') I++;
    if (I > pLen) Code = I; else
    {
      if (s[I - 1] == '+') I++;
      bool Dig = true;
      bool Hex = false;
      if (I > pLen) Code = I; else
      {
        Ch = s[I - 1];
        if (Ch == '$' || Ch == 'X' || Ch == 'x') {
          Hex = true;
          I++;
        } else if (Ch == '0') {
          Hex = I < pLen && (s[I] == 'X' || s[I] == 'x');
          if (Hex) I += 2;
        }
        if (I > pLen) Code = I; else
        {
          if (Hex) {
            while (I <= pLen) {
              Ch = s[I - 1];
              if (Ch >= '0' && Ch <= '9') Cell = Ch - '0'; else
              if (Ch >= 'A' && Ch <= 'F') Cell = Ch - 'A' + 10; else
              if (Ch >= 'a' && Ch <= 'f') Cell = Ch - 'a' + 10; else
              break;
              Result = (X << 4) + (ulong) Cell;
              // When shifting a non-zero X left by four bits does not make it grow, high bits were
              // lost, so the loop stops before accepting the digit.
              if (X != 0 && Result <= X) break;
              X = Result;
              if (X > MaxValue) break;
              I++;
              Dig = false;
            }
          } else {
            while (I <= pLen) {
              Ch = s[I - 1];
              if (Ch >= '0' && Ch <= '9') Cell = Ch - '0'; else
              break;
              Result = X * 10 + (ulong) Cell;
              if (Result < X) break;
              X = Result;
              if (X > MaxValue) break;
              I++;
              Dig = false;
            }
          }
          if (I <= pLen || Dig) Code = I; else
          Code = 0;
        }
      }
    }
    return X;
  }

  internal static bool ValExtFraction(
    [In]
    ref TValExtState lVal, [In]
    ref int Code) {
    bool Result;
    // Clears the position that the integer loop set on reaching the '.', so "3.25" does not report
    // the '.' as an error.
    Code = 0;
    lVal.I = lVal.I + 1;
    Result = lVal.I <= lVal.Len;
    if (Result) {
      // K marks the first fraction digit; I - K later gives the number of digits read.
      lVal.K = lVal.I;
      lVal.LDouble = 0;
      if (lVal.I <= lVal.Len) {
        do {
          char lCh = lVal.S[lVal.I - 1];
          if (lCh >= '0' && lCh <= '9') {
            lVal.Digit = lVal.S[lVal.I - 1] - '0';
          } else {
            Code = lVal.I;
            break;
          }
          lVal.LDouble = FiniteOrOverflow(lVal.LDouble * 10 + lVal.Digit);
          lVal.I = lVal.I + 1;
        } while (!(lVal.I > lVal.Len));
      }
      double Power = lVal.I - lVal.K;
      lVal.LResult = FiniteOrOverflow(lVal.LResult + (lVal.LDouble / Math.Pow(10, Power)));
      Result = lVal.I <= lVal.Len;
    }
    return Result;
  }

  internal static void ValExtExponent(
    [In]
    ref TValExtState lVal, [In]
    ref int Code) {
    // Clears the position left on the 'E' by the integer or fraction loop, which stopped there as
    // a non-digit.
    Code = 0;
    bool E1 = false;
    lVal.I = lVal.I + 1;
    if (lVal.I > lVal.Len) Code = lVal.I; else
    {
      if (lVal.S[lVal.I - 1] == '+' || lVal.S[lVal.I - 1] == '-') {
        E1 = lVal.S[lVal.I - 1] == '-';
        lVal.I = lVal.I + 1;
        if (lVal.I > lVal.Len) {
          Code = lVal.I;
          return;
        }
      }
      lVal.LDouble = 0;
      if (lVal.I <= lVal.Len) {
        do {
          char lCh = lVal.S[lVal.I - 1];
          if (lCh >= '0' && lCh <= '9') {
            lVal.Digit = lVal.S[lVal.I - 1] - '0';
          } else {
            Code = lVal.I;
            break;
          }
          lVal.LDouble = FiniteOrOverflow(lVal.LDouble * 10 + lVal.Digit);
          lVal.I = lVal.I + 1;
        } while (!(lVal.I > lVal.Len));
      }
      if (E1) lVal.LDouble = FiniteOrOverflow(0 - lVal.LDouble);
      lVal.LResult = FiniteOrOverflow(lVal.LResult * Math.Pow(10, lVal.LDouble));
    }
  }

  /// <summary>
  /// Parses a decimal real number: spaces, an optional sign, integer digits, then an optional
  /// fraction and/or exponent handled by the helpers above. The sign is applied last. Code follows
  /// the integer parsers: 0 on success, else the 1-based position of the first bad character.
  /// Example: ".5" stops the integer loop at position 1, but ValExtFraction resets Code, so the
  /// result is 0.5 with Code 0.
  /// </summary>
  internal static double ValExtCvt(
    [In]
    string S, ref int Code) {
    double Result = 0;
    TValExtState lVal = default(TValExtState);
    lVal.S = S;
    lVal.I = 1;
    Code = 0;
    bool Neg = false;
    try {
      lVal.Len = (lVal.S == null) ? 0 : lVal.S.Length;
      if (lVal.Len <= 0) {
        Code = 1;
        CurrentException = null;
      } else {
        while (lVal.I <= lVal.Len && lVal.S[lVal.I - 1] == ' ') {
          lVal.I = lVal.I + 1;
        }
        if (lVal.I > lVal.Len) {
          Code = lVal.I;
          CurrentException = null;
        } else {
          char lSign = lVal.S[lVal.I - 1];
          if (lSign == '+' || lSign == '-') {
            Neg = lVal.S[lVal.I - 1] == '-';
            lVal.I = lVal.I + 1;
          }
          if (lVal.I > lVal.Len) {
            Code = lVal.I;
            CurrentException = null;
          } else {
            // Accumulates integer digits into LResult. A non-digit stops the loop and records its
            // position, and the branches below may clear that position again.
            while (lVal.I <= lVal.Len) {
              char lDigit = lVal.S[lVal.I - 1];
              if (lDigit >= '0' && lDigit <= '9') {
                lVal.Digit = lVal.S[lVal.I - 1] - '0';
              } else {
                Code = lVal.I;
                break;
              }
              lVal.LResult = FiniteOrOverflow(lVal.LResult * 10 + lVal.Digit);
              lVal.I = lVal.I + 1;
            }
            if (lVal.I > lVal.Len) {
              CurrentException = null;
            } else {
              char lNext = lVal.S[lVal.I - 1];
              if (lNext == 'E' || lNext == 'e') {
                System.ValExtExponent(ref lVal, ref Code);
              } else if (lVal.S[lVal.I - 1] == '.' && System.ValExtFraction(ref lVal, ref Code)) {
                char lAfter = lVal.S[lVal.I - 1];
                if (lAfter == 'E' || lAfter == 'e') {
                  System.ValExtExponent(ref lVal, ref Code);
                }
              }
            }
          }
        }
      }
    } finally {
      // The sign is applied in the finally block; when an OverflowException is escaping, this
      // value is never returned.
      if (Neg) Result = FiniteOrOverflow(- lVal.LResult); else Result = lVal.LResult;
    }
    return Result;
  }

  /// <summary>
  /// Each signed wrapper passes its type's range and a hex limit of two digits per byte (2, 4, 8 or
  /// 16), then casts the folded 64-bit result down. The unsigned wrappers pass only the maximum.
  /// </summary>
  public static sbyte ValShortInt([In]
  string s, ref int code) {
    sbyte Result = (sbyte) System.ValInt64Cvt(s, ref code, - 128, 127, 2);
    return Result;
  }

  public static byte ValByte([In]
  string s, ref int code) {
    byte Result = (byte) System.ValUInt64Cvt(s, ref code, 255);
    return Result;
  }

  public static short ValSmallInt([In]
  string s, ref int code) {
    short Result = (short) System.ValInt64Cvt(s, ref code, - 32768, 32767, 4);
    return Result;
  }

  public static ushort ValWord([In]
  string s, ref int code) {
    ushort Result = (ushort) System.ValUInt64Cvt(s, ref code, 65535);
    return Result;
  }

  public static int ValInteger([In]
  string s, ref int code) {
    int Result = (int) System.ValInt64Cvt(s, ref code, - 2147483648, 2147483647, 8);
    return Result;
  }

  public static uint ValCardinal([In]
  string s, ref int code) {
    uint Result = (uint) System.ValUInt64Cvt(s, ref code, 4294967295);
    return Result;
  }

  public static long ValInt64([In]
  string s, ref int code) {
    long Result = System.ValInt64Cvt(s, ref code, long.MinValue, long.MaxValue, 16);
    return Result;
  }

  public static ulong ValUInt64([In]
  string s, ref int code) {
    ulong Result = System.ValUInt64Cvt(s, ref code, ulong.MaxValue);
    return Result;
  }

  public static double ValExtended([In]
  string s, ref int code) {
    double Result = System.ValExtCvt(s, ref code);
    return Result;
  }

  /// <summary>
  /// Right-aligns S to Width with PadLeft and never truncates a longer string. A Width of 0 or
  /// less, a null string or an empty string is returned unchanged; CompareStrings treats null and
  /// "" as equal.
  /// </summary>
  internal static string PadStr(string S, int Width) {
    string Result;
    if (Width > 0 && System.CompareStrings(S, null) != 0) Result = S.PadLeft(Width); else
    Result = S;
    return Result;
  }

  /// <summary>
  /// A Decimals value of 0 or more gives fixed-point text in the invariant culture through the
  /// composite alignment "{0,Width:Fn}"; for example, (3.14159, 8, 2) gives "    3.14". A negative
  /// Decimals gives 15 significant digits and a four-digit exponent: 1234.5 becomes
  /// "1.23450000000000E+0003" (22 characters), which the one-argument form pads to 23.
  /// </summary>
  public static string StrFloat(double Val, int Width, int Decimals) {
    string Result;
    if (Decimals >= 0) Result = System.PadStr(string.Format(CultureInfo.InvariantCulture, "{0," + Width.ToString() + ":F" + Decimals.ToString() + "}", Val), Width); else
    Result = System.PadStr((Val).ToString("0." + System.StringOfChar('0', 14) + "E+" + System.StringOfChar('0', 4), CultureInfo.InvariantCulture), Width);
    return Result;
  }

  public static string StrInt(int Val, int Width) {
    string Result = System.PadStr(Convert.ToString(Val), Width);
    return Result;
  }

  public static string StrUInt64(ulong Val, int Width) {
    string Result = System.PadStr(Convert.ToString(Val), Width);
    return Result;
  }

  public static string StrInt64(long Val, int Width) {
    string Result = System.PadStr(Convert.ToString(Val), Width);
    return Result;
  }

  /// <summary>
  /// Width 23 fits a negative number in scientific form (23 characters) without padding, and puts
  /// one leading space before a positive one.
  /// </summary>
  public static string StrFloat(double Val) {
    string Result = System.StrFloat(Val, 23, -1);
    return Result;
  }

  public static string StrInt(int Val) {
    string Result = System.StrInt(Val, 0);
    return Result;
  }

  public static string StrUInt64(ulong Val) {
    string Result = System.StrUInt64(Val, 0);
    return Result;
  }

  public static string StrInt64(long Val) {
    string Result = System.StrInt64(Val, 0);
    return Result;
  }

  /// <summary>
  /// Returns a copy, so changing the result never changes the AnsiString; null data gives an empty
  /// array.
  /// </summary>
  public static byte[] BytesOf([In] AnsiString Val) {
    byte[] Result;
    if (Val.Data != null) {
      Result = System.NewByteArray(Val.Data.Length);
      Array.Copy(Val.Data, 0, Result, 0, Val.Data.Length);
    } else  Result = System.NewByteArray(0);
    return Result;
  }

  /// <summary>
  /// Encodes through AnsiEncoding, so under UTF-8 one character may give several bytes; null gives
  /// an empty array.
  /// </summary>
  public static byte[] BytesOf([In] string Val) {
    byte[] Result;
    if (Val != null) {
      Result = AnsiEncoding.GetBytes(Val);
    } else  Result = System.NewByteArray(0);
    return Result;
  }

  /// <summary>
  /// Goes through the string overload and AnsiEncoding, unlike the AnsiChar overload below, which
  /// returns its raw byte.
  /// </summary>
  public static byte[] BytesOf([In] char Val) {
    byte[] Result = System.BytesOf(System.CharToString(Val));
    return Result;
  }

  public static byte[] BytesOf([In] AnsiChar Val) {
    byte[] Result;
    Result = System.NewByteArray(1);
    Result[0] = (byte) Val;
    return Result;
  }

  /// <summary>
  /// Decodes with AnsiEncoding; null gives "" rather than null.
  /// </summary>
  public static string StringOf([In] params byte[] Bytes) {
    string Result;
    if (Bytes != null) {
      Result = AnsiEncoding.GetString(Bytes, 0, Bytes.Length);
    } else  Result = "";
    return Result;
  }

  /// <summary>
  /// Chooses the encoding from Marshal.SystemDefaultCharSize: 1 means single-byte ANSI through
  /// AnsiEncoding, and anything else means little-endian UTF-16 (Encoding.Unicode).
  /// </summary>
  public static byte[] PlatformBytesOf([In]
  string Value) {
    byte[] Result;
    if (Value != null) {
      if (Marshal.SystemDefaultCharSize == 1) Result = AnsiEncoding.GetBytes(Value); else
      Result = Encoding.Unicode.GetBytes(Value);
    } else Result = System.NewByteArray(0);
    return Result;
  }

  public static string PlatformStringOf([In]
  byte[] Value) {
    string Result;
    if (Value != null) {
      if (Marshal.SystemDefaultCharSize == 1) Result = AnsiEncoding.GetString(Value); else
      Result = Encoding.Unicode.GetString(Value);
    } else  Result = "";
    return Result;
  }

  public static string WideStringOf([In]
  byte[] Value) {
    string Result;
    if (Value != null) {
      Result = Encoding.Unicode.GetString(Value);
    } else  Result = "";
    return Result;
  }

  public static byte[] WideBytesOf([In]
  string Value) {
    byte[] Result;
    if (Value != null) {
      Result = Encoding.Unicode.GetBytes(Value);
    } else  Result = System.NewByteArray(0);
    return Result;
  }

  /// <summary>
  /// Packs a double into the 10-byte little-endian 80-bit extended layout. Bytes 0–7 hold a 64-bit
  /// mantissa: the 52 fraction bits shifted left by 11, with the explicit integer bit forced on in
  /// byte 7. Bytes 8–9 hold the exponent rebiased from 1023 to 16383, with the sign in the top bit.
  /// Example: 1.0 gives bytes 0–6 zero, byte 7 0x80, byte 8 0xFF and byte 9 0x3F. Both 0.0 and -0.0
  /// give ten zero bytes.
  /// </summary>
  public static byte[] DoubleToExtendedAsBytes([In]
  double Value) {
    long lMantissa;
    int lExponent, lSign;
    byte[] Result = System.NewByteArray(10);
    if (Value != 0) {
      lMantissa = BitConverter.DoubleToInt64Bits(Value);
      lSign = (int) ((ulong) lMantissa >> 63);
      lExponent = (int) (lMantissa >> 52 & 2047) - 1023 + 16383;
      lMantissa = (lMantissa & 4503599627370495) << 11;
      Result[0] = (byte) (lMantissa & 255);
      Result[1] = (byte) (lMantissa >> 8 & 255);
      Result[2] = (byte) (lMantissa >> 16 & 255);
      Result[3] = (byte) (lMantissa >> 24 & 255);
      Result[4] = (byte) (lMantissa >> 32 & 255);
      Result[5] = (byte) (lMantissa >> 40 & 255);
      Result[6] = (byte) (lMantissa >> 48 & 255);
      Result[7] = (byte) (lMantissa >> 56 | 128);
      Result[8] = (byte) (lExponent & 255);
      Result[9] = (byte) (lExponent >> 8 | lSign << 7);
    }
    return Result;
  }

  /// <summary>
  /// Reverses DoubleToExtendedAsBytes and needs at least 10 bytes. It drops the explicit integer
  /// bit (&amp; 127) and shifts right by 11, which discards the low 11 mantissa bits without
  /// rounding. It then rebiases the 15-bit exponent from 16383 to 1023 and takes the sign from bit
  /// 15 of bytes 8–9. All-zero mantissa and exponent give 0.
  /// </summary>
  public static double ExtendedAsBytesToDouble(
    [In]
    params byte[] Bytes) {
    double Result;
    int lExponent;
    long lMantissa = ((long) Bytes[0] | (long) Bytes[1] << 8 | (long) Bytes[2] << 16 | (long) Bytes[3] << 24 | (long) Bytes[4] << 32 | (long) Bytes[5] << 40 | (long) Bytes[6] << 48 | (long) (Bytes[7] & 127) << 56) >> 11;
    lExponent = Bytes[8] | Bytes[9] << 8;
    if (lMantissa == 0 && lExponent == 0) Result = 0; else
    {
      int lSign = lExponent >> 15;
      lExponent = (lExponent & 32767) - 16383;
      long lValue = (long) lSign << 63 | (long) (lExponent + 1023) << 52 | lMantissa;
      Result = BitConverter.Int64BitsToDouble(lValue);
    }
    return Result;
  }

  public static string CmdLine() {
    string Result = Environment.CommandLine;
    return Result;
  }

  /// <summary>
  /// GetCommandLineArgs puts the program name at index 0, so the parameter count is its length
  /// minus 1.
  /// </summary>
  public static int ParamCount() {
    int Result;
    string[] lArgs = Environment.GetCommandLineArgs();
    Result = ((lArgs == null) ? 0 : lArgs.Length) - 1;
    return Result;
  }

  /// <summary>
  /// Index 0 gives the entry assembly's path, or the process main module's file name when there is
  /// no entry assembly, for example when hosted. Other indexes read the command-line array, and an
  /// index past the last parameter gives "".
  /// </summary>
  public static string ParamStr(int Index) {
    Assembly lEntryAssembly;
    string Result;
    if (Index == 0) {
      lEntryAssembly = Assembly.GetEntryAssembly();
      if (lEntryAssembly != null) {
        Result = lEntryAssembly.Location;
      } else  Result = Process.GetCurrentProcess().MainModule.FileName;
    } else {
      string[] lArgs = Environment.GetCommandLineArgs();
      if (Index > ((lArgs == null) ? 0 : lArgs.Length) - 1) Result = ""; else
      Result = lArgs[Index];
    }
    return Result;
  }

  /// <summary>
  /// A mode outside fmClosed..fmInOut, meaning the Text was never assigned, is rejected with code
  /// 102. An already open file is closed first. TextFileDeviceFactory is used when no factory was
  /// set. Any non-zero result is left in InOutRes rather than thrown.
  /// </summary>
  internal static int OpenText(Text t, ushort Mode) {
    int Result;
    if (t.Mode < System.fmClosed || t.Mode > System.fmInOut) Result = 102; else {
      if (t.Mode != System.fmClosed) System.CloseText(t);
      if (t.Factory == null) t.Factory = new TextFileDeviceFactory();
      Result = t.Factory.Open(t, Mode);
    }
    if (Result != 0) System.SetInOutRes(Result);
    return Result;
  }

  public static void OpenInOut(Text t) {
    System.OpenText(t, System.fmInOut);
  }

  /// <summary>
  /// Only prepares the record by creating it if needed, marking it closed and storing the name; one
  /// of the Open* routines must be called before any I/O.
  /// </summary>
  public static void AssignText(ref Text t, [In]
  string Filename) {
    if (t == null) t = new Text();
    t.Mode = System.fmClosed;
    t.Filename = Filename;
  }

  /// <summary>
  /// Only an open file is passed to its factory to close. Calling this on a closed or unassigned
  /// Text records code 103 instead.
  /// </summary>
  public static void CloseText(Text t) {
    if (t.Mode >= System.fmInput && t.Mode <= System.fmInOut) {
      int Code = t.Factory.Close(t);
      if (Code != 0) System.SetInOutRes(Code);
    } else  System.SetInOutRes(103);
  }

  /// <summary>
  /// Clears the code before throwing, so one failure raises only once. Codes 2, 3, 4, 5, 100, 101,
  /// 104, 105 and 106 map to their own exception types. Any other code raises ERuntimeError with
  /// the number as format argument 0.
  /// </summary>
  public static void CheckInOutRes() {
    int Code = System.InOutRes;
    if (Code != 0) {
      System.InOutRes = 0;
      if (Code == 2) throw new EFileNotFound(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SFileNotFound)); else
      if (Code == 3) throw new EInvalidFilename(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SInvalidFilename)); else
      if (Code == 4) throw new ETooManyOpenFiles(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), STooManyOpenFiles)); else
      if (Code == 5) throw new EAccessDenied(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SAccessDenied)); else
      if (Code == 100) throw new EEndOfFile(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SEndOfFile)); else
      if (Code == 101) throw new EDiskFull(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SDiskFull)); else
      if (Code == 104) throw new EFileNotOpenForInput(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), sFileNotOpenForInput)); else
      if (Code == 105) throw new EFileNotOpenForOutput(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), sFileNotOpenForOutput)); else
      if (Code == 106) throw new EInvalidInput(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SInvalidInput)); else
      throw new ERuntimeError(string.Format(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), sRuntimeErrorCode), Code));
    }
  }

  /// <summary>
  /// Only closed or input-mode records are deleted; other modes record 102. FileInfo.Delete does
  /// not throw for a missing file. Any exception it does throw is swallowed and recorded as code 5,
  /// with a non-Exception throw first unwrapped from RuntimeWrappedException.
  /// </summary>
  public static void Erase(ref Text t) {
    if (t.Mode < System.fmClosed || t.Mode > System.fmInput) System.SetInOutRes(102); else
    {
      try {
        FileInfo lFI = new FileInfo(t.Filename);
        lFI.Delete();
      } catch (Exception lE) {
        Object Ex = lE is RuntimeWrappedException ? ((RuntimeWrappedException) lE).WrappedException : lE;
        CurrentException = Ex;
        System.SetInOutRes(5);
        CurrentException = null;
      }
    }
  }

  public static void OpenInput(Text t) {
    System.OpenText(t, System.fmInput);
  }

  public static void OpenOutput(Text t) {
    System.OpenText(t, System.fmOutput);
  }

  public static void SetInOutRes(int NewValue) {
    System.InOutRes = NewValue;
  }

  public static Text Output() {
    Text Result = TextOutput.Output;
    return Result;
  }

  public static Text Input() {
    Text Result = TextInput.Input;
    return Result;
  }

  public static Text ErrOutput() {
    Text Result = TextErrOutput.ErrOutput;
    return Result;
  }

  /// <summary>
  /// Array.Clone makes a shallow copy: a new array holding the same element references. Null gives
  /// null.
  /// </summary>
  public static Array CopyArray(Array Src) {
    Array Result = null;
    if (Src != null) {
      Result = Src.Clone() as Array;
    }
    return Result;
  }

  /// <summary>
  /// A negative Index eats into Count, and the range is then clipped to the array end. For a
  /// 5-element array, Index -2 with Count 4 copies elements 0–1, and Index 3 with Count 10 copies
  /// elements 3–4. When nothing is left to copy the result is null, not an empty array.
  /// </summary>
  public static Array CopyArrayRange(Array Src, RuntimeTypeHandle ElemTypeHandle, int Index, int Count) {
    int n;
    Array Result = null;
    if (Src != null && Count > 0) {
      if (Index < 0) {
        Count = Count + Index;
        Index = 0;
      }
      n = Src.Length;
      if (Index > n) {
        Index = n;
      }
      if (Src.Length - Index < Count) Count = Src.Length - Index;
      if (Count > 0) {
        Result = Array.CreateInstance(Type.GetTypeFromHandle(ElemTypeHandle), Count);
        Array.Copy(Src, Index, Result, 0, Count);
      }
    }
    return Result;
  }

  /// <summary>
  /// An empty array gives -1, one below its lowest index.
  /// </summary>
  public static int ArrayHigh(Array A) {
    int Result = A.Length - 1;
    return Result;
  }

  public static int ArrayLength(Array A) {
    int Result = A.Length;
    return Result;
  }

  /// <summary>
  /// Byte-wise search returning the 1-based start of the first match, or 0 when either string is
  /// empty or there is no match. Example: Pos("lo", "hello") finds a match at k = 4 and returns 4.
  /// </summary>
  public static int Pos([In] AnsiString substr, [In] AnsiString str) {
    int i, j, k, l;
    AnsiChar c;
    int lastSubstr = (substr.Data == null ? 0 : substr.Data.Length);
    int lastStr = (str.Data == null ? 0 : str.Data.Length);
    if (lastStr != 0 && lastSubstr != 0) {
      c = (AnsiChar) substr.Data[0];
      k = 1;
      l = lastStr - lastSubstr + 1;
      // The pattern "if (hi >= lo) { ++hi; do ... while (i != hi); }" is an inclusive counted
      // loop, and it recurs throughout this class. Here k runs from 1 to lastStr - lastSubstr + 1,
      // the last start at which the substring still fits.
      if (l >= k) {
        ++l;
        do {
          if (str.Data[k - 1] == (byte) c) {
            j = lastSubstr;
            i = 1;
            if (j >= i) {
              ++j;
              do {
                if (str.Data[(k + i) - 1 - 1] != substr.Data[i - 1]) break;
                if (i == lastSubstr) return k;
                ++i;
              } while (i != j);
            }
          }
          ++k;
        } while (k != l);
      }
    }
    return 0;
  }

  /// <summary>
  /// String.IndexOf(string) compares using the current culture, unlike the byte-wise AnsiString
  /// overload. A miss gives -1 + 1 = 0.
  /// </summary>
  public static int Pos([In] string substr, [In] string str) {
    int Result;
    if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(substr)) Result = 0; else
    Result = str.IndexOf(substr) + 1;
    return Result;
  }

  public static void ChDir([In] string S) {
    Directory.SetCurrentDirectory(S);
  }

  /// <summary>
  /// The drive number D is not used; every GetDir overload returns the process's current directory,
  /// converted through AnsiEncoding here.
  /// </summary>
  public static void GetDir(byte D, ref AnsiString S) {
    string tmp = null;
    System.GetDir(D, ref tmp);
    S.Data = System.StringToAnsiString(tmp);
  }

  /// <summary>
  /// The path is encoded to bytes and cut to at most 255 before being stored as a length-prefixed
  /// string.
  /// </summary>
  public static void GetDir(byte D, ref ShortString S) {
    string tmp = null;
    System.GetDir(D, ref tmp);
    byte[] lShort = new byte[256];
    System.ShortStringFromString(ref lShort, 255, tmp);
    System.AssignShortString(ref S.Data, lShort);
  }

  public static void GetDir(byte D, ref string S) {
    S = Directory.GetCurrentDirectory();
  }

  /// <summary>
  /// Unlike CheckInOutRes, this returns the pending code and clears it without throwing.
  /// </summary>
  public static int IOResult() {
    int Result = System.InOutRes;
    System.InOutRes = 0;
    return Result;
  }

  public static void MkDir([In] string S) {
    Directory.CreateDirectory(S);
  }

  public static void RmDir([In] string S) {
    Directory.Delete(S);
  }

  /// <summary>
  /// A negative Count is treated as 0. The filled buffer is then copied by BytesToAnsiString, which
  /// turns a zero-length result into null data.
  /// </summary>
  public static AnsiString StringOfChar(AnsiChar ch, int Count) {
    int i, l;
    AnsiString Result;
    Result.Data = System.NewByteArray(Count);
    l = Count - 1;
    i = 0;
    if (l >= i) {
      ++l;
      do {
        Result.Data[i] = (byte) ch;
        ++i;
      } while (i != l);
    }
    Result.Data = System.BytesToAnsiString(Result.Data);
    return Result;
  }

  /// <summary>
  /// The string(char, int) constructor throws ArgumentOutOfRangeException for a negative Count.
  /// </summary>
  public static string StringOfChar(Char ch, int Count) {
    string Result = (new string(ch, Count));
    return Result;
  }

  public static int GetLastError() {
    int Result = Marshal.GetLastWin32Error();
    return Result;
  }

  /// <remarks><para>Casts an <c>Object</c> to an interface that the object's class does not unambiguously implement.</para></remarks>
  public static Object CastToInterface(Object Instance, Type HelperType) {
    // The helper type's first listed interface is taken as the target. The instance is returned as
    // it is when it already implements that interface, and is wrapped in a new helper only when it
    // does not.
    Type lInterfaceType = HelperType.GetInterfaces()[0];
    Object Result;
    if (lInterfaceType.IsInstanceOfType(Instance)) Result = Instance; else
    Result = System.CreateClassHelper(Instance, HelperType);
    return Result;
  }

  /// <remarks><para>For internal use only.</para></remarks>
  public static Object CreateClassHelper(Object Instance, Type HelperType) {
    Object Result;
    Object[] lConstructorArgs = new Object[0];
    Result = Activator.CreateInstance(HelperType, lConstructorArgs);
    (Result as TClassHelperBase).FInstance = Instance;
    return Result;
  }

  internal static void InitMetaTypeMap() {
    if (MetaTypeMap == null) MetaTypeMap = new Hashtable();
  }

  /// <summary>
  /// MetaTypeMap must already exist. The first metaclass registered for a handle is kept and later
  /// additions are ignored; the table is cloned and replaced so readers never see it change.
  /// </summary>
  internal static void AddtoMetaTypeMap(RuntimeTypeHandle ATypeHandle, Object AClass) {
    Hashtable lNewCopy = (Hashtable) MetaTypeMap.Clone();
    if (!lNewCopy.Contains(ATypeHandle)) lNewCopy.Add(ATypeHandle, AClass);
    MetaTypeMap = lNewCopy;
  }

  /// <remarks><para>Returns the metaclass object for a specified class type.</para></remarks>
  public static TMetaClass MetaClassOf(RuntimeTypeHandle ATypeHandle) {
    Type lClsType;
    TMetaClass Result;
    InitMetaTypeMap();
    Result = MetaTypeMap[ATypeHandle] as TMetaClass;
    if (Result == null) {
      Type lType = Type.GetTypeFromHandle(ATypeHandle);
      lClsType = lType;
      if (!lClsType.IsSubclassOf(typeof(TMetaClass))) lClsType = lClsType.GetNestedType("Meta" + lClsType.Name, BindingFlags.Public | BindingFlags.NonPublic);
      if (lClsType != null) {
        Result = lClsType.GetField("Instance").GetValue(null) as TMetaClass;
      } else {
        // BaseType is null only at the root of a hierarchy or for interfaces, and these fall
        // through to a plain TMetaClass.
        lClsType = lType.BaseType;
        if (lClsType != null) {
          TMetaClass lAncestorMetaClass = System.MetaClassOf(lClsType.TypeHandle);
          lClsType = lAncestorMetaClass.GetType();
          if (lClsType.IsSubclassOf(typeof(TMetaClass))) {
            ConstructorInfo lConstructorInfo = lClsType.GetConstructor(Type.EmptyTypes);
            if (lConstructorInfo != null) {
              Result = lConstructorInfo.Invoke(null) as TMetaClass;
              Result.SetInstanceType(ATypeHandle);
            }
          }
        }
        if (Result == null) {
          Result = new TMetaClass(ATypeHandle);
        }
      }
      AddtoMetaTypeMap(ATypeHandle, Result);
    }
    return Result;
  }

  /// <remarks><para>Gets the metaclass for the class of an object instance.</para></remarks>
  public static TMetaClass ClassOf(Object Obj) {
    TMetaClass Result;
    if (Obj == null) Result = null; else
    if (Obj is TMetaClass) {
      Result = Obj as TMetaClass;
    } else {
      Result = System.MetaClassOf(Type.GetTypeHandle(Obj));
    }
    return Result;
  }

  /// <remarks><para>Registers the metaclass for the given class if none is registered yet
  /// and makes that metaclass delegate to the given class.  Only one class delegator is
  /// active for a class at any time.</para></remarks>
  internal static void InternalSetClassDelegator(Type ATypeDelegator, Object AMetaClass) {
    if (MetaTypeMap[ATypeDelegator.TypeHandle] == null && AMetaClass != null) AddtoMetaTypeMap(ATypeDelegator.TypeHandle, AMetaClass);
    ((TMetaClass) MetaTypeMap[ATypeDelegator.TypeHandle]).SetDelegator(ATypeDelegator);
  }

  public static void SetClassDelegator(Type ATypeDelegator) {
    System.InitMetaTypeMap();
    if (!System.MetaTypeMap.ContainsKey(ATypeDelegator.TypeHandle)) throw new EClassDelegatorError(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SClassDelegatorNotFound));
    System.InternalSetClassDelegator(ATypeDelegator, null);
  }

  /// <summary>
  /// Throws when no metaclass is given, or when the type is already registered with a different
  /// one. Passing the same metaclass again is allowed.
  /// </summary>
  public static void SetClassDelegator(Type ATypeDelegator, Object AMetaClass) {
    System.InitMetaTypeMap();
    if (AMetaClass == null) throw new EClassDelegatorError(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SClassDelegatorMetaNil));
    if (System.MetaTypeMap.ContainsKey(ATypeDelegator.TypeHandle) && !Object.Equals(AMetaClass, System.MetaTypeMap[ATypeDelegator.TypeHandle])) throw new EClassDelegatorError(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SClassDelegatorMetaMismatch));
    System.InternalSetClassDelegator(ATypeDelegator, AMetaClass);
  }

  /// <summary>
  /// Does nothing when no metaclass was ever looked up; an unknown type throws, and a known one has
  /// its delegator cleared.
  /// </summary>
  public static void RemoveClassDelegator(Type AType) {
    if (MetaTypeMap != null) {
      if (!System.MetaTypeMap.ContainsKey(AType.TypeHandle)) throw new EClassDelegatorError(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SClassDelegatorNotFound));
      ((TMetaClass) System.MetaTypeMap[AType.TypeHandle]).SetDelegator(null);
    }
  }

  internal static int GetMessageID(Object Obj) {
    FieldInfo lMessageIDField;
    int Result;
    // Reads the first public field that reflection returns for the object's type and unboxes it as
    // int, so a non-int first field throws InvalidCastException.
    lMessageIDField = Obj.GetType().GetFields()[0];
    Result = (int) lMessageIDField.GetValue(Obj);
    return Result;
  }


  /// <summary>
  /// Builds the exception without throwing it; the caller throws. The message comes only from the
  /// resource string.
  /// </summary>
  public static Object CreateInvalidCast(Object Obj, Type CastType) {
    Object Result = new InvalidCastException(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SInvalidCast));
    return Result;
  }

  public static Object CreateRangeError() {
    Object Result = new ERangeError(System.LoadTypeResString(typeof(Borland.Delphi.Units.System), SRangeError));
    return Result;
  }

  public static void Halt(int Code) {
    // Environment.Exit raises AppDomain.ProcessExit, so finalizers registered with AddFinalizer
    // still run.
    Environment.Exit(Code);
  }

  public static void Halt() {
    System.Halt(0);
  }

  /// <remarks><para>Makes a byte array.</para></remarks>
  public static byte[] NewByteArray(int Size) {
    // A negative Size gives an empty array instead of an exception. The set and string helpers
    // below rely on this.
    byte[] Result = new byte[(Size < 0) ? 0 : Size];
    return Result;
  }

  /// <summary>
  /// Sets are byte arrays of Size bytes holding elements 0..Size*8-1, with element e at bit e % 8
  /// of byte e / 8; null stands for the empty set. Example: Elem 10 with Size 2 sets byte 1 to 4.
  /// An out-of-range element gives an empty set.
  /// </summary>
  public static byte[] SetOfElement(int Elem, int Size) {
    byte[] Result;
    Result = System.NewByteArray(Size);
    if (Elem >= 0 && Elem < Size << 3) Result[Elem / 8] = (byte) (1 << Elem % 8);
    return Result;
  }

  /// <summary>
  /// Clips the range to 0..Size*8-1 and fills the bytes from aLo/8 to aHi/8 with 255. It then masks
  /// away bits below aLo in the first byte and above aHi in the last. Example: 3..10 in 2 bytes
  /// gives byte 0 = 255 &amp; 248 = 248 (bits 3–7) and byte 1 = 255 &amp; 7 = 7 (bits 8–10). When
  /// both ends fall in one byte, both masks apply to it.
  /// </summary>
  public static byte[] SetOfRange(int aLo, int aHi, int aSize) {
    byte[] Result;
    int i, j, k, l;
    byte lB, lH;
    Result = System.NewByteArray(aSize);
    if (aHi >= aSize << 3) aHi = (aSize << 3) - 1;
    if (aLo < 0) aLo = 0;
    if (aLo <= aHi) {
      lB = (byte) (255 << aLo % 8);
      l = aLo / 8;
      lH = (byte) (255 >> 7 - aHi % 8);
      k = aHi / 8;
      i = l;
      j = k;
      if (j >= i) {
        ++j;
        do {
          Result[i] = 255;
          ++i;
        } while (i != j);
      }
      Result[l] &= lB;
      Result[k] &= lH;
    }
    return Result;
  }

  /// <summary>
  /// 64-bit form of SetOfRange for sets of at most 8 bytes. It ANDs all bits from aLo upward with
  /// all bits up to aHi; 3..10 gives 2048 - 8 = 2040. Clipping aLo to 0 keeps aHi non-negative
  /// inside the branch, so the shift stays within 0..63.
  /// </summary>
  public static ulong SmallSetOfRange(int aLo, int aHi, int aSize) {
    ulong Result;
    if (aHi >= aSize << 3) aHi = (aSize << 3) - 1;
    if (aLo < 0) aLo = 0;
    Result = 0;
    if (aLo <= aHi) {
      ulong A = ulong.MaxValue << aLo;
      ulong B = ulong.MaxValue >> 63 - aHi;
      Result = A & B;
    }
    return Result;
  }

  /// <summary>
  /// Moves a set's bytes into a new array of dHi - dLo bytes. It copies sHi - sLo bytes and shifts
  /// each by sLo - dLo positions; with sLo 1, sHi 3, dLo 0 and dHi 4, Src[0] goes to byte 1 and
  /// Src[1] to byte 2. A null set stays null.
  /// </summary>
  public static byte[] ResizeSet(
    [In]
    byte[] Src, int dHi, int dLo, int sHi, int sLo) {
    byte[] Result;
    int i, j;
    if (Src == null) Result = Src; else
    {
      Result = System.NewByteArray(dHi - dLo);
      i = 0;
      j = sHi - sLo - 1;
      if (j >= i) {
        ++j;
        do {
          Result[i + sLo - dLo] = Src[i];
          ++i;
        } while (i != j);
      }
    }
    return Result;
  }

  /// <summary>
  /// Unpacks a 64-bit set: byte i of the destination offset is taken from bits i*8..i*8+7 of Src.
  /// </summary>
  public static byte[] SmallSetToSet(ulong Src, int dHi, int dLo, int sHi, int sLo) {
    byte[] Result;
    int i, j;
    Result = System.NewByteArray(dHi - dLo);
    i = 0;
    j = sHi - sLo - 1;
    if (j >= i) {
      ++j;
      do {
        Result[i + sLo - dLo] = (byte) (Src >> (i << 3));
        ++i;
      } while (i != j);
    }
    return Result;
  }

  /// <summary>
  /// Packs dHi - dLo bytes, read from Src at offset dLo - sLo, into a 64-bit set with byte i at
  /// bits i*8 and up. A null set gives 0.
  /// </summary>
  public static ulong SetToSmallSet(
    [In]
    byte[] Src, int dHi, int dLo, int sHi, int sLo) {
    ulong Result;
    int i, j;
    Result = 0;
    if (Src != null) {
      i = 0;
      j = dHi - dLo - 1;
      if (j >= i) {
        ++j;
        do {
          Result |= (ulong) Src[i + dLo - sLo] << (i << 3);
          ++i;
        } while (i != j);
      }
    }
    return Result;
  }

  /// <summary>
  /// The width masks are applied only below 8 bytes, because a C# shift of a ulong by 64 counts as
  /// a shift by 0 and would clear every bit. The value is masked to the source width, shifted by
  /// the byte offset difference times 8 (sLo 1, dLo 0 gives &lt;&lt; 8), then masked to the
  /// destination width.
  /// </summary>
  public static ulong ResizeSmallSet(ulong Src, int dHi, int dLo, int sHi, int sLo) {
    ulong Result;
    Result = Src;
    if (sHi - sLo < 8) Result &= ~(ulong.MaxValue << (sHi - sLo << 3));
    if (sLo >= dLo) Result = Result << (sLo - dLo << 3); else
    Result = Result >> (dLo - sLo << 3);
    if (dHi - dLo < 8) Result &= ~(ulong.MaxValue << (dHi - dLo << 3));
    return Result;
  }

  /// <summary>
  /// Copies exactly Size bytes into a new array, so the result never shares storage with Src; null
  /// stays null.
  /// </summary>
  public static byte[] CopySet([In] byte[] Src, int Size) {
    byte[] Result;
    int i, j;
    if (Src == null) Result = Src; else
    {
      Result = System.NewByteArray(Size);
      i = 0;
      j = Size - 1;
      if (j >= i) {
        ++j;
        do {
          Result[i] = Src[i];
          ++i;
        } while (i != j);
      }
    }
    return Result;
  }

  /// <summary>
  /// A null side is read as all zero bytes, so null equals an allocated empty set and two nulls are
  /// equal.
  /// </summary>
  public static bool SetEquals(
    [In] byte[] L, [In] byte[] R, int Size) {
    int i, j;
    if (L != null || R != null) {
      i = 0;
      j = Size - 1;
      if (j >= i) {
        ++j;
        do {
          if ((L == null ? 0 : L[i]) != (R == null ? 0 : R[i])) {
            return false;
          }
          ++i;
        } while (i != j);
      }
    }
    return true;
  }

  /// <summary>
  /// L is a subset when no byte of L has a bit outside the matching byte of R. A null L is empty
  /// and always a subset, and with a null R every byte of L must be zero.
  /// </summary>
  public static bool SetIsSubset(
    [In] byte[] L, [In] byte[] R, int Size) {
    int i, j;
    if (L != null) {
      if (R == null) {
        i = 0;
        j = Size - 1;
        if (j >= i) {
          ++j;
          do {
            if (L[i] != 0) {
              return false;
            }
            ++i;
          } while (i != j);
        }
      } else {
        i = 0;
        j = Size - 1;
        if (j >= i) {
          ++j;
          do {
            if ((L[i] & ~R[i]) != 0) {
              return false;
            }
            ++i;
          } while (i != j);
        }
      }
    }
    return true;
  }

  /// <summary>
  /// Out-of-range elements and a null set give false rather than an exception.
  /// </summary>
  public static bool SetContains([In] byte[] Src, int Elem, int Size) {
    bool Result = false;
    if (Src != null) {
      if (Elem >= 0 && Elem < Size << 3) { 
         Result = (Src[Elem / 8] & 1 << (Elem % 8)) != 0;
      }
    }
    return Result;
  }

  public static void SetAssign(ref byte[] Dest, [In] byte[] Src, int Size) {
    Dest = System.CopySet(Src, Size);
  }

  /// <summary>
  /// Modifies Dest's array in place, so any other reference to that array sees the change. A null
  /// Dest becomes a zeroed array, because the empty set intersected with anything is empty.
  /// </summary>
  public static void SetIntersect(ref byte[] Dest, [In] byte[] Src, int Size) {
    int i, j;
    if (Src != null) {
      if (Dest == null) Dest = System.NewByteArray(Size); else
      {
        i = 0;
        j = Size - 1;
        if (j >= i) {
          ++j;
          do {
            Dest[i] &= Src[i];
            ++i;
          } while (i != j);
        }
      }
    }
  }

  /// <summary>
  /// A null Dest is first allocated as the empty set and then ORed with Src, in place.
  /// </summary>
  public static void SetUnion(ref byte[] Dest, [In] byte[] Src, int Size) {
    int i, j;
    if (Src != null) {
      if (Dest == null) Dest = System.NewByteArray(Size);
      i = 0;
      j = Size - 1;
      if (j >= i) {
        ++j;
        do {
          Dest[i] |= Src[i];
          ++i;
        } while (i != j);
      }
    }
  }

  /// <summary>
  /// Clears in place every bit of Dest that is set in Src; a null Dest is allocated empty and needs
  /// no further work.
  /// </summary>
  public static void SetDifference(ref byte[] Dest, [In] byte[] Src, int Size) {
    int i, j;
    if (Src != null) {
      if (Dest == null) Dest = System.NewByteArray(Size); else
      {
        i = 0;
        j = Size - 1;
        if (j >= i) {
          ++j;
          do {
            Dest[i] = (byte) (Dest[i] & ~Src[i]);
            ++i;
          } while (i != j);
        }
      }
    }
  }

  /// <summary>
  /// A null set is allocated first, and an element outside 0..Size*8-1 is ignored without error.
  /// </summary>
  public static void SetInclude(ref byte[] Dest, int Elem, int Size) {
    if (Dest == null) Dest = System.NewByteArray(Size);
    if (Elem >= 0 && Elem < Size << 3) Dest[Elem / 8] |= (byte) (1 << Elem % 8);
  }

  /// <summary>
  /// A null set or an out-of-range element leaves Dest untouched.
  /// </summary>
  public static void SetExclude(ref byte[] Dest, int Elem, int Size) {
    if (Dest != null && Elem >= 0 && Elem < Size << 3) Dest[Elem / 8] = (byte) (Dest[Elem / 8] & ~(1 << Elem % 8));
  }

  /// <summary>
  /// Length-prefixed strings are byte arrays: byte 0 holds the length and bytes 1..length hold the
  /// characters. The array length is the capacity, including the length byte.
  /// </summary>
  internal static byte[] NewShortString(int Size) {
    byte[] Result = new byte[(Size < 0) ? 0 : Size];
    return Result;
  }

  /// <summary>
  /// A null string has length 0; otherwise the length is read from byte 0, not from the array
  /// length.
  /// </summary>
  public static int ShortStringLength([In] byte[] Dest) {
    int Result = 0;
    if (Dest != null)  Result = Dest[0];
    return Result;
  }

  public static int AnsiStringLength([In] byte[] Dest) {
    int Result = 0;
    if (Dest != null) {
      Result = Dest.Length;
    }
    return Result;
  }

  public static int StringLength([In]
  string Dest) {
    int Result = 0;
    if (Dest != null) {
      Result = Dest.Length;
    }
    return Result;
  }

  /// <summary>
  /// The (byte) cast keeps only the low 8 bits of Len, and a null Dest is left null.
  /// </summary>
  public static void SetShortStringLength(ref byte[] Dest, int Len) {
    if (Dest != null) {
      Dest[0] = (byte) Len;
    }
  }

  /// <summary>
  /// Always allocates a new zeroed array, so the old contents are not kept; a negative length gives
  /// an empty array.
  /// </summary>
  public static void SetAnsiStringLength(ref byte[] Dest, int Len) {
    Dest = new byte[(Len < 0) ? 0 : Len];
  }

  /// <summary>
  /// Shares the array without copying; SetAnsiStringChar clones before writing so a shared array is
  /// not changed through another reference.
  /// </summary>
  public static void AssignAnsiString(ref byte[] Dest, byte[] Src) {
    Dest = Src;
  }

  public static void ClearAnsiString(ref byte[] Dest) {
    Dest = null;
  }

  internal static void ClearString(ref string Dest) {
    Dest = null;
  }

  /// <summary>
  /// Compares unsigned bytes up to Size and returns -1, 0 or 1 at the first difference. When one
  /// array ends first, the shorter sorts lower, and null counts as length 0.
  /// </summary>
  public static int CompareBytes(
    [In] byte[] L, [In] byte[] R, int Size) {
    int I;
    byte cL, cR;
    int LL = (L == null ? 0 : L.Length);
    int Result;
    int LR = (R == null ? 0 : R.Length);
    I = 0;
    for (; I < LL && (I < LR && I < Size); I++) {
      cL = L[I];
      cR = R[I];
      if (cL != cR) {
        if (cL < cR) {
          return -1;
        } else {
          return 1;
        }
      }
    }
    if (I < LL) Result = 1; else
    if (I < LR) Result = -1; else  Result = 0;
    return Result;
  }

  /// <summary>
  /// Compares only the bytes within each length byte, starting at index 1; "ab" against "abc"
  /// returns -1. Capacity bytes past the length are ignored.
  /// </summary>
  public static int CompareShortStrings(
    [In] byte[] L, [In] byte[] R) {
    int I;
    byte cL, cR;
    int LL = System.ShortStringLength(L);
    int Result;
    int LR = System.ShortStringLength(R);
    I = 1;
    for (; I <= LL && I <= LR; I++) {
      cL = L[I];
      cR = R[I];
      if (cL != cR) {
        if (cL < cR) {
          return -1;
        } else {
          return 1;
        }
      }
    }
    if (I <= LL) Result = 1; else
    if (I <= LR) Result = -1; else  Result = 0;
    return Result;
  }

  public static int CompareAnsiStrings(
    [In] byte[] L, [In] byte[] R) {
    int I;
    byte cL, cR;
    int LL = System.AnsiStringLength(L);
    int Result;
    int LR = System.AnsiStringLength(R);
    I = 0;
    for (; I < LL && I < LR; I++) {
      cL = L[I];
      cR = R[I];
      if (cL != cR) {
        if (cL < cR) {
          return -1;
        } else {
          return 1;
        }
      }
    }
    if (I < LL) Result = 1; else
    if (I < LR) Result = -1; else  Result = 0;
    return Result;
  }

  /// <summary>
  /// Ordinal comparison by UTF-16 code unit with no culture rules. Null and "" both have length 0
  /// and compare equal.
  /// </summary>
  public static int CompareStrings(
    [In] string L, [In] string R) {
    int I;
    char cL, cR;
    int LL = System.StringLength(L);
    int Result;
    int LR = System.StringLength(R);
    I = 1;
    for (; I <= LL && I <= LR; I++) {
      cL = L[I - 1];
      cR = R[I - 1];
      if (cL != cR) {
        if (cL < cR) {
          return -1;
        } else {
          return 1;
        }
      }
    }
    if (I <= LL) Result = 1; else
    if (I <= LR) Result = -1; else  Result = 0;
    return Result;
  }

  /// <summary>
  /// Appends as much of Src as fits in Size; Size is reused to hold the new length. Example: Dest
  /// length 250, Src length 10 and Size 255 give Len 5 and a new length of 255. Dest must have room
  /// for ld + Len + 1 bytes.
  /// </summary>
  public static void AppendShortString(ref byte[] Dest, byte[] Src, int Size) {
    int Len = System.ShortStringLength(Src);
    int ld;
    if (Len > 0) {
      if (Dest == null) Dest = System.NewShortString(Size);
      ld = Dest[0];
      if (ld + Len <= Size) Size = ld + Len; else  Len = Size - ld;
      if (Len > 0) {
        Dest[0] = (byte) Size;
        Array.Copy(Src, 1, Dest, ld + 1, Len);
      }
    }
  }

  public static void AppendShortString(ref byte[] Dest, byte[] Src) {
    System.AppendShortString(ref Dest, Src, 255);
  }

  /// <summary>
  /// Copies at most Size characters. An empty Src leaves a null Dest null, but sets an existing
  /// Dest's length to 0.
  /// </summary>
  public static void AssignShortString(ref byte[] Dest, byte[] Src, int Size) {
    int Len = System.ShortStringLength(Src);
    if (Len > Size) Len = Size;
    if (Len > 0) {
      if (Dest == null) Dest = System.NewShortString(Size);
      Array.Copy(Src, 1, Dest, 1, Len);
    }
    System.SetShortStringLength(ref Dest, Len);
  }

  public static void AssignShortString(ref byte[] Dest, byte[] Src) {
    System.AssignShortString(ref Dest, Src, 255);
  }

  public static void AssignSizedShortString(ref byte[] Dest, byte[] Src, int Size) {
    System.AssignShortString(ref Dest, Src, Size);
  }

  /// <summary>
  /// Always returns a new array, or null when both inputs are empty; neither input is changed.
  /// </summary>
  public static byte[] ConcatAnsiStrings(
    [In] byte[] L, [In] byte[] R) {
    int Len1, Len2, Len3;
    byte[] Result = null;
    System.ClearAnsiString(ref Result);
    Len1 = System.AnsiStringLength(L);
    Len2 = System.AnsiStringLength(R);
    Len3 = Len1 + Len2;
    if (Len3 > 0) {
      System.SetAnsiStringLength(ref Result, Len3);
      if (Len1 > 0) Array.Copy(L, 0, Result, 0, Len1);
      if (Len2 > 0) Array.Copy(R, 0, Result, Len1, Len2);
    }
    return Result;
  }

  public static string ConcatStrings([In] string L, [In] string R) {
    string Result = (L + R);
    return Result;
  }

  /// <summary>
  /// Makes two passes: the first sums the lengths so the result is allocated once, and the second
  /// copies each part at its running offset.
  /// </summary>
  public static byte[] ConcatAnsiStrings(
    params byte[][] Strs) {
    int j, m, n, lStrs_;
    byte[] Result = null;
    System.ClearAnsiString(ref Result);
    n = 0;
    lStrs_ = (Strs == null ? 0 : Strs.Length) - 1;
    j = 0;
    if (lStrs_ >= j) {
      ++lStrs_;
      do {
        n += System.AnsiStringLength(Strs[j]);
        ++j;
      } while (j != lStrs_);
    }
    if (n > 0) {
      System.SetAnsiStringLength(ref Result, n);
      n = 0;
      lStrs_ = (Strs == null ? 0 : Strs.Length) - 1;
      j = 0;
      if (lStrs_ >= j) {
        ++lStrs_;
        do {
          m = System.AnsiStringLength(Strs[j]);
          if (m > 0) {
            Array.Copy(Strs[j], 0, Result, n, m);
            n += m;
          }
          ++j;
        } while (j != lStrs_);
      }
    }
    return Result;
  }

  public static string ConcatStrings(
    params string[] Strs) {
    string Result = (String.Concat(Strs));
    return Result;
  }

  /// <summary>
  /// Index1 is 1-based: 0 or less is treated as 1, and past the end gives an empty result. Count is
  /// cut to the characters left and to Size - 1, which leaves room for the length byte. Example:
  /// "hello" with Index1 2 and Count 10 gives Count 4, "ello".
  /// </summary>
  public static void CopyShortString(ref byte[] Dest, int Size, [In] byte[] Src, int Index1, int Count) {
    int Len = System.ShortStringLength(Src);
    if (Len <= 0) Count = 0;
    if (Index1 <= 0) Index1 = 1; else
    if (Index1 > Len) Count = 0;
    if (Count <= 0) Count = 0; else
    if (Count > Len-(Index1-1)) Count = Len - (Index1 - 1);
    if (Count > Size - 1) Count = Size - 1;
    if (Count > 0) {
      if (Dest == null) Dest = System.NewShortString(Size);
      Array.Copy(Src, Index1, Dest, 1, Count);
    }
    System.SetShortStringLength(ref Dest, Count);
  }

  /// <summary>
  /// Converts the 1-based Index1 to a 0-based Start and cuts Count to the end; "hello" with (2, 3)
  /// gives "ell". An Index1 of 0 or less starts at 0 without reducing Count. An empty result is
  /// null.
  /// </summary>
  public static byte[] CopyAnsiString([In] byte[] S, int Index1, int Count) {
    byte[] Result = null;
    int Len;
    int Start;
    if (Count > 0) {
      Len = System.AnsiStringLength(S);
      if (Len > 0 && Index1 <= Len) {
        if (Index1 <= 0) Start = 0; else  Start = Index1 - 1;
        if (Count > Len - Start) Count = Len - Start;
        if (Count > 0) {
          System.SetAnsiStringLength(ref Result, Count);
          Array.Copy(S, Start, Result, 0, Count);
        }
      }
    }
    return Result;
  }

  /// <summary>
  /// Same rules as CopyAnsiString, but an empty result is "" rather than null.
  /// </summary>
  public static string CopyString([In] string S, int Index1, int Count) {
    string Result = "";
    int Len;
    int Start;
    if (Count > 0) {
      Len = System.StringLength(S);
      if (Len > 0 && Index1 <= Len) {
        if (Index1 <= 0) Start = 0; else  Start = Index1 - 1;
        if (Count > Len - Start) Count = Len - Start;
        if (Count > 0) Result = S.Substring(Start, Count);
      }
    }
    return Result;
  }

  /// <summary>
  /// Removes in place by shifting the tail left; Array.Copy handles overlap within one array.
  /// Example: "hello" with Index1 2 and Count 2 moves "lo" to positions 2–3 and sets the length to
  /// 3, giving "hlo".
  /// </summary>
  public static void DeleteShortString(ref byte[] Dest, int Index1, int Count) {
    int Len;
    int Start;
    if (Count > 0) {
      Len = System.ShortStringLength(Dest);
      if (Len > 0 && Index1 <= Len) {
        if (Index1 <= 0) Start = 0; else  Start = Index1 - 1;
        if (Count > Len - Start) Count = Len - Start;
        if (Count > 0) {
          if (Start+Count < Len) Array.Copy(Dest, Start + Count + 1, Dest, Start + 1, Len - Count - Start);
          System.SetShortStringLength(ref Dest, Len - Count);
        }
      }
    }
  }

  /// <summary>
  /// Builds a new array rather than shifting in place, so other references to the old array keep
  /// their content. Deleting everything leaves an empty, non-null array.
  /// </summary>
  public static void DeleteAnsiString(ref byte[] Dest, int Index1, int Count) {
    int Len;
    int Start;
    byte[] tmp;
    if (Count > 0) {
      Len = System.AnsiStringLength(Dest);
      if (Len > 0 && Index1 <= Len) {
        if (Index1 <= 0) Start = 0; else  Start = Index1 - 1;
        if (Count > Len - Start) Count = Len - Start;
        if (Count > 0) {
          tmp = System.NewByteArray(Len - Count);
          if (Start > 0) Array.Copy(Dest, 0, tmp, 0, Start);
          if (Start + Count < Len) Array.Copy(Dest, Start + Count, tmp, Start, Len - Count - Start);
          System.AssignAnsiString(ref Dest, tmp);
        }
      }
    }
  }

  public static void DeleteString(ref string Dest, int Index1, int Count) {
    int Len;
    int Start;
    if (Count > 0) {
      Len = System.StringLength(Dest);
      if (Len > 0 && Index1 <= Len) {
        if (Index1 <= 0) Start = 0; else  Start = Index1 - 1;
        if (Count > Len - Start) Count = Len - Start;
        if (Count > 0) Dest = Dest.Remove(Start, Count);
      }
    }
  }

  /// <summary>
  /// Index is 0-based here. The array is cloned before the write so the change stays private to
  /// Dest; a null Dest is ignored.
  /// </summary>
  public static void SetAnsiStringChar(ref byte[] Dest, int Index, AnsiChar Val) {
    if (Dest != null) {
      Dest = (byte[]) (Dest).Clone();
      Dest[Index] = (byte) Val;
    }
  }

  /// <summary>
  /// Index is 0-based; a new string is built from the text before and after it.
  /// </summary>
  public static void SetStringChar(ref string Dest, int Index, char Val) {
    Dest = String.Concat(Dest.Substring(0, Index), new string(Val, 1), Dest.Substring(Index + 1));
  }

  /// <summary>
  /// Index1 is 1-based, and a value past the end appends. The inserted text, then the old tail, is
  /// cut to fit Size including the length byte. The tail is moved right before Src is copied in.
  /// Example: "abc" with "XY" at 2 moves "bc" to positions 4–5 and then writes "XY" at 2–3, giving
  /// "aXYbc".
  /// </summary>
  public static void InsertShortString(byte[] Src, ref byte[] Dest, int Size, int Index1) {
    int slen = System.ShortStringLength(Src);
    int tlen;
    int start;
    if (slen > 0) {
      tlen = System.ShortStringLength(Dest);
      if (Index1 <= 1) start = 0; else {
        start = Index1 - 1;
        if (start > tlen) start = tlen;
      }
      if (start + slen + 1 > Size) slen = Size - start - 1;
      if (slen + tlen + 1 > Size) tlen = Size - slen - 1;
      if (Dest == null) Dest = System.NewShortString(Size);
      System.SetShortStringLength(ref Dest, slen + tlen);
      if (start < tlen) Array.Copy(Dest, 1 + start, Dest, 1 + start + slen, tlen - start);
      Array.Copy(Src, 1, Dest, 1 + start, slen);
    }
  }

  /// <summary>
  /// Same placement rules as InsertShortString, but with no capacity limit. A new array is built,
  /// so the previous Dest array is left unchanged.
  /// </summary>
  public static void InsertAnsiString(byte[] Src, ref byte[] Dest, int Index1) {
    int slen = System.AnsiStringLength(Src);
    int tlen;
    int start;
    byte[] tmp;
    if (slen > 0) {
      tlen = System.AnsiStringLength(Dest);
      if (Index1 <= 1) start = 0; else {
        start = Index1 - 1;
        if (start > tlen) start = tlen;
      }
      tmp = Dest;
      Dest = System.NewByteArray(slen + tlen);
      if (start > 0) Array.Copy(tmp, 0, Dest, 0, start);
      Array.Copy(Src, 0, Dest, start, slen);
      if (start < tlen) Array.Copy(tmp, start, Dest, start + slen, tlen - start);
    }
  }

  /// <summary>
  /// s1 stays null when inserting at the front and s2 when appending; String.Concat treats null
  /// parts as empty.
  /// </summary>
  public static void InsertString(string Src, ref string Dest, int Index1) {
    int slen = System.StringLength(Src);
    int tlen;
    int start;
    string s1 = null, s2 = null;
    if (slen > 0) {
      tlen = System.StringLength(Dest);
      if (Index1 <= 1) start = 0; else {
        start = Index1 - 1;
        if (start > tlen) start = tlen;
        if (start > 0) s1 = Dest.Substring(0, start);
      }
      if (start < tlen) s2 = Dest.Substring(start);
      Dest = String.Concat(s1, Src, s2);
    }
  }

  public static byte[] AnsiCharToAnsiString(AnsiChar Val) {
    byte[] Result;
    Result = null;
    System.SetAnsiStringLength(ref Result, 1);
    Result[0] = (byte) Val;
    return Result;
  }

  /// <remarks>
  /// <para>Converts an AnsiChar into a string by widening its byte value to a
  /// 16-bit character; no code page conversion takes place.</para>
  /// </remarks>
  public static string AnsiCharToString(AnsiChar Val) {
    string Result = (new string((char) (byte) Val, 1));
    return Result;
  }

  /// <summary>
  /// Goes through AnsiEncoding, so under UTF-8 a single character can give several bytes.
  /// </summary>
  public static byte[] CharToAnsiString(char Val) {
    byte[] Result;
    Result = AnsiEncoding.GetBytes(new string(Val, 1));
    return Result;
  }

  public static string CharToString(char Val) {
    string Result = (new string(Val, 1));
    return Result;
  }

  /// <summary>
  /// Copies the payload bytes after the length byte into a raw array; an empty short string gives
  /// null.
  /// </summary>
  public static byte[] ShortStringToAnsiString([In] byte[] Val) {
    byte[] Result;
    int lLen = System.ShortStringLength(Val);
    Result = null;
    System.ClearAnsiString(ref Result);
    if (lLen > 0) {
      Result = System.NewByteArray(lLen);
      Array.Copy(Val, 1, Result, 0, lLen);
    }
    return Result;
  }

  /// <summary>
  /// ClearString leaves the result null, so an empty or null short string gives null, not "".
  /// </summary>
  public static string ShortStringToString([In] byte[] Val) {
    string Result;
    int lLen = System.ShortStringLength(Val);
    Result = "";
    System.ClearString(ref Result);
    if (lLen > 0) Result = AnsiEncoding.GetString(Val, 1, lLen);
    return Result;
  }

  /// <summary>
  /// A null string gives null; otherwise the bytes come from AnsiEncoding.
  /// </summary>
  public static byte[] StringToAnsiString([In] string Val) {
    byte[] Result;
    Result = null;
    System.ClearAnsiString(ref Result);
    if (Val != null) {
      Result = AnsiEncoding.GetBytes(Val);
    }
    return Result;
  }

  /// <summary>
  /// Like the other *ToString converters using ClearString, a null input gives null rather than "".
  /// </summary>
  public static string AnsiStringToString([In] byte[] Val) {
    string Result;
    Result = "";
    System.ClearString(ref Result);
    if (Val != null) Result = AnsiEncoding.GetString(Val);
    return Result;
  }

  /// <summary>
  /// Always copies; an empty or null input gives null.
  /// </summary>
  public static byte[] BytesToAnsiString(
    params byte[] Val) {
    byte[] Result;
    int Len = (Val == null ? 0 : Val.Length);
    Result = null;
    System.ClearAnsiString(ref Result);
    if (Len > 0) {
      Result = System.NewByteArray(Len);
      Array.Copy(Val, Result, Len);
    }
    return Result;
  }

  public static string BytesToString(
    params byte[] Val) {
    string Result;
    Result = "";
    System.ClearString(ref Result);
    if (Val != null) Result = AnsiEncoding.GetString(Val);
    return Result;
  }

  public static byte[] CharsToAnsiString(
    params char[] Val) {
    byte[] Result;
    Result = null;
    System.ClearAnsiString(ref Result);
    if (Val != null) Result = AnsiEncoding.GetBytes(Val);
    return Result;
  }

  public static string CharsToString(
    params char[] Val) {
    string Result;
    Result = "";
    System.ClearString(ref Result);
    if (Val != null) {
      Result = new string(Val);
    }
    return Result;
  }

  /// <summary>
  /// S is a 0-based start, and N is cut so the range ends at the array end. With a 5-byte array, S
  /// 3 and N 10 copy 2 bytes. A start at or past the end gives null.
  /// </summary>
  public static byte[] BytesRangeToAnsiString(
    byte[] A, int S, int N) {
    byte[] Result;
    int Len;
    Result = null;
    System.ClearAnsiString(ref Result);
    Len = (A == null ? 0 : A.Length);
    if (Len > 0) {
      if (S + N > Len) N = Len - S;
      if (S < Len) {
        Result = System.NewByteArray(N);
        Array.Copy(A, S, Result, 0, N);
      }
    }
    return Result;
  }

  /// <summary>
  /// Same range rules as BytesRangeToAnsiString, decoded through AnsiEncoding; a start past the end
  /// gives null.
  /// </summary>
  public static string BytesRangeToString(
    byte[] A, int S, int N) {
    string Result;
    int Len;
    Result = "";
    System.ClearString(ref Result);
    Len = (A == null ? 0 : A.Length);
    if (Len > 0) {
      if (S + N > Len) N = Len - S;
      if (S < Len) {
        Result = AnsiEncoding.GetString(A, S, N);
      }
    }
    return Result;
  }

  public static byte[] CharsRangeToAnsiString(
    char[] A, int S, int N) {
    byte[] Result;
    int Len;
    Result = null;
    System.ClearAnsiString(ref Result);
    Len = (A == null ? 0 : A.Length);
    if (Len > 0) {
      if (S + N > Len) N = Len - S;
      if (S < Len) Result = AnsiEncoding.GetBytes(A, S, N);
    }
    return Result;
  }

  public static string CharsRangeToString(
    char[] A, int S, int N) {
    string Result;
    int Len;
    Result = "";
    System.ClearString(ref Result);
    Len = (A == null ? 0 : A.Length);
    if (Len > 0) {
      if (S + N > Len) N = Len - S;
      if (S < Len) Result = new string(A, S, N);
    }
    return Result;
  }

  /// <summary>
  /// Counts elements from S up to the first zero, within N and the array end. Example: [65, 66, 0,
  /// 67] with S 0 and N 4 gives 2. With no zero in range the result is the cut N, and a null array
  /// or a start past the end gives 0.
  /// </summary>
  internal static int NullTerminatedLength(
    byte[] A, int S, int N) {
    int i, j;
    int Result = (A == null ? 0 : A.Length);
    if (Result > 0) {
      if (S + N > Result) N = Result - S;
      if (S > Result) Result = 0;
      else {
        Result = N;
        i = S;
        j = S + N - 1;
        if (j >= i) {
          ++j;
          do {
            if (A[i] == 0) {
              Result = i - S;
              break;
            }
            ++i;
          } while (i != j);
        }
      }
    }
    return Result;
  }

  internal static int NullTerminatedLength(
    char[] A, int S, int N) {
    int i, j;
    int Result = (A == null ? 0 : A.Length);
    if (Result > 0) {
      if (S + N > Result) N = Result - S;
      if (S > Result) Result = 0;
      else {
        Result = N;
        i = S;
        j = S + N - 1;
        if (j >= i) {
          ++j;
          do {
            if (A[i] == 0) {
              Result = i - S;
              break;
            }
            ++i;
          } while (i != j);
        }
      }
    }
    return Result;
  }

  /// <summary>
  /// The P* converters stop at the first zero element, then convert only that prefix through the
  /// matching range routine.
  /// </summary>
  public static byte[] PBytesToAnsiString(
    byte[] A, int S, int N) {
    byte[] Result = System.BytesRangeToAnsiString(A, S, System.NullTerminatedLength(A, S, N));
    return Result;
  }

  public static string PBytesToString(
    byte[] A, int S, int N) {
    string Result = System.BytesRangeToString(A, S, System.NullTerminatedLength(A, S, N));
    return Result;
  }

  public static byte[] PCharsToAnsiString(
    char[] A, int S, int N) {
    byte[] Result = System.CharsRangeToAnsiString(A, S, System.NullTerminatedLength(A, S, N));
    return Result;
  }

  public static string PCharsToString(
    char[] A, int S, int N) {
    string Result = System.CharsRangeToString(A, S, System.NullTerminatedLength(A, S, N));
    return Result;
  }

  /// <summary>
  /// Src here is raw bytes with no length prefix, unlike AssignShortString. At most MaxLen bytes
  /// are stored. A new Dest gets MaxLen + 1 bytes to leave room for the length byte.
  /// </summary>
  internal static void StoreShortString(
    ref byte[] Dest, int MaxLen, [In]
    byte[] Src) {
    int SrcLen = (Src == null ? 0 : Src.Length);
    if (SrcLen > MaxLen) SrcLen = MaxLen;
    if (SrcLen > 0) {
      if (Dest == null) Dest = System.NewShortString(MaxLen + 1);
      Array.Copy(Src, 0, Dest, 1, SrcLen);
    }
    System.SetShortStringLength(ref Dest, SrcLen);
  }

  /// <summary>
  /// The character is encoded through AnsiEncoding, so under UTF-8 it may take several of the
  /// MaxLen bytes.
  /// </summary>
  public static void ShortStringFromChar(ref byte[] Dest, int MaxLen, char Src) {
    byte[] SrcBytes = null;
    string tmp = (new string(Src, 1));
    SrcBytes = AnsiEncoding.GetBytes(tmp);
    System.StoreShortString(ref Dest, MaxLen, SrcBytes);
  }

  public static void ShortStringFromAnsiString(ref byte[] Dest, int MaxLen, 
    byte[] Src) {
    System.StoreShortString(ref Dest, MaxLen, Src);
  }

  public static void ShortStringFromString(ref byte[] Dest, int MaxLen, 
  string Src) {
    byte[] SrcBytes = null;
    if (Src != null) {
      SrcBytes = AnsiEncoding.GetBytes(Src);
    }
    System.StoreShortString(ref Dest, MaxLen, SrcBytes);
  }

  public static void ShortStringFromBytes(ref byte[] Dest, int MaxLen, 
    params byte[] Src) {
    System.StoreShortString(ref Dest, MaxLen, Src);
  }

  public static void ShortStringFromChars(ref byte[] Dest, int MaxLen, 
    params char[] Src) {
    byte[] SrcBytes = null;
    if (Src != null) {
      SrcBytes = AnsiEncoding.GetBytes(Src);
    }
    System.StoreShortString(ref Dest, MaxLen, SrcBytes);
  }

  /// <summary>
  /// Copies the N bytes starting at S into a temporary raw array, which StoreShortString then cuts
  /// to MaxLen.
  /// </summary>
  public static void ShortStringFromBytesRange(ref byte[] Dest, int MaxLen, byte[] Src, int S, int N) {
    byte[] SrcBytes = null;
    int l;
    if (Src != null) {
      l = N;
      if (N < 0) l = 0;
      SrcBytes = new byte[l];
      Array.Copy(Src, S, SrcBytes, 0, N);
    }
    System.StoreShortString(ref Dest, MaxLen, SrcBytes);
  }

  public static void ShortStringFromCharsRange(ref byte[] Dest, int MaxLen, char[] Src, int S, int N) {
    byte[] SrcBytes = null;
    if (Src != null) {
      SrcBytes = AnsiEncoding.GetBytes(Src, S, N);
    }
    System.StoreShortString(ref Dest, MaxLen, SrcBytes);
  }

  public static void ShortStringFromPBytes(ref byte[] Dest, int MaxLen, 
  byte[] Src, int S, int N) {
    System.ShortStringFromBytesRange(ref Dest, MaxLen, Src, S, System.NullTerminatedLength(Src, S, N));
  }

  public static void ShortStringFromPChars(ref byte[] Dest, int MaxLen, char[] Src, int S, int N) {
    System.ShortStringFromCharsRange(ref Dest, MaxLen, Src, S, System.NullTerminatedLength(Src, S, N));
  }

  /// <summary>
  /// The short string is passed as argument 0 of AFormat; a null format returns the plain text.
  /// </summary>
  public static string FormatShortString(byte[] S, string AFormat, IFormatProvider AProvider) {
    string Result = System.ShortStringToString(S);
    if (AFormat != null) {
      Result = string.Format(AProvider, AFormat, Result);
    }
    return Result;
  }

  /// <summary>
  /// Encodes straight to UTF-8 bytes, not through AnsiEncoding. A null or empty string gives null
  /// data, because BytesToAnsiString maps zero length to null.
  /// </summary>
  public static AnsiString UTF8Encode([In] string WS) {
    AnsiString Result;
    Result.Data = null;
    if (WS != null) {
      Result.Data = System.BytesToAnsiString(Encoding.UTF8.GetBytes(WS));
    }
    return Result;
  }

  /// <summary>
  /// Null data gives a null string.
  /// </summary>
  public static string UTF8Decode([In] AnsiString S) {
    string Result = null;
    if (S.Data != null) {
      Result = Encoding.UTF8.GetString(S.Data);
    }
    return Result;
  }

  /// <summary>
  /// Decodes the bytes with AnsiEncoding, then re-encodes the text as UTF-8; Utf8ToAnsi below does
  /// the reverse.
  /// </summary>
  public static AnsiString AnsiToUtf8([In] AnsiString S) {
    AnsiString Result;
    Result.Data = null;
    if (S.Data != null) {
      Result.Data = System.BytesToAnsiString(Encoding.UTF8.GetBytes(System.AnsiStringToString(S.Data)));
    }
    return Result;
  }

  public static AnsiString Utf8ToAnsi([In] AnsiString S) {
    AnsiString Result;
    Result.Data = null;
    if (S.Data != null) {
      Result.Data = System.StringToAnsiString(Encoding.UTF8.GetString(S.Data));
    }
    return Result;
  }

  public static void AddFinalizer(_FinalizeHandler f) {
    // The new handler goes first in the combined delegate, so finalizers run in reverse order of
    // registration, the last one added first.
    OnProcessExit = Delegate.Combine(f, OnProcessExit) as _FinalizeHandler;
  }

  public static bool IsLibrary() {
    // No entry assembly means the code is running inside a host rather than as its own program.
    bool Result = Assembly.GetEntryAssembly() == null;
    return Result;
  }

  /// <summary>
  /// Runs from the static constructor; each call subscribes one more ProcessExit handler.
  /// </summary>
  public static void InitializeUnit() {
    UnitInstance = new TUnitInstance();
    AnsiEncoding = Encoding.Default.CodePage == 65001 ? new UTF8Encoding(false) : Encoding.Default;
    LMainThread = Thread.CurrentThread;
    // The handler reads OnProcessExit only at exit, so finalizers added after initialization are
    // still invoked.
    AppDomain.CurrentDomain.ProcessExit += delegate { if (OnProcessExit != null) OnProcessExit(); };
  }

  /// <summary>
  /// Declares one field for each runtime type, named as the unit knows it; for example, TObject is
  /// Object, EInvalidCast is InvalidCastException and TBytes is byte[].
  /// </summary>
  private sealed class TypeReferences {
    AnsiChar AnsiChar;
    NativeInt NativeInt;
    NativeUInt NativeUInt;
    ShortString ShortString;
    byte[] Openstring;
    ByteBool ByteBool;
    WordBool WordBool;
    LongBool LongBool;
    AnsiString AnsiString;
    Object TObject;
    Attribute TCustomAttribute;
    Exception Exception;
    Guid TGUID;
    TClassHelperBase TClassHelperBase;
    MessageMethodAttribute MessageMethodAttribute;
    RuntimeRequiredAttribute RuntimeRequiredAttribute;
    TUnitNameAttribute TUnitNameAttribute;
    TUnitMapAttribute TUnitMapAttribute;
    TMethodAttribute TMethodAttribute;
    TClassHelperAttribute TClassHelperAttribute;
    IFreeNotify IFreeNotify;
    MemberInfo TMethodCode;
    TObjectHelper TObjectHelper;
    TResourceKeyStringAttribute TResourceKeyStringAttribute;
    EMethodError EMethodError;
    EMethodMultiError EMethodMultiError;
    EMethodInvokeError EMethodInvokeError;
    EMethodTypeMismatchError EMethodTypeMismatchError;
    TMethod TMethod;
    Object TInterfacedObject;
    TUniqueTypeModifier TUniqueTypeModifier;
    TSetElementTypeAttribute TSetElementTypeAttribute;
    TSubrangeAttribute TSubrangeAttribute;
    TInt32SubrangeAttribute TInt32SubrangeAttribute;
    TUInt32SubrangeAttribute TUInt32SubrangeAttribute;
    TInt64SubrangeAttribute TInt64SubrangeAttribute;
    TUInt64SubrangeAttribute TUInt64SubrangeAttribute;
    TAliasTypeBase TAliasTypeBase;
    TAliasTypeAttribute TAliasTypeAttribute;
    TAliasAttribute TAliasAttribute;
    TClassRefAttribute TClassRefAttribute;
    TIdentifierAttribute TIdentifierAttribute;
    TShortStringAttribute TShortStringAttribute;
    TConstantParamAttribute TConstantParamAttribute;
    TPackageFlag TPackageFlag;
    TPackageFlags TPackageFlags;
    TPackageAttribute TPackageAttribute;
    TLibraryAttribute TLibraryAttribute;
    byte[] TBytes;
    Currency Currency;
    TDateTime TDateTime;
    ushort[] TDayTable;
    EConvertError EConvertError;
    InvalidCastException EInvalidCast;
    ArithmeticException EIntError;
    DivideByZeroException EDivByZero;
    ERangeError ERangeError;
    OverflowException EIntOverflow;
    ArithmeticException EMathError;
    NotFiniteNumberException EInvalidOp;
    DivideByZeroException EZeroDivide;
    OverflowException EOverflow;
    EUnderflow EUnderflow;
    EAssertionFailed EAssertionFailed;
    TFileRec TFileRec;
    TTextLineBreakStyle TTextLineBreakStyle;
    Text Text;
    ITextDeviceFactory ITextDeviceFactory;
    Text TextFile;
    Text TTextRec;
    TextOutput TextOutput;
    TextInput TextInput;
    TextErrOutput TextErrOutput;
    ERuntimeError ERuntimeError;
    EFileNotOpenForInput EFileNotOpenForInput;
    EFileNotOpenForOutput EFileNotOpenForOutput;
    EFileNotFound EFileNotFound;
    EInvalidFilename EInvalidFilename;
    ETooManyOpenFiles ETooManyOpenFiles;
    EAccessDenied EAccessDenied;
    EEndOfFile EEndOfFile;
    EDiskFull EDiskFull;
    EInvalidInput EInvalidInput;
    AnsiString UTF8String;
    TVCLFreeNotify TVCLFreeNotify;
    TVCLGetClassName TVCLGetClassName;
    TVCLInitLocaleOverride TVCLInitLocaleOverride;
    EClassDelegatorError EClassDelegatorError;
    IProxySystemSupport IProxySystemSupport;
  }
}
}
