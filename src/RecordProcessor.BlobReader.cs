/*
 * Decodes type entries from a metadata signature blob into reflection Type objects, following the
 * element-type encoding of ECMA-335. ReadType takes one element-type byte at a time through
 * ReadByte and skips sentinels and custom modifiers. It records a by-ref prefix, then maps the
 * remaining kind to a primitive type, a type resolved from the given Module, or a pointer or array
 * around a recursively read element. ReadCompressedUInt decodes the variable-length integers that
 * carry modifier and type tokens. All readers share the blob and position state and move position
 * past every byte they consume, so calls must follow the blob's own order.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class RecordProcessor
{
    private sealed partial class BlobReader
    {
        /// <summary>
        /// Element-type codes as they appear in the blob; these values match the ECMA-335
        /// element-type encoding for the same kinds.
        /// </summary>
        private const int KindEnd = 0x00;
        private const int KindVoid = 0x01;
        private const int KindBoolean = 0x02;
        private const int KindChar = 0x03;
        private const int KindSByte = 0x04;
        private const int KindByte = 0x05;
        private const int KindInt16 = 0x06;
        private const int KindUInt16 = 0x07;
        private const int KindInt32 = 0x08;
        private const int KindUInt32 = 0x09;
        private const int KindInt64 = 0x0A;
        private const int KindUInt64 = 0x0B;
        private const int KindSingle = 0x0C;
        private const int KindDouble = 0x0D;
        private const int KindString = 0x0E;
        private const int KindPointer = 0x0F;
        private const int KindByRef = 0x10;
        private const int KindValueType = 0x11;
        private const int KindClass = 0x12;
        private const int KindIntPtr = 0x18;
        private const int KindUIntPtr = 0x19;
        private const int KindObject = 0x1C;
        private const int KindSzArray = 0x1D;
        private const int KindCustomModifierRequired = 0x1F;
        private const int KindCustomModifierOptional = 0x20;
        private const int KindSentinel = 0x41;

        /// <summary>
        /// HRESULT carried by the COMException raised for an element kind that the switch below
        /// does not map.
        /// </summary>
        private const int UnsupportedElementHResult = -2146233785;

        /// <summary>
        /// Reads one complete type from the current position and leaves position just past it, so
        /// the caller can read the next signature item directly.
        /// </summary>
        public Type ReadType(Module module)
        {
            bool byRef = false;
            int kind;
            Type type;

            // Prefix bytes are consumed here before the real element kind; a by-ref marker is only
            // recorded, because it must wrap the finished type rather than its element.
            while (true)
            {
                kind = ReadByte();
                if (kind == KindSentinel)
                {
                    continue;
                }

                if (kind > KindCustomModifierOptional)
                {
                    type = module.ResolveType(0);
                    return byRef ? type.MakeByRefType() : type;
                }

                if (kind == KindByRef)
                {
                    byRef = true;
                    continue;
                }

                // A custom modifier is followed by a compressed type token, and reading that token
                // moves past the modifier without resolving it.
                if (kind == KindCustomModifierRequired || kind == KindCustomModifierOptional)
                {
                    ReadCompressedUInt();
                    continue;
                }

                break;
            }

            switch (kind)
            {
                case KindEnd:
                    type = null;
                    break;
                case KindVoid:
                    type = typeof(void);
                    break;
                case KindBoolean:
                    type = typeof(bool);
                    break;
                case KindChar:
                    type = typeof(char);
                    break;
                case KindSByte:
                    type = typeof(sbyte);
                    break;
                case KindByte:
                    type = typeof(byte);
                    break;
                case KindInt16:
                    type = typeof(short);
                    break;
                case KindUInt16:
                    type = typeof(ushort);
                    break;
                case KindInt32:
                    type = typeof(int);
                    break;
                case KindUInt32:
                    type = typeof(uint);
                    break;
                case KindInt64:
                    type = typeof(long);
                    break;
                case KindUInt64:
                    type = typeof(ulong);
                    break;
                case KindSingle:
                    type = typeof(float);
                    break;
                case KindDouble:
                    type = typeof(double);
                    break;
                case KindString:
                    type = typeof(string);
                    break;
                // Pointer and single-dimension array kinds are followed by their element type, so
                // the recursive call consumes those bytes as well; for example, 0x1D 0x08 yields
                // int[].
                case KindPointer:
                    type = ReadType(module).MakePointerType();
                    break;
                case KindValueType:
                case KindClass:
                {
                    // The token is a coded index: its low two bits choose the metadata table and
                    // the remaining bits give the row.
                    uint token = ReadCompressedUInt();
                    int table;
                    switch (token & 3u)
                    {
                        case 0u:
                            table = 0x02000000;
                            break;
                        case 1u:
                            table = 0x01000000;
                            break;
                        case 2u:
                            table = 0x1B000000;
                            break;
                        default:
                            table = 0;
                            break;
                    }
                    // For token 0x49, 0x49 & 3 is 1, which selects the TypeRef table 0x01000000,
                    // and 0x49 >> 2 is 18, so the module resolves 0x01000012.
                    type = module.ResolveType(table | (int)(token >> 2));
                    break;
                }
                case KindIntPtr:
                    type = typeof(IntPtr);
                    break;
                case KindUIntPtr:
                    type = typeof(UIntPtr);
                    break;
                case KindObject:
                    type = typeof(object);
                    break;
                case KindSzArray:
                    type = ReadType(module).MakeArrayType();
                    break;
                default:
                    throw new COMException(null, UnsupportedElementHResult);
            }

            // Applying by-ref last means the bytes 0x10 0x1D 0x08 give int[] passed by reference
            // rather than an array of by-ref ints.
            return byRef ? type.MakeByRefType() : type;
        }

        /// <summary>
        /// Decodes an ECMA-335 compressed unsigned integer stored big-endian in one, two or four
        /// bytes, with the length chosen by the top bits of the first byte, and advances position
        /// by that length.
        /// </summary>
        public uint ReadCompressedUInt()
        {
            byte first = blob[position];
            // When the high bit is clear, the byte itself is the value, from 0 to 127.
            if ((first & 0x80) == 0)
            {
                position++;
                return first;
            }

            // The pattern 10xxxxxx uses six bits from the first byte and eight from the next; 0x81
            // 0x23 gives 0x123, which is 291.
            if ((first & 0x40) == 0)
            {
                uint shortValue = ((uint)(first & 0x3F) << 8) + blob[position + 1];
                position += 2;
                return shortValue;
            }

            // Any other first byte takes the four-byte form, which keeps the low five bits of the
            // first byte as the top bits of a 29-bit value.
            uint value = ((uint)(first & 0x1F) << 24)
                + ((uint)blob[position + 1] << 16)
                + ((uint)blob[position + 2] << 8)
                + blob[position + 3];
            position += 4;
            return value;
        }

        /// <summary>
        /// Returns the byte at position and moves position past it.
        /// </summary>
        public byte ReadByte()
        {
            return blob[position++];
        }
    }
}
