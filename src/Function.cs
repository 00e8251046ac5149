/*
 * Wraps the console's management group connection for the forms. It resolves stored objects from
 * form data items, lets the user pick instances of a class, and creates or removes relationship
 * instances through incremental discovery data. The connection is taken once in the constructor
 * and kept in mg, which every other method uses, while the management pack is fetched again by
 * name and KeyToken on each add or delete. Failures while picking or deleting are written to
 * LogErreur instead of thrown; AddRelashionship lets its own exceptions through to the caller.
 */
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
using Microsoft.EnterpriseManagement.UI.WpfControls;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;


namespace Solvelia.AssetManagement.Forms
{
    class Function
    {
        /// <summary>
        /// Set in the constructor from the console's service container. Every lookup and commit in
        /// this class runs against it.
        /// </summary>
        public EnterpriseManagementGroup mg;
        public string MPName = "Solvelia.AssetManagement.Classes";
        public string KeyToken = "0cfe2cf2a5c5d39a";
        /// <summary>
        /// RetrieveObject replaces this text with the full exception, while DeleteRelashionship
        /// appends only the message, so several deletion errors can pile up here.
        /// </summary>
        public string LogErreur = "";

        public Function()
        {
            this.mg = GetSession();
        }

        private EnterpriseManagementGroup GetSession()
        {
            IServiceContainer service = (IServiceContainer)FrameworkServices.GetService(typeof(IServiceContainer));
            IManagementGroupSession mgSession = (IManagementGroupSession)service.GetService(typeof(IManagementGroupSession));
            return mgSession.ManagementGroup;
        }

        public ManagementPack GetMP(string MPName)
        {
            return mg.ManagementPacks.GetManagementPack(MPName, KeyToken, new Version());
        }

        public EnterpriseManagementObject GetEnterpriseManagementObject(IDataItem dataItem)
        {
            EnterpriseManagementObject cemo;

            try
            {
                // Any failure is caught and turned into null: a null item, a missing $Id$, text
                // that is not a GUID, or a failed lookup. Callers test for null instead of
                // catching.
                cemo = mg.EntityObjects.GetObject<EnterpriseManagementObject>(new Guid(dataItem["$Id$"].ToString()), ObjectQueryOptions.Default);
            }
            catch (Exception e)
            {
                return null;
            }
            return cemo;
        }

        private EnterpriseManagementObject[] RetrieveObject(string classmpc, Dictionary<string, string> columns, ManagementPack mp)
        {
            EnterpriseManagementObject[] cemoTarget;

            ManagementPackClass mpc = mg.EntityTypes.GetClass(classmpc, mp);
            int i = 0;

            try
            {
                var filter = new InstancePickerDialog(mpc.Id);
                filter.ColumnDefinitions = columns;

                // Cancelling returns null. An exception, including one from the picker, is stored
                // in LogErreur and also returns null, so the caller cannot tell the two cases
                // apart.
                if ((bool)filter.ShowDialog())
                {

                    // Sized to the picked count, so every slot is filled in order by the loop
                    // using i.
                    cemoTarget = new EnterpriseManagementObject[filter.PickedInstances.Count];
                    foreach (var instance in filter.PickedInstances)
                    {
                        // An entry is null when its lookup fails, as for an object deleted since
                        // the picker listed it; the caller skips it.
                        cemoTarget[i] = GetEnterpriseManagementObject(instance);
                        i++;
                    }

                    return cemoTarget;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                LogErreur = e.ToString();
                return null;
            }
        }

        public void AddRelashionship(string target, string mprelashionship, EnterpriseManagementObject cemoSource, Dictionary<string, string> columns)
        {
            ManagementPack mp = GetMP(MPName);
            EnterpriseManagementObject[] cemoTarget;
            int i = 0;

            var mpcTarget = mg.EntityTypes.GetClass(target, mp);
            ManagementPackRelationship mpr = mg.EntityTypes.GetRelationshipClass(mprelashionship, mp);

            cemoTarget = RetrieveObject(target, columns, mp);

            // Null means the pick was cancelled or failed, and nothing is committed.
            if (cemoTarget != null)
            {
                // One relationship object is reused, with SetTarget changing its target on each
                // pass.
                var relationship = new CreatableEnterpriseManagementRelationshipObject(mg, mpr);
                relationship.SetSource(cemoSource);
                i = 0;
                // Each target is committed in its own discovery data, so targets committed before
                // an exception stay linked. For example, picks giving [A, null, C] make two
                // commits, A then C.
                for (; i < cemoTarget.Length; i++)
                {
                    if (cemoTarget[i] == null)
                        continue;
                    relationship.SetTarget(cemoTarget[i]);

                    IncrementalDiscoveryData data = new IncrementalDiscoveryData();
                    data.Add(cemoSource);
                    data.Add(cemoTarget[i]);
                    data.Add(relationship);
                    data.Commit(mg);
                }


            }
        }


        public void DeleteRelashionship(string mprelashionship, EnterpriseManagementObject cemoSource, EnterpriseManagementObject cemoTarget)
        {
            try
            {
                ManagementPack mp = GetMP(MPName);
                ManagementPackRelationship mpr = mg.EntityTypes.GetRelationshipClass(mprelashionship, mp);

                // The link to remove is described by a new object that carries only the type,
                // source and target, so callers must pass these in the direction of the
                // relationship type.
                var relationship = new CreatableEnterpriseManagementRelationshipObject(mg, mpr);
                relationship.SetSource(cemoSource);
                relationship.SetTarget(cemoTarget);

                // Use discovery data objects to submit the incremental discovery
                IncrementalDiscoveryData data = new IncrementalDiscoveryData();
                data.Add(cemoSource);
                data.Add(cemoTarget);
                // Remove marks the relationship for deletion, while the two endpoint objects are
                // added unchanged with it.
                data.Remove(relationship);
                data.Commit(mg);
            }
            catch (Exception e)
            {
                // Errors stop here, so the callers' catch blocks never see them and their refresh
                // still runs.
                LogErreur += e.Message;
            }
        }
    }
}
