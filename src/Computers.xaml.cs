/*
 * Code-behind for a Service Manager console form that edits a computer and manages its links to
 * orders, peripherals, networks and other assets. Each Add handler makes sure the computer is
 * saved, then has Function.AddRelashionship show an instance picker for the target class and
 * commit one link per picked item. Each Remove handler resolves the selected list row and the
 * form's own item to stored objects, then asks Function.DeleteRelashionship to drop the link
 * between them. View buttons and double-clicks open the selected item in its own form. Before
 * every save, OnPreviewSubmit copies ComputersDisplayName into DisplayName.
 */
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;
using Microsoft.EnterpriseManagement.ConsoleFramework;
using Microsoft.EnterpriseManagement.GenericForm;
using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
using Microsoft.EnterpriseManagement.UI.Core.Connection;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.FormsInfra;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
using Microsoft.EnterpriseManagement.UI.WpfControls;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Solvelia.AssetManagement.Forms
{
    /// <summary>
    /// Logique d'interaction pour Computers.xaml
    /// </summary>
    public partial class Computers : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Created in the constructor with the configuration-item settings and shown as the content
        /// of the related items tab.
        /// </summary>
        public RelatedItemsPane _relatedItemsPane;
        /// <summary>
        /// One Function per form, created in the constructor. Every add and remove goes through it
        /// and uses the management group connection it took when it was built.
        /// </summary>
        private Function csfunction;

        public Computers()
        {
            // Must come first, because RelatedItemsTab and the list views used below and by the
            // handlers are created by it.
            this.InitializeComponent();

            this._relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());
            this.RelatedItemsTab.Content = this._relatedItemsPane;

            // Function reads the console's service container in its constructor, so building this
            // form outside the console fails here.
            csfunction = new Function();
            // Hooks the name copy into every save, also when the pointer never leaves the name box.
            UserControl_GenerateDisplayName(this, null);
        }

        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender is the list view whose row was double-clicked, so the same code serves
            // every list on the form.
            EditIdentityFromListView((ListView) sender);
            // The refresh runs as soon as PopoutForm returns.
            FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
        }

        private void EditIdentityFromListView(ListView listView)
        {
            // Opens nothing if nothing is selected, and throws if the selection is not a cached
            // projection item; the double-click and View callers do not catch this.
            BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> selectItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)listView.SelectedItem;
            if (selectItem == null)
                return;
            // The cached item is used through its IDataItem interface, which is what PopoutForm
            // accepts.
            IDataItem dataItem = selectItem;
            FormUtilities.Instance.PopoutForm(dataItem);
        }

        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {            
            try
            {
                // With no selected row, dataItem is null and GetEnterpriseManagementObject turns
                // the failed lookup into null, not an exception.
                BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> selectItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_orders.SelectedItem;
                IDataItem dataItem = selectItem;
                EnterpriseManagementObject xOMLinkedObject = csfunction.GetEnterpriseManagementObject(dataItem);

                // The form's own computer. It must already be stored, or this is null too.
                EnterpriseManagementObject xOMMainObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);


                // OrdersToComputers runs from order to computer, so the linked order is the source
                // here. The other Remove handlers pass the computer first.
                csfunction.DeleteRelashionship(Data.RelationshipOrdersToComputers, xOMLinkedObject, xOMMainObject);

                // Errors raised inside DeleteRelashionship are caught there and recorded in
                // LogErreur, so they do not reach the catch below, and this refresh still runs.
                FormCommands.Refresh.Execute(null, xOMMainObject as IInputElement);
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private void btn_orders_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_orders);
        }

        private void btn_peripherals_add(object sender, RoutedEventArgs e)
        {
            // Maps the property paths shown by the instance picker to their column headers.
            // Dictionary.Add throws on a repeated key, so each path may appear only once.
            Dictionary<string, string> columns = new Dictionary<string, string>();
            columns.Add("PeripheralsID", "ID");
            columns.Add("PeripheralsInventoryNumber", "Inventory Number");
            columns.Add("PeripheralsDisplayName", "Name");
            columns.Add("PeripheralsStatus.DisplayName", "Status");
            columns.Add("PeripheralsRegion.DisplayName", "Region");
            columns.Add("PeripheralsSite.DisplayName", "Site");
            columns.Add("PeripheralsCountry.DisplayName", "Country");
            columns.Add("PeripheralsLocation.DisplayName", "Location");
            columns.Add("PeripheralsStockLocation.DisplayName", "Stock Location");

            if (this.DataContext is IDataItem)
            {
                IDataItem dataItem = this.DataContext as IDataItem;
                // Null when the computer has no stored object yet, for example on a form opened to
                // create a new computer, since GetEnterpriseManagementObject returns null on any
                // failed lookup.
                EnterpriseManagementObject xOMObject = csfunction.GetEnterpriseManagementObject(dataItem);

                if (xOMObject == null)
                {
                    // Saves the new computer first, so that a stored object exists to be the
                    // source of the link.
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }

                // Skips the picker when the item still has no $Id$ property after the save
                // attempt. Only the refresh below then runs.
                if (dataItem.HasProperty("$Id$"))
                {
                    // The object is fetched again rather than reusing xOMObject, which is still
                    // null when the submit above has just created it. Exceptions from this call
                    // are not caught in this handler.
                    csfunction.AddRelashionship(Data.Peripherals, Data.RelationshipComputersToPeripherals, csfunction.GetEnterpriseManagementObject(dataItem), columns);
                }
                // Reloads the form so the peripherals list shows the links just committed.
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        private void btn_peripherals_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> selectItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_peripherals.SelectedItem;
                IDataItem dataItem = selectItem;
                EnterpriseManagementObject xOMLinkedObject = csfunction.GetEnterpriseManagementObject(dataItem);

                // The computer is the source of ComputersToPeripherals, so it is passed before the
                // selected peripheral.
                EnterpriseManagementObject xOMMainObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                

                csfunction.DeleteRelashionship(Data.RelationshipComputersToPeripherals, xOMMainObject, xOMLinkedObject);
                FormCommands.Refresh.Execute(null, xOMMainObject as IInputElement);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private void btn_peripherals_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_peripherals);
        }

        private void btn_networks_add(object sender, RoutedEventArgs e)
        {
            // Same flow as the peripherals Add, with Networks property paths and the
            // ComputersToNetworks relationship.
            Dictionary<string, string> columns = new Dictionary<string, string>();
            columns.Add("NetworksID", "ID");
            columns.Add("NetworksInventoryNumber", "Inventory Number");
            columns.Add("NetworksDisplayName", "Name");
            columns.Add("NetworksStatus.DisplayName", "Status");
            columns.Add("NetworksRegion.DisplayName", "Region");
            columns.Add("NetworksSite.DisplayName", "Site");
            columns.Add("NetworksCountry.DisplayName", "Country");
            columns.Add("NetworksLocation.DisplayName", "Location");
            columns.Add("NetworksStockLocation.DisplayName", "Stock Location");

            if (this.DataContext is IDataItem)
            {
                IDataItem dataItem = this.DataContext as IDataItem;
                EnterpriseManagementObject xOMObject = csfunction.GetEnterpriseManagementObject(dataItem);

                if (xOMObject == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }

                if (dataItem.HasProperty("$Id$"))
                {
                    // The picker lists instances of the Networks class, and each picked network
                    // becomes a target with this computer as source.
                    csfunction.AddRelashionship(Data.Networks, Data.RelationshipComputersToNetworks, csfunction.GetEnterpriseManagementObject(dataItem), columns);
                }

                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        private void btn_networks_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> selectItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_networks.SelectedItem;
                IDataItem dataItem = selectItem;
                EnterpriseManagementObject xOMLinkedObject = csfunction.GetEnterpriseManagementObject(dataItem);

                EnterpriseManagementObject xOMMainObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);


                // Computer as source and network as target, matching the direction of
                // ComputersToNetworks.
                csfunction.DeleteRelashionship(Data.RelationshipComputersToNetworks, xOMMainObject, xOMLinkedObject);
                FormCommands.Refresh.Execute(null, xOMMainObject as IInputElement);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private void btn_networks_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_networks);
        }

        private void btn_others_add(object sender, RoutedEventArgs e)
        {

            // Same flow as the other Add handlers, for the Others class.
            Dictionary<string, string> columns = new Dictionary<string, string>();
            columns.Add("OthersID", "ID");
            columns.Add("OthersInventoryNumber", "Inventory Number");
            columns.Add("OthersDisplayName", "Name");
            columns.Add("OthersStatus.DisplayName", "Status");
            columns.Add("OthersRegion.DisplayName", "Region");
            columns.Add("OthersSite.DisplayName", "Site");
            columns.Add("OthersCountry.DisplayName", "Country");
            columns.Add("OthersLocation.DisplayName", "Location");
            columns.Add("OthersStockLocation.DisplayName", "Stock Location");

            if (this.DataContext is IDataItem)
            {
                IDataItem dataItem = this.DataContext as IDataItem;
                EnterpriseManagementObject xOMObject = csfunction.GetEnterpriseManagementObject(dataItem);

                if (xOMObject == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }

                if (dataItem.HasProperty("$Id$"))
                {
                    // Each picked item from the Others class is linked with this computer as the
                    // source.
                    csfunction.AddRelashionship(Data.Others, Data.RelationshipComputersToOthers, csfunction.GetEnterpriseManagementObject(dataItem), columns);
                }

                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        private void btn_others_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> selectItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_others.SelectedItem;
                IDataItem dataItem = selectItem;
                EnterpriseManagementObject xOMLinkedObject = csfunction.GetEnterpriseManagementObject(dataItem);

                EnterpriseManagementObject xOMMainObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);

                // Computer first, as ComputersToOthers runs from computer to the other asset.
                csfunction.DeleteRelashionship(Data.RelationshipComputersToOthers, xOMMainObject, xOMLinkedObject);
                FormCommands.Refresh.Execute(null, xOMMainObject as IInputElement);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private void btn_others_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_others);
        }

        private void InstancePicker_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var instancePicker = sender as SingleInstancePicker;
            // Throws if the sender is not a SingleInstancePicker; opens the chosen user's own
            // form, if one is chosen.
            if (instancePicker.Instance != null)
                FormUtilities.Instance.PopoutForm(instancePicker.Instance);
        }

        private void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)
        {
            // Runs when the form is built and on every mouse leave of the name box; removing the
            // hook first keeps OnPreviewSubmit registered once.
            RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
            AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
        }

        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            IDataItem mainItem = this.DataContext as IDataItem;
            // Throws if the form has no data item, which would stop the submit; a null
            // ComputersDisplayName leaves DisplayName null.
            string displayname = mainItem["ComputersDisplayName"]?.ToString();
            // Set on the item before the submit goes on, so the value is saved with it. For
            // example, a ComputersDisplayName of "PC-042" is saved as DisplayName "PC-042".
            mainItem["DisplayName"] = displayname;

        }
    }
}
