/*
 * Gives RecordProcessor two kinds of Operand: one reads a typed value straight from an unmanaged
 * address, and one holds another Operand as its value. ByRefTarget chooses how to read from the
 * TypeCode of valueType, and uses Marshal.PtrToStructure for any other value type. ComplexValue
 * passes its wrapped operand back from both GetValue and Clone.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Amos;


using Microsoft.VisualBasic.CompilerServices;


public partial class RecordProcessor
{
    private sealed partial class ByRefTarget : Operand
    {
        public override unsafe object GetValue()
        {
            // Each primitive case reads exactly the width of its type at address and boxes the
            // result.
            switch (Type.GetTypeCode(valueType))
            {
                case TypeCode.Char:
                    return (char)(*(ushort*)(void*)address);
                case TypeCode.SByte:
                    return *(sbyte*)(void*)address;
                case TypeCode.Byte:
                    return *(byte*)(void*)address;
                case TypeCode.Int16:
                    return *(short*)(void*)address;
                case TypeCode.UInt16:
                    return *(ushort*)(void*)address;
                case TypeCode.Int32:
                    return *(int*)(void*)address;
                case TypeCode.UInt32:
                    return *(uint*)(void*)address;
                case TypeCode.Int64:
                    return *(long*)(void*)address;
                case TypeCode.UInt64:
                    // The 64 bits are read as a long and recast, so the same bits come back as a
                    // ulong in the default unchecked context.
                    return (ulong)(*(long*)(void*)address);
                case TypeCode.Single:
                    return *(float*)(void*)address;
                case TypeCode.Double:
                    return *(double*)(void*)address;
            }
            // Other value types, such as Decimal, DateTime and Boolean, are copied out through
            // marshalling. Reference types, including String, fall through to the exception.
            if (valueType.IsValueType)
            {
                return Marshal.PtrToStructure(address, valueType);
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// The typed getters below ignore valueType, so the caller must already know what the
        /// address holds.
        /// </summary>
        public override unsafe char GetChar()
        {
            return (char)(*(ushort*)(void*)address);
        }

        public override unsafe short AsInt16()
        {
            return *(short*)(void*)address;
        }

        public override unsafe long GetInt64()
        {
            return *(long*)(void*)address;
        }

        public override unsafe sbyte GetSByte()
        {
            return *(sbyte*)(void*)address;
        }

        public override Operand Clone()
        {
            // The copy points at the same address, so both operands read the same memory.
            return new ByRefTarget(valueType, address);
        }

        internal unsafe delegate void CopyCallback(void* source, void* destination);
    }

    private sealed class ComplexValue : Operand
    {
        private Operand inner;

        public override void SetValue(object value)
        {
            inner = (Operand)value;
        }

        public override Operand Clone()
        {
            // Returns the wrapped instance itself rather than a copy.
            return inner;
        }

        public override object GetValue()
        {
            return inner;
        }

        public ComplexValue(object value)
        {
            inner = (Operand)value;
        }
    }

    private sealed partial class BlobReader
    {
        private int position;
        private byte[] blob;
    }
}
