// Alrato.Data (the program's own data layer over DataObjects.NET): one change of a persistent object, as reported
// in a batch by Alrato.Data.Services.EventService.AfterChanges.
using System;
using DataObjects.NET;

namespace Alrato.Data
{
    /// <summary>A change that is not a property set: the object was created or removed, or a collection changed.</summary>
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(DataObjects.NET.ObjectModel.Type dataObjectType, long dataObjectId, DataObject dataObject, ChangeKind kind)
        {
            DataObjectType = dataObjectType;
            DataObjectID = dataObjectId;
            DataObject = dataObject;
            Kind = kind;
        }

        /// <summary>The model type of the changed object; SourceType is the program's entity class.</summary>
        public DataObjects.NET.ObjectModel.Type DataObjectType { get; }

        public long DataObjectID { get; }

        /// <summary>The changed object (a removed object can no longer be changed).</summary>
        public DataObject DataObject { get; }

        public ChangeKind Kind { get; }

        /// <summary>True for property-level changes, which are AutoChangeEventArgs and carry the property name.</summary>
        public virtual bool IsAutoEvent => false;
    }

    /// <summary>One property set (from the DataObject property pipeline), with the property name and the new value.</summary>
    public class AutoChangeEventArgs : ChangeEventArgs
    {
        public AutoChangeEventArgs(DataObjects.NET.ObjectModel.Type dataObjectType, long dataObjectId, DataObject dataObject, string property, object newValue)
            : base(dataObjectType, dataObjectId, dataObject, ChangeKind.Changed)
        {
            Property = property;
            NewValue = newValue;
        }

        public string Property { get; }

        public object NewValue { get; }

        public override bool IsAutoEvent => true;
    }
}
