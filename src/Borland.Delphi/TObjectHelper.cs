/*
 * Gives TObject's class methods as static helpers over objects and TMetaClass values. ClassInfo
 * turns a metaclass into a .NET Type, preferring FDelegator over the type handle, and ClassName,
 * ClassNameIs, ClassParent, InheritsFrom and MethodAddress build on it through reflection.
 * Dispatch sends a message to the object's method whose MessageMethodAttribute carries the
 * message's ID.
 */
using System;
using System.Reflection;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The class methods of TObject, for objects and for their metaclasses.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TObjectHelper
    {
        /// <summary>
        /// Takes public and non-public, instance and static members; without DeclaredOnly,
        /// GetMethods also returns inherited public and protected methods, but not private ones of
        /// base classes.
        /// </summary>
        internal const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static TObjectHelper()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }

        public static void Free(Object Self)
        {
            // Free only disposes: an object without IDisposable, or a null Self, makes the cast
            // give null and nothing happens.
            IDisposable lDisposable = Self as IDisposable;
            if (lDisposable != null)
                lDisposable.Dispose();
        }

        public static TMetaClass ClassType(Object Self)
        {
            return Borland.Delphi.Units.System.ClassOf(Self);
        }

        public static Type ClassInfo(TMetaClass Self)
        {
            if (Self.FDelegator != null)
                return Self.FDelegator;
            return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
        }

        public static string ClassName(TMetaClass Self)
        {
            return ClassInfo(Self).Name;
        }

        public static bool ClassNameIs(TMetaClass Self, string Name)
        {
            // Ordinal and case-insensitive, so a metaclass of ERuntimeError matches
            // "eruntimeerror".
            return string.Compare(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static TMetaClass ClassParent(TMetaClass Self)
        {
            // A parent stored in the metaclass wins; otherwise it is the metaclass of the base
            // type, and null for a type with no base type, such as Object.
            if (Self.FClassParent != null)
                return Self.FClassParent;
            Type lParent = ClassInfo(Self).BaseType;
            return lParent == null ? null : Borland.Delphi.Units.System.MetaClassOf(lParent.TypeHandle);
        }

        public static bool InheritsFrom(TMetaClass Self, TMetaClass AClass)
        {
            // Starts at Self itself, so InheritsFrom(X, X) is true, then climbs ClassParent until
            // null, comparing the resolved Types.
            for (TMetaClass lClass = Self; lClass != null; lClass = ClassParent(lClass))
                if (ClassInfo(lClass) == ClassInfo(AClass))
                    return true;
            return false;
        }

        public static MemberInfo MethodAddress(TMetaClass Self, string AName)
        {
            // Returns the first method whose name matches, ignoring case; with overloads, it is
            // whichever of them GetMethods lists first.
            foreach (MethodInfo lMethod in ClassInfo(Self).GetMethods(AllMembers))
                if (string.Compare(lMethod.Name, AName, StringComparison.OrdinalIgnoreCase) == 0)
                    return lMethod;
            return null;
        }

        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            // A null method gives the empty string rather than an exception.
            return ACode == null ? "" : ACode.Name;
        }

        public static Object FieldAddress(Object Self, string AName)
        {
            // Matches the field name ignoring case and returns the field's current value, not a
            // reference to it; a name with no field gives null.
            FieldInfo lField = Self.GetType().GetField(AName, AllMembers | BindingFlags.IgnoreCase);
            return lField == null ? null : lField.GetValue(Self);
        }

        /// <remarks><para>Calls the method marked with the message's ID by a MessageMethodAttribute.</para></remarks>
        public static void Dispatch(Object Self, ref Object Message)
        {
            // Only the first method found whose attribute ID matches is called; with no match
            // nothing runs and Message stays as it was.
            int lID = Borland.Delphi.Units.System.GetMessageID(Message);
            foreach (MethodInfo lMethod in Self.GetType().GetMethods(AllMembers))
            {
                MessageMethodAttribute lAttribute = Attribute.GetCustomAttribute(lMethod, typeof(MessageMethodAttribute)) as MessageMethodAttribute;
                if (lAttribute != null && lAttribute.ID == lID)
                {
                    // The message is the single argument; copying lArgs[0] back afterwards hands a
                    // by-ref parameter's new value to the caller.
                    Object[] lArgs = new Object[] { Message };
                    lMethod.Invoke(Self, lArgs);
                    Message = lArgs[0];
                    return;
                }
            }
        }
    }
}
