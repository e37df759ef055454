/*
 * Watches data object events for a session, but acts only on property assignments; every other
 * watcher callback is an empty virtual hook. When a field carrying BlockDeletionAttribute is set
 * to null on an object that is not itself being removed, the reference the field holds is read
 * with security checks off. If that referenced object is in the middle of removal, an
 * ObjectIsInUseException stops the assignment. The class is abstract, so a concrete subclass
 * supplies the rest of the service and may override any hook. An override of
 * OnDataObjectSetProperty that skips the base call loses this guard.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using DataObjects.NET.Indexing;
using DataObjects.NET.Integrity;
using DataObjects.NET.Metadata;
using DataObjects.NET.Operations;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;

namespace Alrato.Ff.Core.Services
{
    public abstract class BlockDeletionService : DataService, IDataObjectEventWatcher
    {
        #region Implementation of IDataObjectEventWatcher

        /// <summary>
        /// Every hook is Transactional and virtual with an empty body, so a subclass can attach
        /// behaviour to one event without touching the others.
        /// </summary>
        [Transactional]
        public virtual void OnDataObjectCreated(DataObject dataObject)
        {
        }

        [Transactional]
        public virtual void OnDataObjectPersisted(DataObject dataObject)
        {
        }

        [Transactional]
        public virtual void OnDataObjectRemove(DataObject dataObject)
        {
        }

        [Transactional]
        public virtual void OnDataObjectBeforeReload(DataObject dataObject, ref bool skipReload)
        {
        }

        [Transactional]
        public virtual void OnDataObjectLoad(DataObject dataObject, bool reload)
        {
        }

        [Transactional]
        public virtual void OnDataObjectSerializeIdentity(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer, SerializationInfo info, StreamingContext context)
        {
        }

        [Transactional]
        public virtual void OnDataObjectDeserializeIdentity(DataObject dataObject, ref DataObject deserializationResult, DataObjects.NET.Serialization.Serializer serializer, SerializationInfo info, StreamingContext context)
        {
        }

        [Transactional]
        public virtual void OnDataObjectSerializing(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer, SerializationInfo info, StreamingContext context, Hashtable fields)
        {
        }

        [Transactional]
        public virtual void OnDataObjectDeserializing(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer, SerializationInfo info, StreamingContext context, Hashtable fields)
        {
        }

        [Transactional]
        public virtual void OnDataObjectPropertyDeserializationError(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer, SerializationInfo info, StreamingContext context, string propertyName, Culture culture, Exception exception)
        {
        }

        [Transactional]
        public virtual void OnDataObjectDeserialized(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer)
        {
        }

        [Transactional]
        public virtual void OnDataObjectGraphDeserialized(DataObject dataObject, DataObjects.NET.Serialization.Serializer serializer)
        {
        }

        [Transactional]
        public virtual void OnDataObjectGetProperty(DataObject dataObject, string name, Culture culture, object value)
        {
        }

        [Transactional]
        public virtual void OnDataObjectSetProperty(DataObject dataObject, string name, Culture culture, object value)
        {
            // Only clearing a reference matters here; assigning any non-null value, including a
            // different object, passes straight through.
            if (value != null)
            {
                return;
            }

            // Fields without BlockDeletionAttribute are ignored, so for ordinary properties the
            // cost is just this metadata lookup.
            if (dataObject.Type.Fields[name].GetAttribute(typeof(BlockDeletionAttribute)) == null)
            {
                return;
            }

            // An object that is itself being removed may have its references cleared freely, so
            // the block applies only to edits of objects that stay.
            if (dataObject.IsRemoving)
            {
                return;
            }

            // Security is disabled for this read so that permission checks on the field cannot
            // refuse it.
            using (CreateSecurityDisabler())
            {
                // A field that holds no object, or holds a value that is not a DataObject, yields
                // null here and the assignment is allowed.
                var referencedObject = dataObject.GetProperty(name) as DataObject;

                if (referencedObject != null)
                {
                    if (referencedObject.IsRemoving)
                    {
                        throw new ObjectIsInUseException(referencedObject);
                    }
                }
            }
        }

        [Transactional]
        public virtual void OnDataObjectPropertyChanged(DataObject dataObject, string name, Culture culture, object value)
        {
        }

        [Transactional]
        public virtual void OnDataObjectPropertyContentChanging(DataObject dataObject, string name, Culture culture, object value)
        {
        }

        [Transactional]
        public virtual void OnDataObjectPropertyContentChanged(DataObject dataObject, string name, Culture culture, object value)
        {
        }

        #endregion
    }


}
