// Stand-in for the console SDK's incremental discovery: collects objects and relationship
// instances to add or remove, and applies them to the in-memory management group on Commit.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EnterpriseManagement.Common;

namespace Microsoft.EnterpriseManagement.ConnectorFramework
{
    public class IncrementalDiscoveryData
    {
        readonly List<EnterpriseManagementObject> objects = new List<EnterpriseManagementObject>();
        readonly List<EnterpriseManagementRelationshipObject> added = new List<EnterpriseManagementRelationshipObject>();
        readonly List<EnterpriseManagementRelationshipObject> removed = new List<EnterpriseManagementRelationshipObject>();

        public void Add(EnterpriseManagementObject managementObject)
        {
            objects.Add(managementObject);
        }

        // A relationship is taken as it is now: setting another end afterwards adds another link.
        public void Add(EnterpriseManagementRelationshipObject relationship)
        {
            added.Add(Copy(relationship));
        }

        public void Remove(EnterpriseManagementRelationshipObject relationship)
        {
            removed.Add(Copy(relationship));
        }

        /// <summary>
        /// Stores the objects, adds each added link once and removes each removed link; nothing
        /// changes when an object or a relationship end is null.
        /// </summary>
        public void Commit(EnterpriseManagementGroup managementGroup)
        {
            if (objects.Contains(null) || added.Concat(removed).Any(r => r.SourceObject == null || r.TargetObject == null))
                throw new InvalidOperationException("The discovery data holds a null object or relationship end.");

            EntityObjectStore store = managementGroup.EntityObjects;
            foreach (EnterpriseManagementObject managementObject in objects)
                store.Objects[managementObject.Id] = managementObject;
            foreach (EnterpriseManagementRelationshipObject relationship in added)
                if (!store.Relationships.Any(relationship.SameLink))
                    store.Relationships.Add(relationship);
            foreach (EnterpriseManagementRelationshipObject relationship in removed)
                store.Relationships.RemoveAll(relationship.SameLink);
        }

        static EnterpriseManagementRelationshipObject Copy(EnterpriseManagementRelationshipObject relationship)
        {
            return new EnterpriseManagementRelationshipObject(relationship.RelationshipType, relationship.SourceObject, relationship.TargetObject);
        }
    }
}
