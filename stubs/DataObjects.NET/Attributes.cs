// Stand-in for the DataObjects.NET persistence library: the attributes that mark persistent classes and properties.
using System;

namespace DataObjects.NET.Attributes
{
    /// <summary>The method or property runs inside a transaction (a nested one when a transaction is already open).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
    public sealed class TransactionalAttribute : Attribute
    {
        public TransactionalAttribute() : this(TransactionMode.Nested) { }
        public TransactionalAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }

    /// <summary>The property is ordinary code: it is neither stored nor generated.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotPersistentAttribute : Attribute { }

    /// <summary>Whether a (reference) field may hold null. Stored in the model only.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NullableAttribute : Attribute
    {
        public NullableAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    /// <summary>The length of a string column. Stored in the model only.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class LengthAttribute : Attribute
    {
        public LengthAttribute(int value) { Value = value; }
        public int Value { get; }
    }

    /// <summary>A persistent class without instances of its own; it still answers queries for its subclasses.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class AbstractAttribute : Attribute { }

    /// <summary>The property has one value per domain culture (see DataObject.GetProperty/SetProperty with a Culture).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TranslatableAttribute : Attribute { }
}
