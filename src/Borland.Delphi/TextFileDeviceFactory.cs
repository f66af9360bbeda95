/*
 * Opens and closes disk files for a Delphi-style Text record, storing a StreamReader or
 * StreamWriter on it and keeping its Mode current. Open chooses reading or writing from the
 * requested mode and records that mode. Close releases whichever stream is held and marks the
 * record fmClosed. The other members forward to TObjectHelper to give the class the TObject-style
 * surface, and the nested meta-class supplies a singleton that creates factory instances.
 */
using System;
using System.Reflection;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    class TextFileDeviceFactory : ITextDeviceFactory
    {
        /// <summary>
        /// Only fmInput, fmOutput and fmInOut are acted on; any other value leaves t unchanged and
        /// still returns 0. If the file cannot be opened, the stream constructor throws, the
        /// exception escapes, and t.Mode keeps its old value.
        /// </summary>
        public int Open(Borland.Delphi.Text t, UInt16 Mode)
        {
            int Result;
            Result = 0;
            if ( ((Mode == Borland.Delphi.Units.System.fmInput) || (Mode == Borland.Delphi.Units.System.fmOutput)) || (Mode == Borland.Delphi.Units.System.fmInOut) )
            {
                if ( Mode == Borland.Delphi.Units.System.fmInput )
                {
                    // Decodes with the ANSI encoding unless a byte order mark at the start of the
                    // file indicates another encoding. The writer slot is cleared.
                    t.Reader = new System.IO.StreamReader(t.Filename, Borland.Delphi.Units.System.AnsiEncoding, true);
                    t.Writer = null;
                }
                else
                if ( ((Mode & Borland.Delphi.Units.System.fmOutput) == Borland.Delphi.Units.System.fmOutput) )
                {
                    // Append is true only for fmInOut, so fmInOut adds to the end of an existing
                    // file, while fmOutput overwrites it. In both cases a missing file is created.
                    t.Writer = new System.IO.StreamWriter(t.Filename, Mode == Borland.Delphi.Units.System.fmInOut, Borland.Delphi.Units.System.AnsiEncoding);
                    t.Reader = null;
                }
                // Result is still 0 here, so the mode just opened is always stored on t.
                if ( Result == 0 )
                {
                    t.Mode = Mode;
                }
            }
            return Result;
        }

        /// <summary>
        /// Calling this on a record that is already closed only resets the fields again and returns
        /// 0.
        /// </summary>
        public int Close(Text t)
        {
            int Result;
            if ( t.Reader != null )
                ((System.IO.StreamReader)t.Reader).BaseStream.Close();
            if ( t.Writer != null )
                t.Writer.Close();
            t.Reader = null;
            t.Writer = null;
            t.Mode = Borland.Delphi.Units.System.fmClosed;
            Result = 0;
            return Result;
        }

        public TextFileDeviceFactory()
        {
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TMetaClass))]
        public TMetaClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static methods below take the meta-class singleton as Self and forward it to
        /// TObjectHelper, acting as class-level counterparts of the instance methods.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(TextFileDeviceFactory.MetaTextFileDeviceFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TextFileDeviceFactory.MetaTextFileDeviceFactory Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(TMetaClass))]
        public static TMetaClass ClassParent(TextFileDeviceFactory.MetaTextFileDeviceFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(TextFileDeviceFactory.MetaTextFileDeviceFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TextFileDeviceFactory.MetaTextFileDeviceFactory Self, TMetaClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(TextFileDeviceFactory.MetaTextFileDeviceFactory Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TextFileDeviceFactory.MetaTextFileDeviceFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TextFileDeviceFactory()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [CLSCompliant(false)]
        protected internal class MetaTextFileDeviceFactory : Borland.Delphi.TMetaClass
        {
            public static TextFileDeviceFactory.MetaTextFileDeviceFactory Instance;
            public MetaTextFileDeviceFactory()
            {
                this.FInstanceTypeHandle = typeof(TextFileDeviceFactory).TypeHandle;
            }
            static MetaTextFileDeviceFactory()
            {
                // Instance is assigned before the factory's static constructor is forced, and that
                // constructor in turn forces the System unit's initializer.
                Instance = new TextFileDeviceFactory.MetaTextFileDeviceFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextFileDeviceFactory).TypeHandle);
            }
            /// <summary>
            /// Returns the new factory typed as Object; callers cast it to the type or interface
            /// they need.
            /// </summary>
            public virtual Object Create()
            {
                Object result = new TextFileDeviceFactory();
                return result;
            }
        }
    }
}
