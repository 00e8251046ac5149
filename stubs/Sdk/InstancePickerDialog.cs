// Stand-in for the console's instance picker. With no window to show, it lists the session's
// objects of the class on standard output, numbered, under the column headers, and reads the
// chosen numbers from standard input; a blank line or the end of input cancels.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;

namespace Microsoft.EnterpriseManagement.UI.WpfControls
{
    public class InstancePickerDialog
    {
        readonly Guid classId;

        public InstancePickerDialog(Guid classId)
        {
            this.classId = classId;
        }

        /// <summary>
        /// Property path to column header, such as "ServersStatus.DisplayName" to "Status".
        /// </summary>
        public Dictionary<string, string> ColumnDefinitions { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// One data item for each picked object, carrying its $Id$.
        /// </summary>
        public IList<IDataItem> PickedInstances { get; } = new List<IDataItem>();

        public bool? ShowDialog()
        {
            IServiceContainer services = (IServiceContainer)FrameworkServices.GetService(typeof(IServiceContainer));
            EnterpriseManagementGroup managementGroup = ((IManagementGroupSession)services.GetService(typeof(IManagementGroupSession))).ManagementGroup;
            List<EnterpriseManagementObject> candidates = managementGroup.EntityObjects.Objects.Values.Where(o => o.Class.Id == classId).ToList();

            Console.WriteLine("#\t" + string.Join("\t", ColumnDefinitions.Values));
            for (int i = 0; i < candidates.Count; i++)
                Console.WriteLine((i + 1) + "\t" + string.Join("\t", ColumnDefinitions.Keys.Select(path => ValueAt(candidates[i], path))));

            string line = Console.ReadLine();
            if (string.IsNullOrWhiteSpace(line))
                return false;
            foreach (string number in line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var picked = new BindableCachedDataItem<IComposableProjection>();
                picked["$Id$"] = candidates[int.Parse(number) - 1].Id;
                PickedInstances.Add(picked);
            }
            return true;
        }

        // Follows a path such as "ServersSite.DisplayName" through related objects; a plain value
        // stands for its own display name.
        static object ValueAt(EnterpriseManagementObject managementObject, string path)
        {
            object value = managementObject;
            foreach (string name in path.Split('.'))
                if (value is EnterpriseManagementObject owner)
                    owner.Values.TryGetValue(name, out value);
            return value;
        }
    }
}
