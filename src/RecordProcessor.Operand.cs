/*
 * Represents values handled by the record processor as Operand objects. The base class offers
 * typed reads through Convert and field reads through reflection, and leaves pointer access for
 * subclasses to supply. WrapValue builds an operand from a raw object, and ToTypedValue
 * re-expresses an existing operand as another type; both first test for enums, then switch on the
 * TypeCode, then test specific types in a fixed order. IntPointerValue wraps a raw native address
 * and passes its field reads, field writes and pointer stores to a NativePointer accessor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class RecordProcessor
{
    private partial class IntPointerValue : Operand
    {
        /// <summary>
        /// Runs once before IntPointerValue is first used, so the shared cache of PointerReader
        /// delegates keyed by Type exists for every instance.
        /// </summary>
        static IntPointerValue()
        {
            cache = new Dictionary<Type, PointerReader>();
        }

        /// <summary>
        /// Field writes and reads are passed to the accessor built over the wrapped address rather
        /// than applied to a boxed object.
        /// </summary>
        public override void AssignField(FieldInfo field, object value)
        {
            accessor.WriteField(field, value);
        }

        public override object GetField(FieldInfo field)
        {
            return accessor.ReadField(field);
        }

        public override Operand Resolve()
        {
            return this;
        }

        /// <summary>
        /// The type argument is ignored; only the pointer reaches the accessor's Store.
        /// </summary>
        public override unsafe void SetPointerValue(void* pointer, Type type)
        {
            accessor.Store(pointer);
        }

        /// <summary>
        /// The IntPtr is turned into a raw pointer because NativePointer is built from a void*.
        /// </summary>
        public unsafe IntPointerValue(IntPtr address)
        {
            accessor = new NativePointer(address.ToPointer());
        }

        private unsafe delegate IntPtr PointerReader(void* pointer);
    }

    private abstract partial class Operand
    {
        public static readonly MethodInfo CachedMethod;
        public static readonly int Alignment;

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public abstract Operand Resolve();

        /// <summary>
        /// Throws InvalidOperationException by default, so only subclasses that override it have a
        /// child.
        /// </summary>
        public virtual Operand GetChild()
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// The default numeric getters convert the boxed GetValue() result with Convert. A double
        /// 3.7 yields 4 here, and a value out of range throws OverflowException.
        /// </summary>
        public virtual long GetInt64()
        {
            return Convert.ToInt64(GetValue());
        }

        public virtual bool IsSet()
        {
            return false;
        }

        public virtual double GetDouble()
        {
            return Convert.ToDouble(GetValue());
        }

        public virtual float GetSingle()
        {
            return Convert.ToSingle(GetValue());
        }

        public virtual void Flush()
        {
        }

        public virtual uint GetUInt32()
        {
            return Convert.ToUInt32(GetValue());
        }

        /// <summary>
        /// Throws InvalidOperationException unless a subclass overrides it.
        /// </summary>
        public virtual unsafe void SetPointerValue(void* pointer, Type type)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// When the stored value is a boxed primitive but the field belongs to a struct, the
        /// primitive cannot hold that field. The struct is instead copied from the memory at
        /// GetPointer() and the field is read from that copy. A null value reaches
        /// field.GetValue(null), which works only for static fields.
        /// </summary>
        public virtual object GetField(FieldInfo field)
        {
            object target = GetValue();
            if (target != null && field.DeclaringType.IsValueType && target.GetType().IsPrimitive)
            {
                target = Marshal.PtrToStructure(GetPointer(), field.DeclaringType);
            }
            return field.GetValue(target);
        }

        public virtual bool GetBoolean()
        {
            return Convert.ToBoolean(GetValue());
        }

        public static Operand WrapValue(object value, Type type)
        {
            // Enums are tested before the switch because GetTypeCode returns the underlying code,
            // so an enum over int would otherwise become a plain IntValue.
            if (type.IsEnum)
            {
                if (!(value is Enum))
                {
                    value = Enum.ToObject(type, value);
                }
                return new EnumValue(value);
            }

            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    // Each case converts with Convert. For Int32, a long 5 gives IntValue(5),
                    // while 5000000000 throws OverflowException.
                    return new BooleanValue(Convert.ToBoolean(value));
                case TypeCode.Char:
                    return new CharHolder(Convert.ToChar(value));
                case TypeCode.SByte:
                    return new SByteValue(Convert.ToSByte(value));
                case TypeCode.Byte:
                    return new ByteValue(Convert.ToByte(value));
                case TypeCode.Int16:
                    return new ShortOperand(Convert.ToInt16(value));
                case TypeCode.UInt16:
                    return new ShortMessage(Convert.ToUInt16(value));
                case TypeCode.Int32:
                    return new IntValue(Convert.ToInt32(value));
                case TypeCode.UInt32:
                    return new UInt32Value(Convert.ToUInt32(value));
                case TypeCode.Int64:
                    return new LongValue(Convert.ToInt64(value));
                case TypeCode.UInt64:
                    return new UInt64Value(Convert.ToUInt64(value));
                case TypeCode.Single:
                    return new FloatValue(Convert.ToSingle(value));
                case TypeCode.Double:
                    return new DoubleValue(Convert.ToDouble(value));
            }

            // IntPtr and UIntPtr have TypeCode Object, so they fall through the switch. They are
            // tested before IsValueType because they are structs and would otherwise become
            // GenericHandleWrapper.
            if (type == typeof(IntPtr))
            {
                // This unboxing cast needs a boxed IntPtr exactly; any other boxed type throws
                // InvalidCastException.
                return new IntPtrValue((IntPtr)value);
            }
            if (type == typeof(UIntPtr))
            {
                return new NativePointerValue((UIntPtr)value);
            }
            if (type.IsValueType)
            {
                return new GenericHandleWrapper(type, value);
            }
            // Pointer types are not value types, so they reach this test; value must be a boxed
            // System.Reflection.Pointer for Pointer.Unbox.
            if (type.IsPointer)
            {
                unsafe
                {
                    return new IntPtrValue(new IntPtr(Pointer.Unbox(value)));
                }
            }
            // These are exact type matches, so a derived type skips them and falls through to
            // ObjectValue.
            if (type == typeof(IntPointerValue))
            {
                return new IntPointerValue((IntPtr)value);
            }
            if (type == typeof(PointerHandle))
            {
                return new PointerHandle((IntPtr)value);
            }
            if (type == typeof(ObjectValue2))
            {
                return new ObjectValue2(value);
            }
            if (type == typeof(ComplexValue))
            {
                return new ComplexValue(value);
            }
            return new ObjectValue(value);
        }

        /// <summary>
        /// Throws InvalidOperationException by default. The struct path in GetField and the by-ref,
        /// IntPtr, UIntPtr and pointer cases of ToTypedValue need an override.
        /// </summary>
        public virtual IntPtr GetPointer()
        {
            throw new InvalidOperationException();
        }

        public virtual ulong GetUInt64()
        {
            return Convert.ToUInt64(GetValue());
        }

        public virtual int GetInt32()
        {
            return Convert.ToInt32(GetValue());
        }

        public virtual char GetChar()
        {
            return Convert.ToChar(GetValue());
        }

        public virtual sbyte GetSByte()
        {
            return Convert.ToSByte(GetValue());
        }

        public virtual unsafe Operand ToTypedValue(Type type)
        {
            // A by-ref type is reduced to its element type and wraps this operand's address, so it
            // never converts the value itself.
            if (type.IsByRef)
            {
                type = type.GetElementType();
                return new ByRefTarget(type, GetPointer());
            }

            if (type.IsEnum)
            {
                object value = GetValue();
                if (!(value is Enum))
                {
                    value = Enum.ToObject(type, value);
                }
                return new EnumValue(value);
            }

            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return new BooleanValue(GetBoolean());
                case TypeCode.Char:
                    return new CharHolder(GetChar());
                case TypeCode.SByte:
                    return new SByteValue(GetSByte());
                case TypeCode.Byte:
                    return new ByteValue(AsByte());
                case TypeCode.Int16:
                    return new ShortOperand(AsInt16());
                case TypeCode.UInt16:
                    return new ShortMessage(AsUInt16());
                case TypeCode.Int32:
                    return new IntValue(GetInt32());
                case TypeCode.UInt32:
                    return new UInt32Value(GetUInt32());
                case TypeCode.Int64:
                    return new LongValue(GetInt64());
                case TypeCode.UInt64:
                    return new UInt64Value(GetUInt64());
                case TypeCode.Single:
                    return new FloatValue(GetSingle());
                case TypeCode.Double:
                    return new DoubleValue(GetDouble());
            }

            if (type == typeof(IntPtr))
            {
                return new IntPtrValue(GetPointer());
            }
            if (type == typeof(UIntPtr))
            {
                IntPtr address = GetPointer();
                // Casting through the raw pointer reinterprets the address bits, so an IntPtr of
                // -1 becomes the largest UIntPtr.
                return new NativePointerValue((UIntPtr)address.ToPointer());
            }
            // FencedValue wraps this operand itself rather than its value. It is tested before
            // IsValueType so that it is not wrapped as a generic value.
            if (type == typeof(FencedValue))
            {
                return new FencedValue(this);
            }
            if (type.IsValueType)
            {
                return new GenericHandleWrapper(type, GetValue());
            }
            if (type.IsPointer)
            {
                return new IntPtrValue(GetPointer());
            }
            // Any remaining reference type keeps the boxed value unchanged in an ObjectValue.
            return new ObjectValue(GetValue());
        }
    }
}
