// Stand-in for the console's data items: the property bags that the console hands to a form as
// its DataContext, and that WPF binds by property name.
using System.Collections.Generic;
using System.Dynamic;

namespace Microsoft.EnterpriseManagement.UI.DataModel
{
    public interface IDataItem
    {
        /// <summary>
        /// The value of a property, or null for a property not set.
        /// </summary>
        object this[string propertyName] { get; set; }

        bool HasProperty(string propertyName);
    }
}

namespace Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters
{
    using Microsoft.EnterpriseManagement.UI.DataModel;

    public class BindableCachedDataItem<T> : DynamicObject, IDataItem
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                properties.TryGetValue(propertyName, out object value);
                return value;
            }
            set { properties[propertyName] = value; }
        }

        public bool HasProperty(string propertyName)
        {
            return properties.ContainsKey(propertyName);
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return properties.Keys;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }
    }
}
