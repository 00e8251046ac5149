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
namespace Solvelia.AssetManagement.Forms
{
     /// <summary>
    /// Interaction logic for Suppliers.xaml
    /// </summary>
    public partial class Suppliers : System.Windows.Controls.UserControl
{
        public RelatedItemsPane _relatedItemsPane;

        Function csfunction;
  
        public Suppliers()
        {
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
        /// The sender must be a ListView whose selected item is a BindableCachedDataItem, because
        /// the cast in EditIdentityFromListView is unchecked.
        /// </summary>
        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditIdentityFromListView((ListView)sender);
            FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
        }



        /// <summary>
        /// Gets id from selected edited linkedobject, not from summary.
        /// </summary>
        void EditIdentityFromListView(ListView listView)
        {
            
            // Opens the selected order itself, not the supplier. With no selection nothing opens.
            BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)listView.SelectedItem;
            if (item == null)
                return;
            
            IDataItem dataitem = item;
       
                       
            FormUtilities.Instance.PopoutForm(dataitem);
        }

        /// <summary>
        /// Add an order to Orders tab 
        /// </summary>
        private void btn_orders_add(object sender, RoutedEventArgs e)
        {
            //select columns from properties picker
            Dictionary<string, string> columns = new Dictionary<string, string>();

            // Keys are property paths on the order class and values are the picker column headers.
            // Keys must be unique.
            columns.Add("OrdersID", "ID");
            columns.Add("OrdersNumber", "Order Number");
            columns.Add("OrdersDisplayName", "Name");
            columns.Add("OrdersStatus.DisplayName", "Status");

            if (this.DataContext is IDataItem)
            {
                IDataItem selectedObject = this.DataContext as IDataItem;
                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(selectedObject);
                // An unsaved supplier is submitted first so that it exists as the source of the
                // relationship.
                if (emo_selected == null)
                {
                    FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                }
                // The link is only made once the item has an id. The supplier object is fetched
                // again because emo_selected may still be null from before the submit.
                if (selectedObject.HasProperty("$Id$"))
                {

                    csfunction.AddRelashionship(
                            Data.Orders
                        ,
                        Data.RelationshipSuppliersToOrders
                        , csfunction.GetEnterpriseManagementObject(selectedObject),
                      columns
                    );
                }
                FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
            }


        }

        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {


            try
            {
                BindableCachedDataItem<IComposableProjection> item = (BindableCachedDataItem<IComposableProjection>)lv_orders.SelectedItem;

                IDataItem dataitem = item;

               
                EnterpriseManagementObject emo_items_orders = csfunction.GetEnterpriseManagementObject(dataitem);
                               

                EnterpriseManagementObject emo_selected = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                // The supplier is the source and the order the target, following
                // SuppliersToOrders. A missing selection or a failed delete ends in the message
                // box below.
                csfunction.DeleteRelashionship(Data.RelationshipSuppliersToOrders
                , emo_selected, emo_items_orders
            );


                FormCommands.Refresh.Execute(null, emo_selected as IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Show order item from orders tab
        /// </summary>
        private void btn_orders_view(object sender, RoutedEventArgs e)
        {

            EditIdentityFromListView(lv_orders);

        }
        void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)
        {
            // The hook is added when the form is built and on every mouse leave of the name box;
            // removing it first keeps a single registration.
            this.RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
            this.AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
        }

        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            IDataItem di = this.DataContext as IDataItem;
            // Runs just before saving, so DisplayName always follows the entered supplier name. A
            // null name leaves DisplayName null.
            string Name = di["SuppliersDisplayName"]?.ToString();
            di["DisplayName"] = Name;

        }
    }
}
