/*
 * The attribute constructors here keep none of their arguments, so reflection can tell only that
 * an attribute is present. The structs and enums carry no data, and the delegates give callback
 * shapes.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

// The plainest declarations of the unit Borland.Delphi.System: attributes, value types and
// interfaces that System.cs names without using their members, and its delegates.
namespace Borland.Delphi
{
    public class TUnitNameAttribute : System.Attribute
    {
        /// <summary>
        /// AUnitName is dropped, so code reading [TUnitName("Borland.Delphi.System")] back through
        /// reflection gets no unit name.
        /// </summary>
        public TUnitNameAttribute(string AUnitName)
        {
        }
    }

    public class TMethodAttribute : System.Attribute
    {
        /// <summary>
        /// AFlags is dropped; the attribute keeps no state.
        /// </summary>
        public TMethodAttribute(uint AFlags)
        {
        }
    }

    public class TAliasTypeAttribute : System.Attribute
    {
        /// <summary>
        /// AType is dropped; the attribute keeps no state.
        /// </summary>
        public TAliasTypeAttribute(Type AType)
        {
        }
    }

    public class ExtendedAttribute : System.Attribute { }
    public class TClassHelperAttribute : System.Attribute { }
    public class TClassRefAttribute : System.Attribute { }
    public class TIdentifierAttribute : System.Attribute { }
    public class TShortStringAttribute : System.Attribute { }
    public class TConstantParamAttribute : System.Attribute { }
    public class TPackageAttribute : System.Attribute { }
    public class TLibraryAttribute : System.Attribute { }
    /// <summary>
    /// It inherits TSubrangeAttribute's AttributeUsage, so it too may be placed only on enums.
    /// </summary>
    public class TUInt32SubrangeAttribute : TSubrangeAttribute { }
    public class TAliasTypeBase { }

    /// <summary>
    /// These structs have no fields, so all values of one type are equal to its default.
    /// </summary>
    public struct NativeInt { }
    public struct NativeUInt { }
    public struct ByteBool { }
    public struct WordBool { }
    public struct LongBool { }
    public struct Currency { }
    public struct TDateTime { }
    public struct TFileRec { }
    public struct TPackageFlags { }
    /// <summary>
    /// With no members, these enums name no values; a variable of one holds 0 unless a cast sets
    /// another number.
    /// </summary>
    public enum TPackageFlag { }
    public enum TTextLineBreakStyle { }

    public interface IFreeNotify { }
    public interface IProxySystemSupport { }

    public delegate void _FinalizeHandler();
    public delegate void TVCLFreeNotify(Object Instance);
    public delegate string TVCLGetClassName(Object AClass);
    public delegate void TVCLInitLocaleOverride();
}
