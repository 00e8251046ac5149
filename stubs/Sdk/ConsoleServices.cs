// Stand-in for the console's services, which the console hands to the forms it loads: the
// process-wide service container, the management group session and the related-items settings.
using System;
using System.ComponentModel.Design;
using Microsoft.EnterpriseManagement.Common;

namespace Microsoft.EnterpriseManagement.ConsoleFramework
{
    public static class FrameworkServices
    {
        static readonly ServiceContainer services = new ServiceContainer();

        /// <summary>
        /// Asked for IServiceContainer, gives the one container to which the host adds its
        /// services.
        /// </summary>
        public static object GetService(Type serviceType)
        {
            return services.GetService(serviceType);
        }
    }
}

namespace Microsoft.EnterpriseManagement.UI.Core.Connection
{
    public interface IManagementGroupSession
    {
        EnterpriseManagementGroup ManagementGroup { get; }
    }

    public class ManagementGroupSession : IManagementGroupSession
    {
        public ManagementGroupSession(EnterpriseManagementGroup managementGroup)
        {
            ManagementGroup = managementGroup;
        }

        public EnterpriseManagementGroup ManagementGroup { get; }
    }
}

namespace Microsoft.EnterpriseManagement.ServiceManager.Application.Common
{
    public interface IRelatedItemsConfiguration
    {
    }

    public class ConfigItemRelatedItemsConfiguration : IRelatedItemsConfiguration
    {
    }
}
