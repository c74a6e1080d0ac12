/*
 * Wraps a single value of the stack machine behind a handle that can be read as any primitive
 * type, have its fields read or written, and be rewrapped for a target Type. The base getters
 * convert whatever GetObject returns through System.Convert, while subclasses such as ShortValue
 * store the raw value and answer directly. CreateWrapper maps an existing handle to the handle
 * class for a target Type, and WrapObject does the same for a boxed value. When a handle holds a
 * primitive but the field belongs to a struct, field access treats that primitive as a native
 * address.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class StackMachine
{
  private abstract partial class ValueHandle
  {
    protected ValueHandle()
    {
    }
    /// <summary>
    /// Reads a field through reflection; when the declaring type is a struct but the held value is
    /// a primitive, that primitive is taken as an address, the struct is marshalled from it into a
    /// boxed copy, and the field is read from the copy. A null target reaches GetValue unchanged,
    /// which reflection accepts only for static fields.
    /// </summary>
    public virtual object GetFieldValue(FieldInfo field)
    {
      object target = GetObject();
      if (target != null)
      {
        if (field.DeclaringType.IsValueType)
        {
          if (target.GetType().IsPrimitive)
          {
            target = Marshal.PtrToStructure(GetIntPtr(), field.DeclaringType);
          }
        }
      }
      return field.GetValue(target);
    }
    public virtual void SetFieldValue(FieldInfo field, object value)
    {
      object target = GetObject();
      if (target != null)
      {
        if (field.DeclaringType.IsValueType)
        {
          if (target.GetType().IsPrimitive)
          {
            // Read-modify-write on native memory: copy the struct out, set the field on the boxed
            // copy, then write the whole struct back; passing true frees any substructures
            // previously stored at the address before overwriting.
            nint pointer;
            pointer = GetIntPtr();
            target = Marshal.PtrToStructure(pointer, field.DeclaringType);
            field.SetValue(target, value);
            Marshal.StructureToPtr(target, pointer, true);
            // Returning here is needed so the boxed copy is not written a second time by the
            // generic SetValue below.
            return;
          }
        }
      }
      field.SetValue(target, value);
    }
    /// <summary>
    /// These default getters rely on System.Convert, so a null object gives 0 or false, and
    /// out-of-range values throw OverflowException: a held 300 makes GetByte throw.
    /// </summary>
    public virtual bool GetBool()
    {
      return System.Convert.ToBoolean(GetObject());
    }
    public virtual bool GetBoolean()
    {
      return System.Convert.ToBoolean(GetObject());
    }
    public virtual byte GetByte()
    {
      return System.Convert.ToByte(GetObject());
    }
    public virtual char GetChar()
    {
      return System.Convert.ToChar(GetObject());
    }
    public virtual double GetDouble()
    {
      return System.Convert.ToDouble(GetObject());
    }
    public virtual short GetShort()
    {
      return System.Convert.ToInt16(GetObject());
    }
    public virtual int GetInt()
    {
      return System.Convert.ToInt32(GetObject());
    }
    public virtual long GetLong()
    {
      return System.Convert.ToInt64(GetObject());
    }
    /// <summary>
    /// Unless a subclass overrides them, these three throw InvalidOperationException, so the byref,
    /// nint, nuint and pointer paths of CreateWrapper work only on handles that can supply an
    /// address.
    /// </summary>
    public virtual nint GetIntPtr()
    {
      throw new System.InvalidOperationException();
    }
    public virtual StackMachine.ValueHandle GetNested()
    {
      throw new System.InvalidOperationException();
    }
    public virtual unsafe void CopyToPointer(void* pointer, System.Type type)
    {
      throw new System.InvalidOperationException();
    }
    public virtual unsafe StackMachine.ValueHandle CreateWrapper(System.Type type)
    {
      // The byref case must come first: it wraps the address of the referenced element rather than
      // a copy of the value.
      if (type.IsByRef)
      {
        type = type.GetElementType();
        return new StackMachine.ByRefValue(type, GetIntPtr());
      }
      // Enums are handled before the type-code switch because GetTypeCode reports an enum's
      // underlying type, such as Int32, which would turn the enum into a plain IntValue.
      if (type.IsEnum)
      {
        object value;
        value = this.GetObject();
        if (!(value is System.Enum))
        {
          // Turns a raw number into the enum type, so a held 2 becomes the boxed member of the
          // target enum whose value is 2.
          value = System.Enum.ToObject(type, value);
        }
        return new StackMachine.EnumValue(value);
      }
      System.TypeCode typeCode;
      typeCode = System.Type.GetTypeCode(type);
      switch (typeCode)
      {
        case System.TypeCode.Boolean:
          return new StackMachine.BoolValue(GetBoolean());
        case System.TypeCode.Char:
          return new StackMachine.CharValue(GetChar());
        case System.TypeCode.SByte:
          return new StackMachine.SByteValue(GetSByte());
        case System.TypeCode.Byte:
          return new StackMachine.ByteValue(GetByte());
        case System.TypeCode.Int16:
          return new StackMachine.ShortValue(GetShort());
        case System.TypeCode.UInt16:
          return new StackMachine.UShortValue(GetUShort());
        case System.TypeCode.Int32:
          return new StackMachine.IntValue(GetInt());
        case System.TypeCode.UInt32:
          return new StackMachine.UInt32Accessor(GetUInt());
        case System.TypeCode.Int64:
          return new StackMachine.LongValue(GetLong());
        case System.TypeCode.UInt64:
          return new StackMachine.UInt64Accessor(GetULong());
        case System.TypeCode.Single:
          return new StackMachine.FloatValue(AsSingle());
        case System.TypeCode.Double:
          return new StackMachine.DoubleValue(GetDouble());
      }
      // nint and nuint report TypeCode.Object, so they fall past the switch and are matched here
      // by exact type.
      if (type == typeof(nint))
      {
        return new StackMachine.Combiner(GetIntPtr());
      }
      if (type == typeof(nuint))
      {
        System.IntPtr pointer;
        pointer = GetIntPtr();
        // Reinterprets the same address bits as an unsigned native integer without any range
        // check.
        return new StackMachine.NativeUIntValue((System.UIntPtr)pointer.ToPointer());
      }
      if (type == typeof(StackMachine.BarrierAccessor))
      {
        // This wrapper type is built around the current handle itself rather than a value read
        // from it.
        return new StackMachine.BarrierAccessor(this);
      }
      if (type.IsValueType)
      {
        return new StackMachine.ReferenceValueWrapper(type, GetObject());
      }
      if (type.IsPointer)
      {
        return new StackMachine.Combiner(GetIntPtr());
      }
      return new StackMachine.ObjectValue(GetObject());
    }
    /// <summary>
    /// Mirrors CreateWrapper but starts from a boxed value; it has no byref case, and it checks
    /// several specific wrapper types only after the general value-type and pointer tests.
    /// </summary>
    public static unsafe StackMachine.ValueHandle WrapObject(object value, System.Type type)
    {
      if (type.IsEnum)
      {
        if (!(value is System.Enum))
        {
          value = System.Enum.ToObject(type, value);
        }
        return new StackMachine.EnumValue(value);
      }
      System.TypeCode typeCode;
      typeCode = System.Type.GetTypeCode(type);
      switch (typeCode)
      {
        case System.TypeCode.Boolean:
          return new StackMachine.BoolValue(System.Convert.ToBoolean(value));
        case System.TypeCode.Char:
          return new StackMachine.CharValue(System.Convert.ToChar(value));
        case System.TypeCode.SByte:
          return new StackMachine.SByteValue(System.Convert.ToSByte(value));
        case System.TypeCode.Byte:
          return new StackMachine.ByteValue(System.Convert.ToByte(value));
        case System.TypeCode.Int16:
          return new StackMachine.ShortValue(System.Convert.ToInt16(value));
        case System.TypeCode.UInt16:
          return new StackMachine.UShortValue(System.Convert.ToUInt16(value));
        case System.TypeCode.Int32:
          return new StackMachine.IntValue(System.Convert.ToInt32(value));
        case System.TypeCode.UInt32:
          return new StackMachine.UInt32Accessor(System.Convert.ToUInt32(value));
        case System.TypeCode.Int64:
          return new StackMachine.LongValue(System.Convert.ToInt64(value));
        case System.TypeCode.UInt64:
          return new StackMachine.UInt64Accessor(System.Convert.ToUInt64(value));
        case System.TypeCode.Single:
          return new StackMachine.FloatValue(System.Convert.ToSingle(value));
        case System.TypeCode.Double:
          return new StackMachine.DoubleValue(System.Convert.ToDouble(value));
      }
      if (type == typeof(nint))
      {
        // An unboxing cast requires the box to hold exactly nint; a boxed int here throws
        // InvalidCastException.
        return new StackMachine.Combiner((nint)value);
      }
      if (type == typeof(nuint))
      {
        return new StackMachine.NativeUIntValue((nuint)value);
      }
      if (type.IsValueType)
      {
        return new StackMachine.ReferenceValueWrapper(type, value);
      }
      if (type.IsPointer)
      {
        // Pointer values arrive boxed as System.Reflection.Pointer, which Unbox turns back into a
        // raw address.
        return new StackMachine.Combiner(new System.IntPtr(System.Reflection.Pointer.Unbox(value)));
      }
      if (type == typeof(StackMachine.FieldAccessorWrapper))
      {
        return new StackMachine.FieldAccessorWrapper((nint)value);
      }
      if (type == typeof(StackMachine.PointerAccessor))
      {
        return new StackMachine.PointerAccessor((nint)value);
      }
      if (type == typeof(StackMachine.InstanceValue))
      {
        return new StackMachine.InstanceValue(value);
      }
      if (type == typeof(StackMachine.BoxedValue))
      {
        return new StackMachine.BoxedValue(value);
      }
      return new StackMachine.ObjectValue(value);
    }
    public virtual sbyte GetSByte()
    {
      return System.Convert.ToSByte(GetObject());
    }
    public virtual uint GetUInt()
    {
      return System.Convert.ToUInt32(GetObject());
    }
    public virtual ulong GetULong()
    {
      return System.Convert.ToUInt64(GetObject());
    }
    static unsafe ValueHandle()
    {
      // Caches the native pointer width: 8 in a 64-bit process, 4 in a 32-bit one.
      DefaultSize = System.IntPtr.Size;
      MethodInfo[] methods;
      // Scans the public methods for the first one taking two parameters whose first is void*;
      // CopyToPointer has that shape. If none matches, ConvertMethod keeps its default value.
      methods = typeof(StackMachine.ValueHandle).GetMethods();
      int index = 0, count = methods.Length;
      while (index < count)
      {
        MethodInfo method;
        method = methods[index];
        System.Reflection.ParameterInfo[] parameters;
        parameters = method.GetParameters();
        if (parameters.Length == 2 && parameters[0].ParameterType == typeof(void*))
        {
          ConvertMethod = method;
          break;
        }
        index++;
      }
    }
    /// <summary>
    /// Does nothing by default, so callers can call it on any handle.
    /// </summary>
    public virtual void Release()
    {
    }
    public virtual ushort GetUShort()
    {
      return System.Convert.ToUInt16(GetObject());
    }
    public virtual float AsSingle()
    {
      return System.Convert.ToSingle(GetObject());
    }
  }
  private sealed partial class ShortValue : StackMachine.ValueBase
  {
    /// <summary>
    /// Holds the value itself; GetObject boxes it as a short.
    /// </summary>
    private short shortValue;
    public override short GetShort()
    {
      return shortValue;
    }
    public override int GetInt()
    {
      return shortValue;
    }
    public override object GetObject()
    {
      return shortValue;
    }
    /// <summary>
    /// Narrowing casts, which in the default unchecked context keep the low bits: 300 gives 44 as
    /// sbyte, and -1 gives 65535 as ushort. GetByte is not overridden, so it goes through Convert
    /// and throws on -1.
    /// </summary>
    public override sbyte GetSByte()
    {
      return (sbyte)shortValue;
    }
    public override ushort GetUShort()
    {
      return (ushort)shortValue;
    }
    public override long GetLong()
    {
      return shortValue;
    }
    /// <summary>
    /// The copy is an IntValue holding the same number widened to int, not another ShortValue.
    /// </summary>
    public override StackMachine.ValueHandle Clone()
    {
      return new StackMachine.IntValue(shortValue);
    }
  }
}
