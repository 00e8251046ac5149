// Start of the forms without the console: does the console's part with the stand-ins in stubs/
// (a management server holding two objects of each class and a few links, the session, the form's
// data item and its Submit and Refresh commands) and opens the form named by the argument.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.UI.FormsInfra;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;

namespace Solvelia.AssetManagement.Forms.Example
{
    /// <summary>
    /// Seeds one management group with objects and links, then hosts the chosen form in a window
    /// whose Submit and Refresh commands write back to that group and reload from it.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Each name's part after the last dot becomes the key in objects, a form name and the name
        /// of a related-items list, so these short names must stay distinct.
        /// </summary>
        static readonly string[] Classes = { Data.Orders, Data.Suppliers, Data.Servers, Data.Computers, Data.Peripherals, Data.Networks, Data.Phones, Data.Others };
        /// <summary>
        /// Each name must end in XToY, where X and Y are short names from Classes; otherwise
        /// objects[ends[i]] throws KeyNotFoundException.
        /// </summary>
        static readonly string[] Links = { Data.RelationshipSuppliersToOrders, Data.RelationshipOrdersToServers, Data.RelationshipServersToPeripherals, Data.RelationshipServersToNetworks, Data.RelationshipComputersToOthers, Data.RelationshipPhonesToOthers };
        /// <summary>
        /// The same group serves Main, both commands and Item, so everything the form reads was
        /// committed here.
        /// </summary>
        static readonly EnterpriseManagementGroup mg = new EnterpriseManagementGroup();

        [STAThread]
        static void Main(string[] args)
        {
            // The name must be a short class name that is also a type in the forms assembly, or
            // the lookups below throw.
            string formName = args.Length > 0 ? args[0] : "Servers";
            ((IServiceContainer)FrameworkServices.GetService(typeof(IServiceContainer))).AddService(typeof(IManagementGroupSession), new ManagementGroupSession(mg));
            var function = new Function();
            // The class and relationship names below are looked up in this pack.
            ManagementPack mp = function.GetMP(function.MPName);

            // Keyed by short name and holding only object number 1 of each class, for linking and
            // for the form.
            var objects = new Dictionary<string, EnterpriseManagementObject>();
            var data = new IncrementalDiscoveryData();
            foreach (string className in Classes)
            {
                string shortName = ShortName(className);
                // The first object is the one linked and shown; the second is left for the pickers.
                for (int number = 1; number <= 2; number++)
                {
                    var stored = new EnterpriseManagementObject(mg.EntityTypes.GetClass(className, mp));
                    // For a class whose short name is Servers, object 2 gets "Servers 2" in both
                    // DisplayName and ServersDisplayName.
                    stored.Values[shortName + "DisplayName"] = stored.Values["DisplayName"] = shortName + " " + number;
                    if (number == 1)
                        objects[shortName] = stored;
                    data.Add(stored);
                }
            }
            foreach (string relationshipName in Links)
            {
                // The last part of the name gives the two ends, as in ServersToPeripherals.
                string[] ends = ShortName(relationshipName).Split(new[] { "To" }, StringSplitOptions.None);
                var link = new CreatableEnterpriseManagementRelationshipObject(mg, mg.EntityTypes.GetRelationshipClass(relationshipName, mp));
                link.SetSource(objects[ends[0]]);
                link.SetTarget(objects[ends[1]]);
                data.Add(link);
            }
            // One commit writes all 16 objects (8 classes × 2) and the 6 links.
            data.Commit(mg);

            var application = new Application();
            EnterpriseManagementObject shown = objects[formName];
            // Passing true makes a missing type throw rather than return null; the form is built
            // with its parameterless constructor.
            var form = (UserControl)Activator.CreateInstance(typeof(Data).Assembly.GetType("Solvelia.AssetManagement.Forms." + formName, true));
            form.DataContext = Item(shown, true);
            var window = new Window { Title = formName, Content = form, Width = 800, Height = 600 };
            window.CommandBindings.Add(new CommandBinding(FormCommands.Submit, (sender, e) =>
            {
                // The preview event goes first so form handlers, such as one that copies
                // OrdersDisplayName into DisplayName, change the item before its values are read.
                form.RaiseEvent(new PreviewFormCommandEventArgs(FormEvents.PreviewSubmitEvent));
                var item = (BindableCachedDataItem<IComposableProjection>)form.DataContext;
                // $Id$ and the per-class list names are not object properties, so they are
                // skipped; ToList takes the names before the loop.
                foreach (string name in item.GetDynamicMemberNames().Where(n => n != "$Id$" && !Classes.Select(ShortName).Contains(n)).ToList())
                    shown.Values[name] = item[name];
                // Only the shown object is committed; links are not touched.
                var submitted = new IncrementalDiscoveryData();
                submitted.Add(shown);
                submitted.Commit(mg);
            }));
            window.InputBindings.Add(new KeyBinding(FormCommands.Submit, Key.S, ModifierKeys.Control));
            // A fresh item picks up links changed since the last build, and any unsubmitted edits
            // are dropped.
            window.CommandBindings.Add(new CommandBinding(FormCommands.Refresh, (sender, e) => form.DataContext = Item(shown, true)));
            application.Run(window);
        }

        static string ShortName(string name)
        {
            // "A.B.Servers" gives "Servers"; with no dot, LastIndexOf returns -1 and the whole
            // name is kept.
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        // $Id$ and the object's properties; for the form's own object also one list of related
        // items for each class, named after it and filled from the server's links.
        static BindableCachedDataItem<IComposableProjection> Item(EnterpriseManagementObject managementObject, bool withRelated)
        {
            var item = new BindableCachedDataItem<IComposableProjection>();
            item["$Id$"] = managementObject.Id;
            foreach (KeyValuePair<string, object> value in managementObject.Values)
                item[value.Key] = value.Value;
            if (withRelated)
            {
                // Every class gets a list, even an empty one, so a form can bind each list by
                // name.
                foreach (string className in Classes)
                    item[ShortName(className)] = new List<BindableCachedDataItem<IComposableProjection>>();
                foreach (EnterpriseManagementRelationshipObject link in mg.EntityObjects.GetRelationshipObjects(managementObject.Id))
                {
                    // The other end is taken whichever side the object is on; related items are
                    // built with withRelated false, so nesting stops after one level.
                    EnterpriseManagementObject related = link.SourceObject.Id == managementObject.Id ? link.TargetObject : link.SourceObject;
                    ((List<BindableCachedDataItem<IComposableProjection>>)item[ShortName(related.Class.Name)]).Add(Item(related, false));
                }
            }
            return item;
        }
    }
}
