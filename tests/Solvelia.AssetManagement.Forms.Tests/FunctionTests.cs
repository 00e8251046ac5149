/*
 * Tests Function's add, remove and lookup calls against an in-memory management group that is
 * registered as the console's session in the shared service container. Each test gets a new
 * instance, so the constructor stores a new group holding one server and two peripherals and
 * registers that group before Function is built. A test feeds the picker answer through standard
 * input, calls Function, and then reads back from the group the links that touch the server.
 * Standard input and the service container are process-wide, so the tests set both again before
 * each use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.ConnectorFramework;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
using Xunit;

namespace Solvelia.AssetManagement.Forms.Tests
{
    /// <summary>
    /// The calls that the forms' Add, Remove and View handlers make. One class, since the tests
    /// share standard input and the console's service container.
    /// </summary>
    public class FunctionTests
    {
        const string Servers = "Class.Solvelia.AssetManagement.Servers";
        const string Peripherals = "Class.Solvelia.AssetManagement.Peripherals";
        const string ServersToPeripherals = "Relashionship.Solvelia.AssetManagement.ServersToPeripherals";

        readonly EnterpriseManagementGroup mg = new EnterpriseManagementGroup();
        readonly Function function;
        readonly EnterpriseManagementObject server, first, second;

        public FunctionTests()
        {
            Register(mg);
            function = new Function();
            server = Store(Servers);
            first = Store(Peripherals);
            second = Store(Peripherals);
        }

        // Registers the session as the console does before it loads a form.
        static void Register(EnterpriseManagementGroup group)
        {
            // RemoveService runs before AddService so that any session registered earlier, by a
            // previous test or by another group, is replaced by the given group.
            IServiceContainer services = (IServiceContainer)FrameworkServices.GetService(typeof(IServiceContainer));
            services.RemoveService(typeof(IManagementGroupSession));
            services.AddService(typeof(IManagementGroupSession), new ManagementGroupSession(group));
        }

        EnterpriseManagementObject Store(string className)
        {
            // The class is looked up by name, so every object stored with the same class name
            // shares one class definition; Store calls function.GetMP, so the constructor must
            // assign function before its first Store call.
            var stored = new EnterpriseManagementObject(mg.EntityTypes.GetClass(className, function.GetMP(function.MPName)));
            var data = new IncrementalDiscoveryData();
            data.Add(stored);
            data.Commit(mg);
            return stored;
        }

        // Answers the picker with the given line, as the server form's peripherals Add button does.
        void AddPeripherals(string pickerAnswer)
        {
            // The answer lists positions in the picker's listing: with the constructor's store, "1
            // 2" picks first and second, as the first test asserts.
            Console.SetIn(new StringReader(pickerAnswer));
            function.AddRelashionship(Peripherals, ServersToPeripherals, server, new Dictionary<string, string> { { "PeripheralsDisplayName", "Name" } });
        }

        IEnumerable<EnterpriseManagementObject> LinkedPeripherals()
        {
            // GetRelationshipObjects returns links where the server is either source or target,
            // and the assertion checks that it is always the source; ToList runs the lambda here,
            // so those assertions fail inside this call.
            return mg.EntityObjects.GetRelationshipObjects(server.Id).Select(link =>
            {
                Assert.Same(server, link.SourceObject);
                return link.TargetObject;
            }).ToList();
        }

        [Fact]
        public void Link_PickedPeripheralsAreLinkedWithTheServerAsSource()
        {
            AddPeripherals("1 2\n");

            // Assert.Equal compares sequences in order, so the link to first must be stored before
            // the link to second.
            Assert.Equal(new[] { first, second }, LinkedPeripherals());
        }

        [Fact]
        public void Link_PickedPeripheralDeletedSinceTheListingIsSkipped()
        {
            // The picker lists a view of the store taken before the second peripheral was deleted.
            var listing = new EnterpriseManagementGroup();
            // The second object is committed only to listing and never to mg, so the answer "2"
            // names an object the session can list but mg does not hold, and only first is linked;
            // LinkedPeripherals still reads mg, and the next test's constructor registers its own
            // group again.
            var data = new IncrementalDiscoveryData();
            data.Add(first);
            data.Add(new EnterpriseManagementObject(first.Class));
            data.Commit(listing);
            Register(listing);

            AddPeripherals("1 2\n");

            Assert.Equal(new[] { first }, LinkedPeripherals());
        }

        [Fact]
        public void Cancel_BlankAnswerLinksNothingAndLogsNothing()
        {
            // A lone newline is an empty answer: no link is made, and LogErreur stays the empty
            // string.
            AddPeripherals("\n");

            Assert.Empty(LinkedPeripherals());
            Assert.Equal("", function.LogErreur);
        }

        [Fact]
        public void Unlink_RemovesOnlyThatLink()
        {
            AddPeripherals("1 2\n");

            // Only the link whose relationship type, source and target all match is removed, so
            // the link to second stays.
            function.DeleteRelashionship(ServersToPeripherals, server, first);

            Assert.Equal(new[] { second }, LinkedPeripherals());
        }

        [Fact]
        public void FailedUnlink_NullEndIsLoggedAndRemovesNothing()
        {
            AddPeripherals("1 2\n");

            // With a null target, both links stay and the failure is written to LogErreur.
            function.DeleteRelashionship(ServersToPeripherals, server, null);

            Assert.Equal(new[] { first, second }, LinkedPeripherals());
            Assert.NotEmpty(function.LogErreur);
        }

        [Fact]
        public void Lookup_FindsTheStoredObjectByIdAndNothingForAnUnsavedItem()
        {
            var saved = new BindableCachedDataItem<IComposableProjection>();
            // The item's "$Id$" entry holds the Guid that identifies the stored object; an item
            // without that entry yields null instead of throwing.
            saved["$Id$"] = server.Id;

            Assert.Same(server, function.GetEnterpriseManagementObject(saved));
            Assert.Null(function.GetEnterpriseManagementObject(new BindableCachedDataItem<IComposableProjection>()));
        }
    }
}
