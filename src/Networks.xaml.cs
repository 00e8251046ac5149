/*
 * Drives the form for a network item: it shows the item's related orders, servers, computers and
 * other items, opens any listed item in its own form, and adds or removes those relationships.
 * Each remove handler takes its list's selection, resolves both that item and the form's
 * DataContext to EnterpriseManagementObjects through the shared Function helper, deletes the
 * relationship and refreshes the form. Double-clicks and the view buttons all go through
 * EditIdentityFromListView. Before every submit, OnPreviewSubmit copies NetworksDisplayName into
 * DisplayName.
 */
namespace Solvelia.AssetManagement.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.Configuration;
    using Microsoft.EnterpriseManagement.GenericForm;
    using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
    using Microsoft.EnterpriseManagement.UI.DataModel;
    using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
    using Microsoft.EnterpriseManagement.UI.FormsInfra;
    /// <summary>
    /// Interaction logic for Networks.xaml
    /// </summary>
    public partial class Networks : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Built in the constructor with the configuration-item settings and shown as the content
        /// of RelatedItemsTab.
        /// </summary>
        public RelatedItemsPane _relatedItemsPane;
        /// <summary>
        /// One helper instance shared by every add and remove handler to resolve data items and to
        /// create or delete relationships; it is set in the constructor before any handler can run.
        /// </summary>
        private Function csfunction;

        public Networks()
        {
            this.InitializeComponent();
            // RelatedItemsTab exists only after InitializeComponent has run, so the pane is
            // attached after that call.
            this._relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());
            this.RelatedItemsTab.Content = this._relatedItemsPane;
            csfunction = new Function();
            // Hooks the name copy into every save, also when the pointer never leaves the name box.
            UserControl_GenerateDisplayName(this, null);
        }

        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.EditIdentityFromListView((System.Windows.Controls.ListView)sender);
            // The form is refreshed after the popout, with the DataContext as the command target,
            // so the lists are reloaded.
            Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as System.Windows.IInputElement);
        }


        private void EditIdentityFromListView(ListView listView)
        {
            // A null selection passes the cast and is caught by the check below; a selection of
            // another type throws InvalidCastException.
            BindableCachedDataItem<IComposableProjection> SelectedItem = (BindableCachedDataItem<IComposableProjection>)listView.SelectedItem;
            // With nothing selected, nothing opens.
            if (SelectedItem == null)
                return;
            IDataItem DataObject = SelectedItem;
            // Opens the selected item in a separate form of its own.
            Microsoft.EnterpriseManagement.GenericForm.FormUtilities.Instance.PopoutForm(DataObject);
        }


        #region Orders

        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception thrown in these steps, such as one from the cast, is caught below
                // and shown in a message box, so the form stays open.
                BindableCachedDataItem<IComposableProjection> SelectedItem = (BindableCachedDataItem<IComposableProjection>)this.lv_orders.SelectedItem;
                IDataItem DataObject = SelectedItem;
                EnterpriseManagementObject CurrentItem = csfunction.GetEnterpriseManagementObject(DataObject);
                EnterpriseManagementObject CurrentOwner = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The selected order is passed first and the network second, following the
                // Orders-to-Networks direction of this relationship.
                csfunction.DeleteRelashionship(Data.RelationshipOrdersToNetworks, CurrentItem, CurrentOwner);
                FormCommands.Refresh.Execute(null, CurrentOwner as IInputElement);
            }
            catch (Exception ezz)
            {
                MessageBox.Show(ezz.ToString());
            }

        }

        private void btn_orders_view(object sender, RoutedEventArgs e)
        {
            this.EditIdentityFromListView(this.lv_orders);
        }
        #endregion
        #region Servers

        private void btn_servers_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> SelectedItem = (BindableCachedDataItem<IComposableProjection>)this.lv_servers.SelectedItem;
                IDataItem DataObject = SelectedItem;
                EnterpriseManagementObject CurrentItem = csfunction.GetEnterpriseManagementObject(DataObject);
                EnterpriseManagementObject CurrentOwner = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // As with orders, the server is the source and the network the target of the
                // relationship.
                csfunction.DeleteRelashionship(Data.RelationshipServersToNetworks, CurrentItem, CurrentOwner);
                FormCommands.Refresh.Execute(null, CurrentOwner as IInputElement);
            }
            catch (Exception ezz)
            {
                MessageBox.Show(ezz.ToString());
            }

        }

        private void btn_servers_view(object sender, RoutedEventArgs e)
        {
            this.EditIdentityFromListView(this.lv_servers);

        }

        #endregion
        #region Computers


        private void btn_computers_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> SelectedItem = (BindableCachedDataItem<IComposableProjection>)this.lv_computers.SelectedItem;
                IDataItem DataObject = SelectedItem;
                EnterpriseManagementObject CurrentItem = csfunction.GetEnterpriseManagementObject(DataObject);
                EnterpriseManagementObject CurrentOwner = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The computer is the source and the network the target of the relationship.
                csfunction.DeleteRelashionship(Data.RelationshipComputersToNetworks, CurrentItem, CurrentOwner);
                FormCommands.Refresh.Execute(null, CurrentOwner as IInputElement);
            }
            catch (Exception ezz)
            {
                MessageBox.Show(ezz.ToString());
            }

        }

        private void btn_computers_view(object sender, RoutedEventArgs e)
        {
            this.EditIdentityFromListView(this.lv_computers);
        }
        #endregion
        #region Others

        private void btn_others_add(object sender, RoutedEventArgs e)
        {
            // Maps property paths of Data.Others items to column headings, and is handed to
            // AddRelashionship; the keys must stay distinct, because Add throws on a duplicate
            // key.
            Dictionary<String, String> columns = new Dictionary<String, String>();

            columns.Add("OthersID", "ID");
            columns.Add("OthersDisplayName", "Name");
            columns.Add("OthersStatus.DisplayName", "Status");
            columns.Add("OthersRegion.DisplayName", "Region");
            columns.Add("OthersSite.DisplayName", "Site");
            columns.Add("OthersCountry.DisplayName", "Country");
            columns.Add("OthersLocation.DisplayName", "Location");
            columns.Add("OthersStockLocation.DisplayName", "Stock Location");


            // When the DataContext is not an IDataItem, the click does nothing.
            if (this.DataContext is IDataItem)
            {
                IDataItem ContextItem = this.DataContext as IDataItem;
                EnterpriseManagementObject CurrentItem = csfunction.GetEnterpriseManagementObject(ContextItem);
                // When no object comes back for the form's item, the form is submitted first, so
                // that the network is saved before a relationship is added to it.
                if (CurrentItem == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }
                if (ContextItem.HasProperty("$Id$"))
                {
                    // The object is resolved again here instead of reusing CurrentItem, so a
                    // submit just above is reflected in the result.
                    csfunction.AddRelashionship(Data.Others, Data.RelationshipNetworksToOthers, csfunction.GetEnterpriseManagementObject(ContextItem), columns);
                }
                // Refreshes the form whether or not a relationship was added.
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }
        }

        private void btn_others_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> SelectedItem = (BindableCachedDataItem<IComposableProjection>)this.lv_others.SelectedItem;
                IDataItem DataObject = SelectedItem;
                EnterpriseManagementObject CurrentItem = csfunction.GetEnterpriseManagementObject(DataObject);
                EnterpriseManagementObject CurrentOwner = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The argument order is reversed compared with the other remove handlers, because
                // in NetworksToOthers the network is the source and the other item the target.
                csfunction.DeleteRelashionship(Data.RelationshipNetworksToOthers, CurrentOwner, CurrentItem);
                FormCommands.Refresh.Execute(null, CurrentOwner as IInputElement);
            }
            catch (Exception ezz)
            {
                MessageBox.Show(ezz.ToString());
            }
        }

        private void btn_others_view(object sender, RoutedEventArgs e)
        {
            this.EditIdentityFromListView(this.lv_others);
        }
        #endregion
        /// <summary>
        /// Called from the constructor with a null event argument and again as a routed event
        /// handler; neither argument is read.
        /// </summary>
        private void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)
        {
            // The pre-submit handler is attached when the form is built and again after the pointer
            // has left the name box; removing it first keeps a single registration.
            this.RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
            this.AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));

        }

        /// <summary>
        /// Runs before every submit. For example, a NetworksDisplayName of "Core LAN" becomes the
        /// DisplayName "Core LAN". When NetworksDisplayName is null, the null-conditional call
        /// yields null and DisplayName is set to null.
        /// </summary>
        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            IDataItem ContextItem = this.DataContext as IDataItem;
            string NewDisplayName = ContextItem["NetworksDisplayName"]?.ToString();
            ContextItem["DisplayName"] = NewDisplayName;
        }
    }
}
