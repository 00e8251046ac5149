/*
 * Backs a WPF form page that shows a related-items pane and six lists of linked items: orders,
 * servers, computers, peripherals, networks and phones. Each list has a view handler, which opens
 * the selected row's own form, and a remove handler. The remove handler turns both the selected
 * row and the form's DataContext item into management objects through the shared Function helper,
 * deletes the relationship of that list's type between them, then sends the form Refresh command.
 * On each save, a PreviewSubmit handler copies the OthersDisplayName property into DisplayName.
 */
using System;
using Microsoft.EnterpriseManagement.Common;
using System.Windows;
using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
using System.Windows.Controls;
using Microsoft.EnterpriseManagement.UI.DataModel;
using Microsoft.EnterpriseManagement.UI.FormsInfra;
using Microsoft.EnterpriseManagement.GenericForm;
using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;

namespace Solvelia.AssetManagement.Forms
{

    public partial class Others : UserControl
    {
        /// <summary>
        /// Built once in the constructor and set as the content of RelatedItemsTab.
        /// </summary>
        public RelatedItemsPane _relatedItemsPane;
        /// <summary>
        /// Shared helper used by every remove handler. It resolves data items to management objects
        /// and deletes relationships. It is set in the constructor, so it exists before any button
        /// can be clicked.
        /// </summary>
        Function csfunction;

        public Others()
        {
            // Must run first, because RelatedItemsTab and the lv_ lists used below are created
            // here.
            InitializeComponent();

            // The pane is built with the configuration-item settings for related items.
            _relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());


            RelatedItemsTab.Content = _relatedItemsPane;

            // Created before the submit hook is added, and before any remove handler can use it.
            csfunction = new Function();
            // Hooks the name copy into every save, also when the pointer never leaves the name box.
            UserControl_GenerateDisplayName(this, null);



        }

        /// <summary>
        /// Opens the row through the same path as the view buttons, then sends Refresh with the
        /// DataContext as the command target.
        /// </summary>
        private void ListViewItem_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            EditIdentityFromListView((ListView)sender);
            FormCommands.Refresh.Execute(null, this.DataContext as System.Windows.IInputElement);
        }

        /// <summary>
        /// Opens the selected row of the given list in its own form; with no row selected, nothing
        /// opens.
        /// </summary>
        private void EditIdentityFromListView(ListView listView)
        {

            // A null SelectedItem casts to null and is handled by the next check. A selected row
            // of any other type throws InvalidCastException, which is not caught here.
            var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)listView.SelectedItem;
            if (cachedItem == null)
                return;

            // The cached item is itself an IDataItem, so the row is passed on as is.
            IDataItem selectedModel = cachedItem;


            FormUtilities.Instance.PopoutForm(selectedModel);
        }




        /// <summary>
        /// The six remove handlers follow the same steps and differ only in the list they read and
        /// the relationship type they delete.
        /// </summary>
        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row to unlink comes from this list's current selection.
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_orders.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                // The form's own item is the other end of the relationship.
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Arguments go in this order: relationship type, then the related row's object,
                // then the form's object.
                csfunction.DeleteRelashionship(Data.RelationshipOrdersToOthers, relatedObject, emoBase);

                // Refresh is reached only if the delete returns normally. Any exception in the
                // steps above skips it.
                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                // The whole exception text, with its stack trace, is shown in a dialog, and the
                // form stays open.
                MessageBox.Show(ex.ToString());
            }

        }

        private void btn_orders_view(object sender, RoutedEventArgs e)
        {
            // Uses the shared popout path, so nothing happens when no order is selected.
            EditIdentityFromListView(lv_orders);
        }

        private void btn_servers_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_servers.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Same steps as the orders remove, using the servers-to-others relationship type.
                csfunction.DeleteRelashionship(Data.RelationshipServersToOthers, relatedObject, emoBase);

                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void btn_servers_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_servers);
        }

        private void btn_computers_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_computers.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Same steps as the orders remove, using the computers-to-others relationship
                // type.
                csfunction.DeleteRelashionship(Data.RelationshipComputersToOthers, relatedObject, emoBase);

                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void btn_computers_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_computers);
        }

        private void btn_peripherals_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_peripherals.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Same steps as the orders remove, using the peripherals-to-others relationship
                // type.
                csfunction.DeleteRelashionship(Data.RelationshipPeripheralsToOthers, relatedObject, emoBase);

                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void btn_peripherals_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_peripherals);
        }

        private void btn_networks_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_networks.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Same steps as the orders remove, using the networks-to-others relationship type.
                csfunction.DeleteRelashionship(Data.RelationshipNetworksToOthers, relatedObject, emoBase);

                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }

        private void btn_networks_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_networks);
        }

        private void btn_phones_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                var cachedItem = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_phones.SelectedItem;
                IDataItem selectedModel = cachedItem;
                var relatedObject = csfunction.GetEnterpriseManagementObject(selectedModel);
                var baseModel = this.DataContext as IDataItem;
                var emoBase = csfunction.GetEnterpriseManagementObject(baseModel);
                // Same steps as the orders remove, using the phones-to-others relationship type.
                csfunction.DeleteRelashionship(Data.RelationshipPhonesToOthers, relatedObject, emoBase);

                FormCommands.Refresh.Execute(null, emoBase as System.Windows.IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn_phones_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_phones);
        }



        /// <summary>
        /// The sender and the event args are not read, which is why the constructor can call this
        /// directly with null.
        /// </summary>
        private void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)
        {
            // Runs when the form is built and on every MouseLeave of the display-name box; the
            // PreviewSubmit handler is removed before it is added, so OnPreviewSubmit runs once per
            // save.
            this.RemoveHandler(FormEvents.PreviewSubmitEvent, new System.EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
            // Adding without the removal above would register one more handler on each call, and
            // the name would then be copied that many times per save.
            this.AddHandler(FormEvents.PreviewSubmitEvent, new System.EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
        }

        /// <summary>
        /// Runs before the submit goes ahead, so the copied DisplayName is part of the same save.
        /// </summary>
        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            var baseModel = this.DataContext as IDataItem;
            // Throws if DataContext is not an IDataItem; the exception is not caught here. A null
            // OthersDisplayName leaves DisplayName null.
            string othersDisplayName =  baseModel["OthersDisplayName"]?.ToString();
            // The value is copied as it stands. For example, an OthersDisplayName of "Badge
            // reader" makes DisplayName "Badge reader", with nothing added or trimmed.
            baseModel["DisplayName"] = othersDisplayName;


        }

    }
}
