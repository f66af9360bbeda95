/*
 * Declares the runtime-support types of a unit named Borland.Delphi.System: attributes that carry
 * metadata (subrange bounds, unit maps, aliases, set element types), the byte-array-backed
 * ShortString and AnsiString structs, a family of method-related exceptions, and TMethod, which
 * pairs a target object with a reflected member. Each attribute and exception class has a nested
 * MetaClass with a shared Instance that records the class's type handle and, for derived classes,
 * a parent metaclass, plus Create methods that mirror the class constructors. Every static
 * constructor here forces the Borland.Delphi.Units.System class constructor to run first. Text
 * decoding, comparison and resource-message loading are delegated to that unit's helpers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

  
namespace Borland.Delphi {
  /// <summary>
  /// Holds a signed 64-bit subrange for an enum, the lower and upper bound plus the base type. It
  /// keeps them as given and exposes them through read-only properties; nothing here checks that
  /// MinValue is at most MaxValue.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Enum)]
  public class TInt64SubrangeAttribute :  TSubrangeAttribute {
    /// <summary>
    /// Metaclass for this attribute. Its constructor links FClassParent to the subrange metaclass,
    /// so walking FClassParent follows the attribute's inheritance chain.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute {
      /// <summary>
      /// Single shared metaclass, created when the nested type is initialized.
      /// </summary>
      public static  Borland.Delphi.TInt64SubrangeAttribute.MetaClass Instance = new Borland.Delphi.TInt64SubrangeAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TInt64SubrangeAttribute).TypeHandle;
        FClassParent = Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute.Instance;
      }
      /// <summary>
      /// Runs the attribute class's static constructor before the metaclass is used. That
      /// constructor in turn initializes Borland.Delphi.Units.System, so the unit is ready by the
      /// time any metaclass member runs.
      /// </summary>
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TInt64SubrangeAttribute).TypeHandle);
      }
      /// <summary>
      /// Virtual factory that takes the same arguments as the attribute constructor and returns the
      /// new instance typed as object.
      /// </summary>
      public virtual object Create(long AMinValue, long AMaxValue, Type ABaseType) {
        return new Borland.Delphi.TInt64SubrangeAttribute(AMinValue, AMaxValue, ABaseType);
      }
    
    }
    
    
    /// <summary>
    /// The bounds and base type are set only in the constructor and are never changed afterwards.
    /// </summary>
    private long FMinValue;
    private long FMaxValue;
    private Type FBaseType;
    public TInt64SubrangeAttribute(long AMinValue, long AMaxValue, Type ABaseType) : base() {
      FMinValue = AMinValue;
      FMaxValue = AMaxValue;
      FBaseType = ABaseType;
    }
    
    [Browsable(false)]
    public long MinValue {
      get {
        return this.FMinValue;
      }
    }
    
    [Browsable(false)]
    public long MaxValue {
      get {
        return this.FMaxValue;
      }
    }
    
    [Browsable(false)]
    public Type BaseType {
      get {
        return this.FBaseType;
      }
    }
    
    /// <summary>
    /// Forces the Borland.Delphi.Units.System class constructor to run, so the unit is initialized
    /// before this attribute is used.
    /// </summary>
    static TInt64SubrangeAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Same shape as TInt64SubrangeAttribute but with unsigned 64-bit bounds. It allows ranges above
  /// long.MaxValue, for example 0 to ulong.MaxValue.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Enum)]
  public class TUInt64SubrangeAttribute :  TSubrangeAttribute {
    /// <summary>
    /// Metaclass whose parent link is the subrange metaclass; Create mirrors the ulong constructor.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute {
      public static  Borland.Delphi.TUInt64SubrangeAttribute.MetaClass Instance = new Borland.Delphi.TUInt64SubrangeAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TUInt64SubrangeAttribute).TypeHandle;
        FClassParent = Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute.Instance;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TUInt64SubrangeAttribute).TypeHandle);
      }
      public virtual object Create(ulong AMinValue, ulong AMaxValue, Type ABaseType) {
        return new Borland.Delphi.TUInt64SubrangeAttribute(AMinValue, AMaxValue, ABaseType);
      }
    
    }
    
    
    /// <summary>
    /// The unsigned bounds are fixed at construction.
    /// </summary>
    private ulong FMinValue;
    private ulong FMaxValue;
    private Type FBaseType;
    public TUInt64SubrangeAttribute(ulong AMinValue, ulong AMaxValue, Type ABaseType) : base() {
      FMinValue = AMinValue;
      FMaxValue = AMaxValue;
      FBaseType = ABaseType;
    }
    
    [Browsable(false)]
    public ulong MinValue {
      get {
        return this.FMinValue;
      }
    }
    
    [Browsable(false)]
    public ulong MaxValue {
      get {
        return this.FMaxValue;
      }
    }
    
    [Browsable(false)]
    public Type BaseType {
      get {
        return this.FBaseType;
      }
    }
    
    static TUInt64SubrangeAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Wraps a raw byte array as a short string. Both implicit conversions hand over the same array
  /// reference without copying, so later writes to that array show up in the string.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  public struct ShortString : IFormattable {
    public byte[] Data;
    public ShortString(byte[] Value) {
      this.Data = Value;
    }
    /// <summary>
    /// Lets a byte[] be assigned directly where a ShortString is expected; a null array gives a
    /// ShortString with null Data.
    /// </summary>
    public static implicit operator Borland.Delphi.ShortString (byte[] Value) {
      ShortString e;
      e.Data = Value;
      return e;
    }
    
    public static implicit operator byte[] (ShortString Value) {
      return Value.Data;
    }
    
    /// <summary>
    /// Decoding of the bytes into a .NET string is done entirely by ShortStringToString.
    /// </summary>
    public override string ToString() {
      return Borland.Delphi.Units.System.ShortStringToString(Data);
    }
    
    /// <summary>
    /// The IFormattable form passes the bytes, the format and the provider on to FormatShortString
    /// rather than decoding them first.
    /// </summary>
    public string ToString(string AFormat, IFormatProvider AProvider) {
      return Borland.Delphi.Units.System.FormatShortString(this.Data, AFormat, AProvider);
    }
  }
  
  /// <summary>
  /// Same pattern as the 64-bit subrange attribute, with int bounds.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Enum)]
  public class TInt32SubrangeAttribute :  TSubrangeAttribute {
    /// <summary>
    /// Metaclass that chains to the subrange metaclass; Create mirrors the int constructor.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute {
      public static  Borland.Delphi.TInt32SubrangeAttribute.MetaClass Instance = new Borland.Delphi.TInt32SubrangeAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TInt32SubrangeAttribute).TypeHandle;
        FClassParent = Borland.Delphi.TSubrangeAttribute.MetaTSubrangeAttribute.Instance;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TInt32SubrangeAttribute).TypeHandle);
      }
      public virtual object Create(int AMinValue, int AMaxValue, Type ABaseType) {
        return new Borland.Delphi.TInt32SubrangeAttribute(AMinValue, AMaxValue, ABaseType);
      }
    
    }
    
    
    private int FMinValue;
    private int FMaxValue;
    private Type FBaseType;
    public TInt32SubrangeAttribute(int AMinValue, int AMaxValue, Type ABaseType) : base() {
      FMinValue = AMinValue;
      FMaxValue = AMaxValue;
      FBaseType = ABaseType;
    }
    
    [Browsable(false)]
    public int MinValue {
      get {
        return this.FMinValue;
      }
    }
    
    [Browsable(false)]
    public int MaxValue {
      get {
        return this.FMaxValue;
      }
    }
    
    [Browsable(false)]
    public Type BaseType {
      get {
        return this.FBaseType;
      }
    }
    
    static TInt32SubrangeAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Byte-array-backed string with value-style operators. Concatenation, length, comparison and
  /// text conversion all go through helpers in Borland.Delphi.Units.System, and every ordering
  /// operator uses the sign of CompareAnsiStrings.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  public struct AnsiString : IFormattable, IComparable, IConvertible {
    public byte[] Data;
    public AnsiString(byte[] AData) {
      this.Data = AData;
    }
    public override string ToString() {
      return Borland.Delphi.Units.System.AnsiStringToString(Data);
    }
    
    /// <summary>
    /// Characters are 1-based, as in Delphi: At = 1 reads Data[0], and At = 3 reads Data[2]. The
    /// getter indexes the array directly, so an At outside 1..Data.Length raises the runtime's
    /// array index exception.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Chars")]
    [Browsable(false)]
    public AnsiChar this [int At] {
      get {
        return ((AnsiChar)(this.Data[At - 1]));
      }
      set {
        // Data is passed by ref, so the helper may replace the array, for example to resize it.
        // The replacement lands in this struct copy only.
        Borland.Delphi.Units.System.SetAnsiStringChar(ref this.Data, At - 1, value);
      }
    
    }
    
    /// <summary>
    /// The length comes from the helper rather than from Data.Length.
    /// </summary>
    public int Length() {
      return Borland.Delphi.Units.System.AnsiStringLength(Data);
    }
    
    /// <summary>
    /// Concatenation builds a new struct around the array returned by ConcatAnsiStrings.
    /// </summary>
    public static Borland.Delphi.AnsiString operator + ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      AnsiString e;
      e.Data = Borland.Delphi.Units.System.ConcatAnsiStrings(Left.Data, Right.Data);
      return e;
    }
    
    /// <summary>
    /// Equality means a comparison result of 0. The other five operators below test the same result
    /// against zero in the matching direction.
    /// </summary>
    public static bool operator == ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) == 0;
    }
    
    public static bool operator != ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) != 0;
    }
    
    public static bool operator < ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) < 0;
    }
    
    public static bool operator <= ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) <= 0;
    }
    
    public static bool operator > ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) > 0;
    }
    
    public static bool operator >= ([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right) {
      return Borland.Delphi.Units.System.CompareAnsiStrings(Left.Data, Right.Data) >= 0;
    }
    
    /// <summary>
    /// Converts a .NET string to the byte form through StringToAnsiString.
    /// </summary>
    public static implicit operator Borland.Delphi.AnsiString (string Value) {
      AnsiString e;
      e.Data = Borland.Delphi.Units.System.StringToAnsiString(Value);
      return e;
    }
    
    /// <summary>
    /// A single char becomes a one-character AnsiString through CharToAnsiString.
    /// </summary>
    public static implicit operator Borland.Delphi.AnsiString (char Value) {
      AnsiString e;
      e.Data = Borland.Delphi.Units.System.CharToAnsiString(Value);
      return e;
    }
    
    public static implicit operator Borland.Delphi.AnsiString (Borland.Delphi.AnsiChar Value) {
      AnsiString e;
      e.Data = Borland.Delphi.Units.System.AnsiCharToAnsiString(Value);
      return e;
    }
    
    /// <summary>
    /// Wraps the given array by reference, without copying it.
    /// </summary>
    public static implicit operator Borland.Delphi.AnsiString (byte[] Value) {
      AnsiString e;
      e.Data = Value;
      return e;
    }
    
    /// <summary>
    /// Decodes back to a .NET string through the same helper that ToString uses.
    /// </summary>
    public static implicit operator string (AnsiString Value) {
      return Borland.Delphi.Units.System.AnsiStringToString(Value.Data);
    }
    
    public static implicit operator byte[] (AnsiString Value) {
      return Value.Data;
    }
    
    /// <summary>
    /// The decoded text becomes argument {0} of a composite format. For example, format "[{0}]"
    /// with text "ab" yields "[ab]". A null format returns the text unchanged.
    /// </summary>
    public string ToString(string AFormat, IFormatProvider AProvider) {
      string s = ToString();
      if (AFormat != null) {
        s = string.Format(AProvider, AFormat, s);
      }
      return s;
    }
    
    /// <summary>
    /// Any argument that is not an AnsiString, null included, goes to InvalidCastError with the
    /// SInvalidCastString resource message. The 0 after that call is returned only if
    /// InvalidCastError returns instead of throwing.
    /// </summary>
    public int CompareTo(object AValue) {
      if (AValue is Borland.Delphi.AnsiString) {
        return Borland.Delphi.Units.System.CompareAnsiStrings(Data, ((AnsiString)(AValue)).Data);}
      else {
        Borland.Delphi.Units.System.InvalidCastError(Borland.Delphi.Units.System.LoadTypeResString(typeof(Borland.Delphi.Units.System), "Borland.Delphi.System:SInvalidCastString"));
        return 0;
      }
    
    }
    
    /// <summary>
    /// Reports Object because this struct is not one of the built-in TypeCode types.
    /// </summary>
    public TypeCode GetTypeCode() {
      return TypeCode.Object;
    }
    
    /// <summary>
    /// Each IConvertible conversion below decodes the bytes to text and then parses it with
    /// Convert. For example, bytes for "42" give 42 here, and text that does not parse raises
    /// Convert's exception. The single-argument Convert overloads parse with the current culture.
    /// </summary>
    public short ToInt16(IFormatProvider AProvider) {
      return Convert.ToInt16(ToString(AProvider));
    }
    
    public int ToInt32(IFormatProvider AProvider) {
      return Convert.ToInt32(ToString(AProvider));
    }
    
    public float ToSingle(IFormatProvider AProvider) {
      return Convert.ToSingle(ToString(AProvider));
    }
    
    public double ToDouble(IFormatProvider AProvider) {
      return Convert.ToDouble(ToString(AProvider));
    }
    
    public DateTime ToDateTime(IFormatProvider AProvider) {
      return Convert.ToDateTime(ToString(AProvider));
    }
    
    public bool ToBoolean(IFormatProvider AProvider) {
      return Convert.ToBoolean(ToString(AProvider));
    }
    
    public decimal ToDecimal(IFormatProvider AProvider) {
      return Convert.ToDecimal(ToString(AProvider));
    }
    
    public sbyte ToSByte(IFormatProvider AProvider) {
      return Convert.ToSByte(ToString(AProvider));
    }
    
    public byte ToByte(IFormatProvider AProvider) {
      return Convert.ToByte(ToString(AProvider));
    }
    
    public ushort ToUInt16(IFormatProvider AProvider) {
      return Convert.ToUInt16(ToString(AProvider));
    }
    
    public uint ToUInt32(IFormatProvider AProvider) {
      return Convert.ToUInt32(ToString(AProvider));
    }
    
    public long ToInt64(IFormatProvider AProvider) {
      return Convert.ToInt64(ToString(AProvider));
    }
    
    public ulong ToUInt64(IFormatProvider AProvider) {
      return Convert.ToUInt64(ToString(AProvider));
    }
    
    /// <summary>
    /// Calls string.ToString(provider) on the decoded text, which returns the same text.
    /// </summary>
    public string ToString(IFormatProvider AProvider) {
      return ToString().ToString(AProvider);
    }
    
    public char ToChar(IFormatProvider AProvider) {
      return Convert.ToChar(ToString(AProvider));
    }
    
    /// <summary>
    /// Unlike the typed conversions, this one hands AProvider to Convert.ChangeType, so the
    /// provider can affect parsing.
    /// </summary>
    public object ToType(Type AType, IFormatProvider AProvider) {
      return Convert.ChangeType(ToString(AProvider), AType, AProvider);
    }
    
    /// <summary>
    /// Initializes Borland.Delphi.Units.System before any static use of AnsiString.
    /// </summary>
    static AnsiString() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Marker attribute for fields that carries no data.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Field)]
  public class TResourceKeyStringAttribute :  System.Attribute {
    /// <summary>
    /// Metaclass with no parent link and a parameterless factory.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.TResourceKeyStringAttribute.MetaClass Instance = new Borland.Delphi.TResourceKeyStringAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TResourceKeyStringAttribute).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TResourceKeyStringAttribute).TypeHandle);
      }
      public virtual object Create() {
        return new Borland.Delphi.TResourceKeyStringAttribute();
      }
    
    }
    
    
    static TResourceKeyStringAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Attribute for assemblies and modules that may be applied several times; its constructor takes
  /// a Type.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module, AllowMultiple=true)]
  public class RuntimeRequiredAttribute :  System.Attribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.RuntimeRequiredAttribute.MetaClass Instance = new Borland.Delphi.RuntimeRequiredAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.RuntimeRequiredAttribute).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.RuntimeRequiredAttribute).TypeHandle);
      }
      public virtual object Create(Type AType) {
        return new Borland.Delphi.RuntimeRequiredAttribute(AType);
      }
    
    }
    
    
    public RuntimeRequiredAttribute(Type AType) : base() {
    }
    
    static RuntimeRequiredAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Assembly-level attribute, allowed multiple times, that pairs a unit name with a symbol list
  /// string.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
  public class TUnitMapAttribute :  System.Attribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.TUnitMapAttribute.MetaClass Instance = new Borland.Delphi.TUnitMapAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TUnitMapAttribute).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TUnitMapAttribute).TypeHandle);
      }
      public virtual object Create(string UnitName, string ASymbolList) {
        return new Borland.Delphi.TUnitMapAttribute(UnitName, ASymbolList);
      }
    
    }
    
    
    /// <summary>
    /// These fields are internal, so other code in this assembly can read them without the
    /// properties.
    /// </summary>
    internal string FUnitName;
    internal string FList;
    public TUnitMapAttribute(string UnitName, string ASymbolList) : base() {
      FUnitName = UnitName;
      FList = ASymbolList;
    }
    
    [Browsable(false)]
    public string UnitName {
      get {
        return this.FUnitName;
      }
    }
    
    [Browsable(false)]
    public string SymbolList {
      get {
        return this.FList;
      }
    }
    
    static TUnitMapAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Base exception for the method errors below. Its constructors pass straight to Exception. Its
  /// metaclass Create overloads are virtual so each subclass metaclass can override them to build
  /// its own type.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  public class EMethodError :  Exception {
    /// <summary>
    /// Metaclass with no parent link; the three Create overloads mirror the three constructors.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.EMethodError.MetaClass Instance = new Borland.Delphi.EMethodError.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.EMethodError).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.EMethodError).TypeHandle);
      }
      public virtual object Create() {
        return new Borland.Delphi.EMethodError();
      }
      public virtual object Create(string message) {
        return new Borland.Delphi.EMethodError(message);
      }
      public virtual object Create(string message, Exception innerException) {
        return new Borland.Delphi.EMethodError(message, innerException);
      }
    
    }
    
    
    public EMethodError() : base() {
    }
    
    public EMethodError(string message) : base(message) {
    }
    
    public EMethodError(string message, Exception innerException) : base(message, innerException) {
    }
    
    static EMethodError() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Raised by TMethod's conversion from a delegate whose invocation list has more than one entry.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  public class EMethodMultiError :  Borland.Delphi.EMethodError {
    /// <summary>
    /// Declared new to hide EMethodError.MetaClass while inheriting from it. The overrides mean
    /// that a Create call through a base-typed metaclass reference builds this subclass, and
    /// FClassParent points at the base metaclass.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public new class MetaClass :  Borland.Delphi.EMethodError.MetaClass {
      /// <summary>
      /// Hides the base Instance so this name returns the subclass metaclass.
      /// </summary>
      public static new Borland.Delphi.EMethodMultiError.MetaClass Instance = new Borland.Delphi.EMethodMultiError.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.EMethodMultiError).TypeHandle;
        FClassParent = Borland.Delphi.EMethodError.MetaClass.Instance;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.EMethodMultiError).TypeHandle);
      }
      public override object Create() {
        return new Borland.Delphi.EMethodMultiError();
      }
      public override object Create(string message) {
        return new Borland.Delphi.EMethodMultiError(message);
      }
      public override object Create(string message, Exception innerException) {
        return new Borland.Delphi.EMethodMultiError(message, innerException);
      }
    
    }
    
    
    public EMethodMultiError() : base() {
    }
    
    public EMethodMultiError(string message) : base(message) {
    }
    
    public EMethodMultiError(string message, Exception innerException) : base(message, innerException) {
    }
    
    static EMethodMultiError() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Raised by TMethod.Invoke when the pair cannot be invoked.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  public class EMethodInvokeError :  Borland.Delphi.EMethodError {
    /// <summary>
    /// Metaclass that overrides the base Create methods and sets FClassParent to the EMethodError
    /// metaclass.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public new class MetaClass :  Borland.Delphi.EMethodError.MetaClass {
      public static new Borland.Delphi.EMethodInvokeError.MetaClass Instance = new Borland.Delphi.EMethodInvokeError.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.EMethodInvokeError).TypeHandle;
        FClassParent = Borland.Delphi.EMethodError.MetaClass.Instance;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.EMethodInvokeError).TypeHandle);
      }
      public override object Create() {
        return new Borland.Delphi.EMethodInvokeError();
      }
      public override object Create(string message) {
        return new Borland.Delphi.EMethodInvokeError(message);
      }
      public override object Create(string message, Exception innerException) {
        return new Borland.Delphi.EMethodInvokeError(message, innerException);
      }
    
    }
    
    
    public EMethodInvokeError() : base() {
    }
    
    public EMethodInvokeError(string message) : base(message) {
    }
    
    public EMethodInvokeError(string message, Exception innerException) : base(message, innerException) {
    }
    
    static EMethodInvokeError() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Another EMethodError subclass; its metaclass chains to the EMethodError metaclass in the same
  /// way.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  public class EMethodTypeMismatchError :  Borland.Delphi.EMethodError {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public new class MetaClass :  Borland.Delphi.EMethodError.MetaClass {
      public static new Borland.Delphi.EMethodTypeMismatchError.MetaClass Instance = new Borland.Delphi.EMethodTypeMismatchError.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.EMethodTypeMismatchError).TypeHandle;
        FClassParent = Borland.Delphi.EMethodError.MetaClass.Instance;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.EMethodTypeMismatchError).TypeHandle);
      }
      public override object Create() {
        return new Borland.Delphi.EMethodTypeMismatchError();
      }
      public override object Create(string message) {
        return new Borland.Delphi.EMethodTypeMismatchError(message);
      }
      public override object Create(string message, Exception innerException) {
        return new Borland.Delphi.EMethodTypeMismatchError(message, innerException);
      }
    
    }
    
    
    public EMethodTypeMismatchError() : base() {
    }
    
    public EMethodTypeMismatchError(string message) : base(message) {
    }
    
    public EMethodTypeMismatchError(string message, Exception innerException) : base(message, innerException) {
    }
    
    static EMethodTypeMismatchError() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// A bound-method value: Data is the target object and Code is the reflected member. It counts as
  /// empty only when both are null, and Invoke calls Code on Data through reflection.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  public struct TMethod {
    public object Data;
    public MemberInfo Code;
    public TMethod(object AData, MemberInfo ACode) {
      this.Data = AData;
      this.Code = ACode;
    }
    
    /// <summary>
    /// Resolves the member by name on AData's class through TObjectHelper.MethodAddress.
    /// </summary>
    public TMethod(object AData, [System.Runtime.InteropServices.In] string AName) {
      this.Data = AData;
      Code = TObjectHelper.MethodAddress(Borland.Delphi.Units.System.ClassOf(AData), AName);
    }
    
    /// <summary>
    /// The copy shares the same target and member references.
    /// </summary>
    public Borland.Delphi.TMethod Clone() {
      return new TMethod(Data, this.Code);
    }
    
    /// <summary>
    /// Requires Code to be a MethodInfo, so a ConstructorInfo or another kind of MemberInfo cannot
    /// be invoked. Null Data with a MethodInfo still passes, which lets static methods be called
    /// with a null target.
    /// </summary>
    public bool CanInvoke() {
      return !(IsEmpty()) && (this.Code is MethodInfo);
    }
    
    /// <summary>
    /// Reflection wraps exceptions thrown by the called method in TargetInvocationException. When
    /// the pair cannot be invoked, an EMethodInvokeError carrying the SMethodInvokeError resource
    /// message is thrown instead.
    /// </summary>
    public object Invoke(params System.Object[] AParams) {
      if (CanInvoke()) {
        return ((MethodBase)Code).Invoke(Data, AParams);}
      else {
        throw new Borland.Delphi.EMethodInvokeError(Borland.Delphi.Units.System.LoadTypeResString(typeof(Borland.Delphi.Units.System), "Borland.Delphi.System:SMethodInvokeError"));
      }
    
    }
    
    /// <summary>
    /// Three display forms. Both fields null gives "{Empty}". Data null with Code set gives
    /// "{NIL}." plus the member name. Data set gives the full class name of Data, a dot and the
    /// member name.
    /// </summary>
    public override string ToString() {
      if (Data == null) {
        if (Code == null) {
          return "{Empty}";}
        else {
          // The name is looked up through the metaclass of object rather than through the class of
          // Data.
          string S = TObjectHelper.MethodName(Borland.Delphi.Units.System.MetaClassOf(typeof(object).TypeHandle), Code);
          // An empty resolved name is shown as {NIL}, producing "{NIL}.{NIL}".
          if (Borland.Delphi.Units.System.CompareStrings(S, "") == 0) {
            S = "{NIL}";
          }
          return "{NIL}." + S;
        }
      
      }
      else {
        return TObjectHelper.ClassInfo(Borland.Delphi.Units.System.ClassOf(Data)).FullName + "." + TObjectHelper.MethodName(Borland.Delphi.Units.System.MetaClassOf(typeof(object).TypeHandle), Code);
      }
    
    }
    
    /// <summary>
    /// A pair with only one field set is not empty; for example, Data set with Code null is not
    /// empty but still fails CanInvoke.
    /// </summary>
    public bool IsEmpty() {
      return Data == null && Code == null;
    }
    
    /// <summary>
    /// The cast picks the MemberInfo constructor, because a bare null would be ambiguous with the
    /// string overload.
    /// </summary>
    public static Borland.Delphi.TMethod Empty() {
      return new TMethod(null, (MemberInfo)null);
    }
    
    /// <summary>
    /// A null delegate or an empty invocation list gives Empty(). One entry gives its Target and
    /// Method, with a null Target for a static method. Two or more entries, as with a combined a +
    /// b, throw EMethodMultiError.
    /// </summary>
    public static implicit operator Borland.Delphi.TMethod (Delegate ADelegate) {
      if (ADelegate == null) {
        return Empty();}
      else {
        Delegate[] D = ADelegate.GetInvocationList();
        switch (D != null ? D.Length : 0) {
          case 0:
            return Empty();
          case 1:
            return new TMethod(D[0].Target, D[0].Method);
          default:
            throw new Borland.Delphi.EMethodMultiError(Borland.Delphi.Units.System.LoadTypeResString(typeof(Borland.Delphi.Units.System), "Borland.Delphi.System:SMethodMultiError"));
        }
      
      }
    
    }
    
    /// <summary>
    /// Both fields go through object.Equals, so the target's own Equals decides whether the Data
    /// values match, and two empty TMethods compare equal.
    /// </summary>
    public static bool operator == ([System.Runtime.InteropServices.In] TMethod ALeft, [System.Runtime.InteropServices.In] TMethod ARight) {
      return object.Equals(ALeft.Data, ARight.Data) && object.Equals(ALeft.Code, ARight.Code);
    }
    
    /// <summary>
    /// The exact negation of the equality test above.
    /// </summary>
    public static bool operator != ([System.Runtime.InteropServices.In] TMethod ALeft, [System.Runtime.InteropServices.In] TMethod ARight) {
      return !(object.Equals(ALeft.Data, ARight.Data) && object.Equals(ALeft.Code, ARight.Code));
    }
    
    static TMethod() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Records the original type that a class, struct or enum stands in for.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
  public class TAliasAttribute :  System.Attribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.TAliasAttribute.MetaClass Instance = new Borland.Delphi.TAliasAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TAliasAttribute).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TAliasAttribute).TypeHandle);
      }
      public virtual object Create(Type AOriginalType) {
        return new Borland.Delphi.TAliasAttribute(AOriginalType);
      }
    
    }
    
    
    /// <summary>
    /// Set once in the constructor and exposed read-only as OriginalType.
    /// </summary>
    private Type FOriginalType;
    public TAliasAttribute(Type AOriginalType) : base() {
      FOriginalType = AOriginalType;
    }
    
    [Browsable(false)]
    public Type OriginalType {
      get {
        return this.FOriginalType;
      }
    }
    
    static TAliasAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Marked as an alias of object, and GetImplType also returns typeof(object). It derives from the
  /// attribute class TUniqueTypeModifier.
  /// </summary>
  [TAlias(typeof(object))]
  public class IInterface :  Borland.Delphi.TUniqueTypeModifier {
    public static Type GetImplType() {
      return typeof(object);
    }
  }
  
  /// <summary>
  /// Attribute with no data. It has no AttributeUsage of its own, so the framework default applies:
  /// any target, at most once per target, inherited.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  public class TUniqueTypeModifier :  System.Attribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.TUniqueTypeModifier.MetaClass Instance = new Borland.Delphi.TUniqueTypeModifier.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TUniqueTypeModifier).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TUniqueTypeModifier).TypeHandle);
      }
      public virtual object Create() {
        return new Borland.Delphi.TUniqueTypeModifier();
      }
    
    }
    
    
    static TUniqueTypeModifier() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
  
  /// <summary>
  /// Records the element type for a struct or enum that represents a set.
  /// </summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Enum)]
  public class TSetElementTypeAttribute :  System.Attribute {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaClass :  TMetaClass {
      public static  Borland.Delphi.TSetElementTypeAttribute.MetaClass Instance = new Borland.Delphi.TSetElementTypeAttribute.MetaClass();
      public MetaClass () {
        FInstanceTypeHandle = typeof(Borland.Delphi.TSetElementTypeAttribute).TypeHandle;
      }
      static MetaClass() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TSetElementTypeAttribute).TypeHandle);
      }
      public virtual object Create(Type AElementType) {
        return new Borland.Delphi.TSetElementTypeAttribute(AElementType);
      }
    
    }
    
    
    /// <summary>
    /// Fixed at construction and read through ElementType.
    /// </summary>
    private Type FElementType;
    public TSetElementTypeAttribute(Type AElementType) : base() {
      FElementType = AElementType;
    }
    
    [Browsable(false)]
    public Type ElementType {
      get {
        return this.FElementType;
      }
    }
    
    /// <summary>
    /// Initializes Borland.Delphi.Units.System before this attribute is used.
    /// </summary>
    static TSetElementTypeAttribute() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
  }
}
