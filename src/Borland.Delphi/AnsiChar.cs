/*
 * Holds one byte as a character; the explicit casts pass it through unchanged, so
 * (byte)(AnsiChar)200 gives 200.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>A one-byte character, cast to and from its byte.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public struct AnsiChar
    {
        private byte FValue;

        public static explicit operator byte(AnsiChar Value)
        {
            return Value.FValue;
        }

        public static explicit operator AnsiChar(byte Value)
        {
            AnsiChar e;
            // FValue is the only field, so assigning it fully assigns e and lets e be returned.
            e.FValue = Value;
            return e;
        }
    }
}
