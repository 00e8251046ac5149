// Stand-in for the console SDK's management server: an in-memory management group that holds
// objects by id and the relationship instances between them, so that the forms' code runs where
// no management server is reachable. Only what the forms, the tests and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EnterpriseManagement.Configuration;

namespace Microsoft.EnterpriseManagement.Common
{
    public class EnterpriseManagementGroup
    {
        public ManagementPackStore ManagementPacks { get; } = new ManagementPackStore();
        public EntityTypeStore EntityTypes { get; } = new EntityTypeStore();
        public EntityObjectStore EntityObjects { get; } = new EntityObjectStore();
    }

    public class ManagementPackStore
    {
        readonly Dictionary<string, ManagementPack> packs = new Dictionary<string, ManagementPack>();

        /// <summary>
        /// Only the name selects the pack, and keyToken and version are ignored; an unknown name
        /// creates a new pack here, whereas the SDK fails for a pack that is not installed.
        /// </summary>
        public ManagementPack GetManagementPack(string name, string keyToken, Version version)
        {
            return ManagementPackElement.Named(packs, name, n => new ManagementPack(n));
        }
    }

    public class EntityTypeStore
    {
        readonly Dictionary<string, ManagementPackClass> classes = new Dictionary<string, ManagementPackClass>();
        readonly Dictionary<string, ManagementPackRelationship> relationships = new Dictionary<string, ManagementPackRelationship>();

        public ManagementPackClass GetClass(string name, ManagementPack managementPack)
        {
            // The managementPack argument is ignored, and any unknown name makes a new class
            // instead of failing as the SDK does.
            return ManagementPackElement.Named(classes, name, n => new ManagementPackClass(n));
        }

        public ManagementPackRelationship GetRelationshipClass(string name, ManagementPack managementPack)
        {
            return ManagementPackElement.Named(relationships, name, n => new ManagementPackRelationship(n));
        }
    }

    public class EntityObjectStore
    {
        internal readonly Dictionary<Guid, EnterpriseManagementObject> Objects = new Dictionary<Guid, EnterpriseManagementObject>();
        internal readonly List<EnterpriseManagementRelationshipObject> Relationships = new List<EnterpriseManagementRelationshipObject>();

        public T GetObject<T>(Guid id, ObjectQueryOptions options) where T : EnterpriseManagementObject
        {
            if (!Objects.TryGetValue(id, out EnterpriseManagementObject stored))
                throw new KeyNotFoundException("No object with id " + id + " is stored.");
            return (T)stored;
        }

        /// <summary>
        /// The relationship instances of which the object is the source or the target.
        /// </summary>
        public IList<EnterpriseManagementRelationshipObject> GetRelationshipObjects(Guid objectId)
        {
            return Relationships.Where(r => r.SourceObject.Id == objectId || r.TargetObject.Id == objectId).ToList();
        }
    }

    public class ObjectQueryOptions
    {
        public static readonly ObjectQueryOptions Default = new ObjectQueryOptions();
    }

    public interface IComposableProjection
    {
    }

    public class EnterpriseManagementObject
    {
        public EnterpriseManagementObject(ManagementPackClass managementPackClass)
        {
            Class = managementPackClass;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public ManagementPackClass Class { get; }
        /// <summary>
        /// Property values by property name, such as ServersDisplayName.
        /// </summary>
        public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
    }

    public class EnterpriseManagementRelationshipObject
    {
        public EnterpriseManagementRelationshipObject(ManagementPackRelationship relationshipType, EnterpriseManagementObject source, EnterpriseManagementObject target)
        {
            RelationshipType = relationshipType;
            SourceObject = source;
            TargetObject = target;
        }

        public ManagementPackRelationship RelationshipType { get; }
        public EnterpriseManagementObject SourceObject { get; protected set; }
        public EnterpriseManagementObject TargetObject { get; protected set; }

        internal bool SameLink(EnterpriseManagementRelationshipObject other)
        {
            return other.RelationshipType.Id == RelationshipType.Id && other.SourceObject.Id == SourceObject.Id && other.TargetObject.Id == TargetObject.Id;
        }
    }

    public class CreatableEnterpriseManagementRelationshipObject : EnterpriseManagementRelationshipObject
    {
        /// <summary>
        /// The managementGroup argument is ignored, and source and target stay null until SetSource
        /// and SetTarget are called.
        /// </summary>
        public CreatableEnterpriseManagementRelationshipObject(EnterpriseManagementGroup managementGroup, ManagementPackRelationship relationshipType)
            : base(relationshipType, null, null)
        {
        }

        public void SetSource(EnterpriseManagementObject source)
        {
            SourceObject = source;
        }

        public void SetTarget(EnterpriseManagementObject target)
        {
            TargetObject = target;
        }
    }
}

namespace Microsoft.EnterpriseManagement.Configuration
{
    /// <summary>
    /// A named definition; the group hands out one per name, so its Id stays the same.
    /// </summary>
    public abstract class ManagementPackElement
    {
        protected ManagementPackElement(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public Guid Id { get; } = Guid.NewGuid();

        internal static T Named<T>(Dictionary<string, T> known, string name, Func<string, T> create)
        {
            if (!known.TryGetValue(name, out T element))
                known[name] = element = create(name);
            return element;
        }
    }

    public class ManagementPack : ManagementPackElement
    {
        public ManagementPack(string name) : base(name) { }
    }

    public class ManagementPackClass : ManagementPackElement
    {
        public ManagementPackClass(string name) : base(name) { }
    }

    public class ManagementPackRelationship : ManagementPackElement
    {
        public ManagementPackRelationship(string name) : base(name) { }
    }
}
