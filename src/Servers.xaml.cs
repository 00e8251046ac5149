/*
 * Backs the server form: it puts a related-items pane into its own tab, links peripherals,
 * networks and others to the server, unlinks orders, peripherals, networks and others, and opens
 * any linked item in its own form. Each add handler saves a server that has no stored object yet,
 * then has csfunction run a picker and create the relationship, then refreshes. Each remove
 * handler resolves both the picked item and the server to enterprise objects and has csfunction
 * delete the relationship between them. All handlers share csfunction and read the server from
 * DataContext. A preview-submit hook copies the entered server name into DisplayName before every
 * save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.GenericForm;
using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.FormsInfra;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
using Microsoft.EnterpriseManagement.UI.WpfControls;
namespace Solvelia.AssetManagement.Forms
{
     /// <summary>
    /// Interaction logic for Servers.xaml
    /// </summary>
    public partial class Servers : System.Windows.Controls.UserControl
{
        /// <summary>
        /// Built once in the constructor and shown as the content of RelatedItemsTab.
        /// </summary>
        public RelatedItemsPane _relatedItemsPane;

        /// <summary>
        /// Helper for every object lookup and relationship change on this form; it is created in
        /// the constructor, before any button can run.
        /// </summary>
        Function csfunction;
  
        public Servers()
        {
            // Must come first, because RelatedItemsTab is a named element that only exists after
            // the markup has been loaded.
            this.InitializeComponent();
            // Create an instance of the related items pane
            _relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());
            // Stick our new RelatedItemsPane into our new tab

            RelatedItemsTab.Content = _relatedItemsPane;


            csfunction = new Function();
            // Hooks the name copy into every save, also when the pointer never leaves the name box.
            UserControl_GenerateDisplayName(this, null);


        }






        /// <summary>
        /// Handles a double-click on a row in any of the lists, so sender is the ListView itself;
        /// after opening the row it refreshes this form's data.
        /// </summary>
        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditIdentityFromListView((ListView)sender);
            // The refresh target is the data context itself; if it is not an IInputElement, the
            // command gets a null target.
            FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
        }



        /// <summary>
        /// Gets id from selected edited linkedobject, not from summary.
        /// </summary>
        void EditIdentityFromListView(ListView listView)
        {
            
            // Opens the linked object the user picked in the list, not the server shown by this
            // form. With no selection nothing opens.
            BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)listView.SelectedItem;
            if (item == null)
                return;

            // The cached row is used directly as the data item to open, so no id lookup is needed.
            IDataItem dataitem = item;


            
            // Opens the linked item in a separate form window.
            FormUtilities.Instance.PopoutForm(dataitem);
        }

        /// <summary>
        /// Orders can only be unlinked here; this form has no add handler for them.
        /// </summary>
        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {

            try
            {
                // The catch below turns a missing selection or a failed unlink into a message box
                // instead of a crash.
                BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)lv_orders.SelectedItem;

                IDataItem dataitem = item;


                // The selected order and the server are both turned into enterprise objects,
                // because the relationship delete works on those.
                EnterpriseManagementObject emo_items_orders = csfunction.GetEnterpriseManagementObject(dataitem);


                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The order goes first and the server second, matching
                // RelationshipOrdersToServers; on the other tabs the server comes first.
                csfunction.DeleteRelashionship(Data.RelationshipOrdersToServers
                , emo_items_orders, emo_selected
            );


                FormCommands.Refresh.Execute(null, emo_selected as IInputElement);
            }
            catch (Exception ex)
            {
                // ToString gives the full exception text, stack trace included, not only the
                // message.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Show orders item from orders tab
        /// </summary>
        private void btn_orders_view(object sender, RoutedEventArgs e)
        {

            // Opens whichever order is selected in lv_orders, through the same path as a
            // double-click.
            EditIdentityFromListView(lv_orders);

        }

        /// <summary>
        /// Add item to peripherals tab
        /// </summary>
        private void btn_peripherals_add(object sender, RoutedEventArgs e)
        {
            //select columns from properties picker
            Dictionary<string, string> columns = new Dictionary<string, string>();

            // Each entry pairs a property path of the picked class with its heading text; the keys
            // differ, so Add never throws on a duplicate. Networks and others use the same nine
            // headings under their own prefix.
            columns.Add("PeripheralsID", "ID");
            columns.Add("PeripheralsInventoryNumber", "Inventory Number");
            columns.Add("PeripheralsDisplayName", "Name");
            columns.Add("PeripheralsStatus.DisplayName", "Status");
            columns.Add("PeripheralsRegion.DisplayName", "Region");
            columns.Add("PeripheralsSite.DisplayName", "Site");
            columns.Add("PeripheralsCountry.DisplayName", "Country");
            columns.Add("PeripheralsLocation.DisplayName", "Location");
            columns.Add("PeripheralsStockLocation.DisplayName", "Stock Location");


            // When the data context is not a data item, the button does nothing at all, not even a
            // refresh.
            if (this.DataContext is IDataItem)
            {
                IDataItem selectedObject = this.DataContext as IDataItem;
                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(selectedObject);
                // A server not yet stored resolves to null; submitting the form first gives it an
                // identity that the new relationship can point to.
                if (emo_selected == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }
                // Linking only happens once the item carries an id; if the submit did not give it
                // one, the picker is skipped and only the refresh below runs.
                if (selectedObject.HasProperty("$Id$"))
                {

                    // The server object is looked up again instead of reusing emo_selected, which
                    // stays null after a submit made it exist.
                    csfunction.AddRelashionship(
                            Data.Peripherals
                        ,
                        Data.RelationshipServersToPeripherals
                        , csfunction.GetEnterpriseManagementObject(selectedObject),
                          columns
                    );
                }
                // Runs whether or not a link was added, so the list shows the stored state.
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        /// <summary>
        /// Same flow as the orders removal, but the server is the source of
        /// RelationshipServersToPeripherals, so it is passed first.
        /// </summary>
        private void btn_peripherals_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)lv_peripherals.SelectedItem;

                IDataItem dataitem = item;


                EnterpriseManagementObject emo_items_peripherals = csfunction.GetEnterpriseManagementObject(dataitem);


                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The server comes first and the selected peripheral second; reversing them would
                // not match the relationship's direction.
                csfunction.DeleteRelashionship(Data.RelationshipServersToPeripherals
                , emo_selected, emo_items_peripherals
            );

                FormCommands.Refresh.Execute(null, emo_selected as IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the selected peripheral in its own form; with no selection nothing happens.
        /// </summary>
        private void btn_peripherals_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_peripherals);
        }

        /// <summary>
        /// Add item to networks tab
        /// </summary>
        private void btn_networks_add(object sender, RoutedEventArgs e)
        {
            //select columns from properties picker
            Dictionary<string, string> columns = new Dictionary<string, string>();

            // Network columns: the same nine headings as peripherals, with the Networks prefix.
            columns.Add("NetworksID", "ID");
            columns.Add("NetworksInventoryNumber", "Inventory Number");
            columns.Add("NetworksDisplayName", "Name");
            columns.Add("NetworksStatus.DisplayName", "Status");
            columns.Add("NetworksRegion.DisplayName", "Region");
            columns.Add("NetworksSite.DisplayName", "Site");
            columns.Add("NetworksCountry.DisplayName", "Country");
            columns.Add("NetworksLocation.DisplayName", "Location");
            columns.Add("NetworksStockLocation.DisplayName", "Stock Location");


            // Same save-then-link flow as peripherals, here for RelationshipServersToNetworks.
            if (this.DataContext is IDataItem)
            {
                IDataItem selectedObject = this.DataContext as IDataItem;
                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(selectedObject);
                if (emo_selected == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }
                if (selectedObject.HasProperty("$Id$"))
                {

                    // Networks class as the picker source, with the server as the relationship
                    // source.
                    csfunction.AddRelashionship(
                            Data.Networks
                        ,
                        Data.RelationshipServersToNetworks
                        , csfunction.GetEnterpriseManagementObject(selectedObject),
                          columns
                    );
                }
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        /// <summary>
        /// Unlinks the network selected in lv_networks; failures end in the message box.
        /// </summary>
        private void btn_networks_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)lv_networks.SelectedItem;

                IDataItem dataitem = item;


                EnterpriseManagementObject emo_items_networks = csfunction.GetEnterpriseManagementObject(dataitem);


                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // Server first, network second, in the direction of RelationshipServersToNetworks.
                csfunction.DeleteRelashionship(Data.RelationshipServersToNetworks
                , emo_selected, emo_items_networks
            );


                FormCommands.Refresh.Execute(null, emo_selected as IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the selected network in its own form.
        /// </summary>
        private void btn_networks_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_networks);
        }

        /// <summary>
        /// Add item to others tab
        /// </summary>
        private void btn_others_add(object sender, RoutedEventArgs e)
        {
            //select columns from properties picker
            Dictionary<string, string> columns = new Dictionary<string, string>();

            // Columns for the others picker, following the same pattern under the Others prefix.
            columns.Add("OthersID", "ID");
            columns.Add("OthersInventoryNumber", "Inventory Number");
            columns.Add("OthersDisplayName", "Name");
            columns.Add("OthersStatus.DisplayName", "Status");
            columns.Add("OthersRegion.DisplayName", "Region");
            columns.Add("OthersSite.DisplayName", "Site");
            columns.Add("OthersCountry.DisplayName", "Country");
            columns.Add("OthersLocation.DisplayName", "Location");
            columns.Add("OthersStockLocation.DisplayName", "Stock Location");
            


            // Same flow again: save the server if needed, link once it has an id, then refresh.
            if (this.DataContext is IDataItem)
            {
                IDataItem selectedObject = this.DataContext as IDataItem;
                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(selectedObject);
                if (emo_selected == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }
                if (selectedObject.HasProperty("$Id$"))
                {

                    // Others class as the picker source, related through
                    // RelationshipServersToOthers.
                    csfunction.AddRelashionship(
                            Data.Others
                        ,
                        Data.RelationshipServersToOthers
                        , csfunction.GetEnterpriseManagementObject(selectedObject),
                          columns
                    );
                }
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        /// <summary>
        /// Unlinks the entry selected in lv_others from the server.
        /// </summary>
        private void btn_others_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)lv_others.SelectedItem;

                IDataItem dataitem = item;


                

                EnterpriseManagementObject emo_items_others = csfunction.GetEnterpriseManagementObject(dataitem);


                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // Server first, other item second, in the direction of
                // RelationshipServersToOthers.
                csfunction.DeleteRelashionship(Data.RelationshipServersToOthers
                , emo_selected, emo_items_others
            );

                FormCommands.Refresh.Execute(null, emo_selected as IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the selected entry of the others list in its own form.
        /// </summary>
        private void btn_others_view(object sender, RoutedEventArgs e)
        {
           
            EditIdentityFromListView(lv_others);
        }

       
        /// <summary>
        /// Double-clicking a single-instance picker field opens the instance it holds in its own
        /// form.
        /// </summary>
        void InstancePicker_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SingleInstancePicker picker = sender as SingleInstancePicker;
   
            // With no sender of type SingleInstancePicker, the picker is null and this line
            // throws. A picker holding no instance opens nothing.
            if (picker.Instance != null)
                FormUtilities.Instance.PopoutForm(picker.Instance);
        }

        /// <summary>
        /// Neither argument is read, so the constructor can call it with a null event argument.
        /// </summary>
        void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)
        {
            // The submit hook is added when the form is built and again on each mouse leave of the
            // name box; removing it first keeps a single registration.
            this.RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
            // On the constructor call nothing has been registered yet, and the removal before this
            // line has no effect.
            this.AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
        }
   
        /// <summary>
        /// Is not called directly; it runs when a submit is previewed on this control or a child of
        /// it.
        /// </summary>
        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            IDataItem di = this.DataContext as IDataItem;
            // Runs before the form is saved, so the stored DisplayName always matches the entered
            // server name. An empty name box leaves ServersDisplayName null, and DisplayName
            // then too.
            string Name = di["ServersDisplayName"]?.ToString();
            // For example, a name box holding SRV-DB01 gives a stored DisplayName of SRV-DB01,
            // whatever DisplayName held before.
            di["DisplayName"] = Name;

        }
    }
}
