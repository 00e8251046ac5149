/*
 * Names of management pack elements used by the forms. Relationship type names are looked up by
 * Function through GetRelationshipClass, and class names through GetClass to choose what the
 * instance picker lists. Lookups go by this exact text, so each value must match the name declared
 * in the management pack.
 */
using System.Resources;
using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
using System.ComponentModel.Design;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.UI.FormsInfra;
using Microsoft.EnterpriseManagement.ConnectorFramework;

namespace Solvelia.AssetManagement.Forms
{
    /// <summary>
    /// The relationship names are const, so their text is copied into calling code at compile time.
    /// The class names are static readonly fields, read at run time.
    /// </summary>
    public static class Data
    {
        // RELATIONSHIP
        public const string RelationshipSuppliersToOrders = "Relashionship.Solvelia.AssetManagement.SuppliersToOrders";

        /// <summary>
        /// Each name reads from source to target. The Computers form removes an OrdersToComputers
        /// link with the order as source and the computer as target.
        /// </summary>
        public const string RelationshipOrdersToServers = "Relashionship.Solvelia.AssetManagement.OrdersToServers";
        public const string RelationshipOrdersToComputers = "Relashionship.Solvelia.AssetManagement.OrdersToComputers";
        public const string RelationshipOrdersToPeripherals = "Relashionship.Solvelia.AssetManagement.OrdersToPeripherals";
        public const string RelationshipOrdersToNetworks = "Relashionship.Solvelia.AssetManagement.OrdersToNetworks";
        public const string RelationshipOrdersToPhones = "Relashionship.Solvelia.AssetManagement.OrdersToPhones";
        public const string RelationshipOrdersToOthers = "Relashionship.Solvelia.AssetManagement.OrdersToOthers";

        public const string RelationshipServersToPeripherals  = "Relashionship.Solvelia.AssetManagement.ServersToPeripherals";
        public const string RelationshipServersToNetworks = "Relashionship.Solvelia.AssetManagement.ServersToNetworks";
        public const string RelationshipServersToOthers = "Relashionship.Solvelia.AssetManagement.ServersToOthers";

        /// <summary>
        /// The Computers form uses these three with the computer as source, both when adding picked
        /// items and when removing a selected one.
        /// </summary>
        public const string RelationshipComputersToPeripherals = "Relashionship.Solvelia.AssetManagement.ComputersToPeripherals";
        public const string RelationshipComputersToNetworks = "Relashionship.Solvelia.AssetManagement.ComputersToNetworks";
        public const string RelationshipComputersToOthers = "Relashionship.Solvelia.AssetManagement.ComputersToOthers";

        public const string RelationshipPeripheralsToOthers = "Relashionship.Solvelia.AssetManagement.PeripheralsToOthers";
        public const string RelationshipNetworksToOthers = "Relashionship.Solvelia.AssetManagement.NetworksToOthers";

        public const string RelationshipPhonesToOthers = "Relashionship.Solvelia.AssetManagement.PhonesToOthers";

        // Class
        public static readonly string Orders = "Class.Solvelia.AssetManagement.Orders";
        /// <summary>
        /// Passed to Function.AddRelashionship as the target class, whose instances the picker
        /// lists.
        /// </summary>
        public static readonly string Suppliers = "Class.Solvelia.AssetManagement.Suppliers";
        public static readonly string Servers = "Class.Solvelia.AssetManagement.Servers";
        public static readonly string Computers = "Class.Solvelia.AssetManagement.Computers";
        /// <summary>
        /// The Computers form passes Peripherals, Networks and Others as targets for its three Add
        /// buttons.
        /// </summary>
        public static readonly string Peripherals = "Class.Solvelia.AssetManagement.Peripherals";
        public static readonly string Networks = "Class.Solvelia.AssetManagement.Networks";
        public static readonly string Phones = "Class.Solvelia.AssetManagement.Phones";
        public static readonly string Others = "Class.Solvelia.AssetManagement.Others";
}
}
