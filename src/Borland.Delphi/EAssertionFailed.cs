/*
 * An assertion exception that derives from Exception itself, not from ERuntimeError, and adds
 * three public fields for the failed check.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EAssertionFailed : Exception
    {
        /// <summary>
        /// No constructor sets ShortMessage, Filename or LineNumber, so they stay null, null and 0
        /// until a caller assigns them.
        /// </summary>
        public string ShortMessage;
        public string Filename;
        public int LineNumber;

        static EAssertionFailed()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EAssertionFailed()
            : base()
        {
        }

        public EAssertionFailed(string message)
            : base(message)
        {
        }

        public EAssertionFailed(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
