using Microsoft.EnterpriseManagement.Common;

using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;

using Microsoft.EnterpriseManagement.UI.WpfControls;

using Microsoft.EnterpriseManagement.UI.FormsInfra;

using Microsoft.EnterpriseManagement.UI.DataModel;

using Microsoft.EnterpriseManagement.UI.SdkDataAccess;

using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;

using Microsoft.EnterpriseManagement.GenericForm;

using System;





using System.Windows;


using System.Windows.Input;



using System.Windows.Controls;

using System.Windows.Threading;



using System.Collections.Generic;






using System.Diagnostics;



namespace Solvelia.AssetManagement.Forms

{
    public class Orders : UserControl, System.Windows.Markup.IComponentConnector 

	{

		private Function csfunction;

        public RelatedItemsPane _relatedItemsPane;

        internal System.Windows.Controls.TabItem RelatedAssetTab;

        internal System.Windows.Controls.ListView lv_servers;

        internal System.Windows.Controls.Button servers_add;

        internal System.Windows.Controls.Button servers_remove;

        internal System.Windows.Controls.Button servers_view;

        internal System.Windows.Controls.ListView lv_computers;

        internal System.Windows.Controls.Button computers_add;

        internal System.Windows.Controls.Button computers_remove;

        internal System.Windows.Controls.Button computers_view;

        internal System.Windows.Controls.ListView lv_peripherals;

        internal System.Windows.Controls.Button peripherals_add;

        internal System.Windows.Controls.Button peripherals_remove;

        internal System.Windows.Controls.Button peripherals_view;

        internal System.Windows.Controls.ListView lv_networks;

        internal System.Windows.Controls.Button networks_add;

        internal System.Windows.Controls.Button networks_remove;

        internal System.Windows.Controls.Button networks_view;

        internal System.Windows.Controls.ListView lv_phones;

        internal System.Windows.Controls.Button phones_add;

        internal System.Windows.Controls.Button phones_remove;

        internal System.Windows.Controls.Button phones_view;

        internal System.Windows.Controls.ListView lv_others;

        internal System.Windows.Controls.Button others_add;

        internal System.Windows.Controls.Button others_remove;

        internal System.Windows.Controls.Button others_view;

        internal System.Windows.Controls.TabItem RelatedItemsTab;

        internal System.Windows.Controls.TabItem HistoryItemsTab;

        internal Microsoft.EnterpriseManagement.UI.WpfControls.HistoryTab historyTabControl;

        private bool _contentLoaded;

        public Orders()

        {

            this.InitializeComponent();

            //Creation of RelatedItemsPane

            _relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());

            

            RelatedItemsTab.Content = _relatedItemsPane; //Related tab content

            

            csfunction = new Function();

            UserControl_GenerateDisplayName(this, null); //Name copy on every save

        }

		

		 

         private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)

         {

             EditIdentityFromListView((ListView)sender);

             Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);

         }



         private void EditIdentityFromListView(ListView listView)

         {



             BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common. IComposableProjection>)listView.SelectedItem;

             if (item == null)
                 return;

             IDataItem irelateditems = item;

             FormUtilities.Instance.PopoutForm(irelateditems);

         }

         ///BTN-SERVERS

         //See button function

         private void btn_servers_add(object sender, RoutedEventArgs e)

         {

             Dictionary<String, String> def_props = new Dictionary<String, String>();

             def_props.Add("ServersID", "ID");

             def_props.Add("ServersInventoryNumber", "Inventory Number");

             def_props.Add("ServersDisplayName", "Name");

             def_props.Add("ServersStatus.DisplayName", "Status");

             def_props.Add("ServersRegion.DisplayName", "Region");

             def_props.Add("ServersSite.DisplayName", "Site");

             def_props.Add("ServersCountry.DisplayName", "Country");

             def_props.Add("ServersLocation.DisplayName", "Location");

             def_props.Add("ServersStockLocation.DisplayName", "Stock Location");



             if (this.DataContext is IDataItem)

             {

                 IDataItem orderItem = this.DataContext as IDataItem;

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);

                 if (orderObject == null)

                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);

                 if (orderItem.HasProperty("$Id$"))

                 {

                     csfunction.AddRelashionship(Data.Servers, Data.RelationshipOrdersToServers, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                     

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);

             }

         }



         private void btn_servers_remove(object sender, RoutedEventArgs e)

         {

             try

             {



                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_servers.SelectedItem;

                 IDataItem irelateditems = item;

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);



                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);

                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToServers, orderObject, emoirelateditems);

                 



                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);

             }

             catch (Exception ed)

             {



                 MessageBox.Show(ed.ToString());

             }

         }



         private void btn_servers_view(object sender, RoutedEventArgs e)

         {

             

                 EditIdentityFromListView(lv_servers);



         }



         ///BTN-COMPUTERS

         //See button function

         private void btn_computers_add(object sender, RoutedEventArgs e)

         {

             Dictionary<String, String> def_props = new Dictionary<String, String>();

             def_props.Add("ComputersID", "ID");

             def_props.Add("ComputersInventoryNumber", "Inventory Number");

             def_props.Add("ComputersDisplayName", "Name");

             def_props.Add("ComputersStatus.DisplayName", "Status");

             def_props.Add("ComputersRegion.DisplayName", "Region");

             def_props.Add("ComputersSite.DisplayName", "Site");

             def_props.Add("ComputersCountry.DisplayName", "Country");

             def_props.Add("ComputersLocation.DisplayName", "Location");

             def_props.Add("ComputersStockLocation.DisplayName", "Stock Location");



             if (this.DataContext is IDataItem)

             {

                 IDataItem orderItem = this.DataContext as IDataItem;

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);

                 if (orderObject == null)

                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);

                 if (orderItem.HasProperty("$Id$"))

                 {

                     csfunction.AddRelashionship(Data.Computers, Data.RelationshipOrdersToComputers, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                     

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);

             }

         }



         private void btn_computers_remove(object sender, RoutedEventArgs e)

         {

             try

             {



                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_computers.SelectedItem;

                 IDataItem irelateditems = item;

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);



                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);

                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToComputers, orderObject, emoirelateditems);

                 



                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);

             }

             catch (Exception ed)

             {



                 MessageBox.Show(ed.ToString());

             }
         }



         private void btn_computers_view(object sender, RoutedEventArgs e)

         {

             

                 EditIdentityFromListView(lv_computers);



         }


         ///BTN-PERIPHERALS
         //See button function
         private void btn_peripherals_add(object sender, RoutedEventArgs e)
         {
             Dictionary<String, String> def_props = new Dictionary<String, String>();
             def_props.Add("PeripheralsID", "ID");
             def_props.Add("PeripheralsInventoryNumber", "Inventory Number");
             def_props.Add("PeripheralsDisplayName", "Name");
             def_props.Add("PeripheralsStatus.DisplayName", "Status");
             def_props.Add("PeripheralsRegion.DisplayName", "Region");
             def_props.Add("PeripheralsSite.DisplayName", "Site");
             def_props.Add("PeripheralsCountry.DisplayName", "Country");
             def_props.Add("PeripheralsLocation.DisplayName", "Location");
             def_props.Add("PeripheralsStockLocation.DisplayName", "Stock Location");

             if (this.DataContext is IDataItem)
             {
                 IDataItem orderItem = this.DataContext as IDataItem;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);
                 if (orderObject == null)
                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                 if (orderItem.HasProperty("$Id$"))
                 {
                     csfunction.AddRelashionship(Data.Peripherals, Data.RelationshipOrdersToPeripherals, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
             }
         }

         private void btn_peripherals_remove(object sender, RoutedEventArgs e)
         {
             try
             {

                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_peripherals.SelectedItem;
                 IDataItem irelateditems = item;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToPeripherals, orderObject, emoirelateditems);
                 

                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);
             }
             catch (Exception ed)
             {

                 MessageBox.Show(ed.ToString());
             }
         }

         private void btn_peripherals_view(object sender, RoutedEventArgs e)
         {
             EditIdentityFromListView(lv_peripherals);

         }

         ///BTN-NETWORKS
         //See button function
         private void btn_networks_add(object sender, RoutedEventArgs e)
         {
             Dictionary<String, String> def_props = new Dictionary<String, String>();
             def_props.Add("NetworksID", "ID");
             def_props.Add("NetworksInventoryNumber", "Inventory Number");
             def_props.Add("NetworksDisplayName", "Name");
             def_props.Add("NetworksStatus.DisplayName", "Status");
             def_props.Add("NetworksRegion.DisplayName", "Region");
             def_props.Add("NetworksSite.DisplayName", "Site");
             def_props.Add("NetworksCountry.DisplayName", "Country");
             def_props.Add("NetworksLocation.DisplayName", "Location");
             def_props.Add("NetworksStockLocation.DisplayName", "Stock Location");

             if (this.DataContext is IDataItem)
             {
                 IDataItem orderItem = this.DataContext as IDataItem;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);
                 if (orderObject == null)
                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                 if (orderItem.HasProperty("$Id$"))
                 {
                     csfunction.AddRelashionship(Data.Networks, Data.RelationshipOrdersToNetworks, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
             }
         }

         private void btn_networks_remove(object sender, RoutedEventArgs e)
         {
             try
             {

                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_networks.SelectedItem;
                 IDataItem irelateditems = item;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToNetworks, orderObject, emoirelateditems);
                 

                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);
             }
             catch (Exception ed)
             {

                 MessageBox.Show(ed.ToString());
             }
         }

         private void btn_networks_view(object sender, RoutedEventArgs e)
         {
             EditIdentityFromListView(lv_networks);

         }

         ///BTN-PHONES
         //See button function
         private void btn_phones_add(object sender, RoutedEventArgs e)
         {
             Dictionary<String, String> def_props = new Dictionary<String, String>();
             def_props.Add("PhonesID", "ID");
             def_props.Add("PhonesInventoryNumber", "Inventory Number");
             def_props.Add("PhonesDisplayName", "Name");
             def_props.Add("PhonesStatus.DisplayName", "Status");
             def_props.Add("PhonesRegion.DisplayName", "Region");
             def_props.Add("PhonesSite.DisplayName", "Site");
             def_props.Add("PhonesCountry.DisplayName", "Country");
             def_props.Add("PhonesLocation.DisplayName", "Location");
             def_props.Add("PhonesStockLocation.DisplayName", "Stock Location");

             if (this.DataContext is IDataItem)
             {
                 IDataItem orderItem = this.DataContext as IDataItem;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);
                 if (orderObject == null)
                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                 if (orderItem.HasProperty("$Id$"))
                 {
                     csfunction.AddRelashionship(Data.Phones, Data.RelationshipOrdersToPhones, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
             }
         }

         private void btn_phones_remove(object sender, RoutedEventArgs e)
         {
             try
             {

                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_phones.SelectedItem;
                 IDataItem irelateditems = item;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToPhones, orderObject, emoirelateditems);
                 

                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);
             }
             catch (Exception ed)
             {

                 MessageBox.Show(ed.ToString());
             }
         }

         private void btn_phones_view(object sender, RoutedEventArgs e)
         {
             EditIdentityFromListView(lv_phones);

         }

         ///BTN-OTHERS
         //See button function
         private void btn_others_add(object sender, RoutedEventArgs e)
         {
             Dictionary<String, String> def_props = new Dictionary<String, String>();
             def_props.Add("OthersID", "ID");
             def_props.Add("OthersInventoryNumber", "Inventory Number");
             def_props.Add("OthersDisplayName", "Name");
             def_props.Add("OthersStatus.DisplayName", "Status");
             def_props.Add("OthersRegion.DisplayName", "Region");
             def_props.Add("OthersSite.DisplayName", "Site");
             def_props.Add("OthersCountry.DisplayName", "Country");
             def_props.Add("OthersLocation.DisplayName", "Location");
             def_props.Add("OthersStockLocation.DisplayName", "Stock Location");

             if (this.DataContext is IDataItem)
             {
                 IDataItem orderItem = this.DataContext as IDataItem;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(orderItem);
                 if (orderObject == null)
                     Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Submit.Execute(null, this.DataContext as IInputElement);
                 if (orderItem.HasProperty("$Id$"))
                 {
                     csfunction.AddRelashionship(Data.Others, Data.RelationshipOrdersToOthers, csfunction.GetEnterpriseManagementObject(orderItem), def_props);

                 }
                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, this.DataContext as IInputElement);
             }
         }

         private void btn_others_remove(object sender, RoutedEventArgs e)
         {
             try
             {

                 BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection> item = (BindableCachedDataItem<Microsoft.EnterpriseManagement.Common.IComposableProjection>)lv_others.SelectedItem;
                 IDataItem irelateditems = item;
                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject emoirelateditems = csfunction.GetEnterpriseManagementObject(irelateditems);

                 Microsoft.EnterpriseManagement.Common.EnterpriseManagementObject orderObject = csfunction.GetEnterpriseManagementObject(this.DataContext as IDataItem);
                 csfunction.DeleteRelashionship(Data.RelationshipOrdersToOthers, orderObject, emoirelateditems);
                 

                 Microsoft.EnterpriseManagement.UI.FormsInfra.FormCommands.Refresh.Execute(null, orderObject as IInputElement);
             }
             catch (Exception ed)
             {

                 MessageBox.Show(ed.ToString());
             }
         }

         private void btn_others_view(object sender, RoutedEventArgs e)
         {
             EditIdentityFromListView(lv_others);

         }



         private void InstancePicker_MouseDoubleClick(object sender, MouseButtonEventArgs e)
         {
             SingleInstancePicker instancepicker = sender as SingleInstancePicker;
             if (instancepicker.Instance != null)
                 FormUtilities.Instance.PopoutForm(instancepicker.Instance);
         }



         private void UserControl_GenerateDisplayName(object sender, RoutedEventArgs e)

         {

                 // Add event handler for submit, once

                 this.RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));
                 this.AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(OnPreviewSubmit));

         }



         private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)

         {


                 IDataItem nd = this.DataContext as IDataItem;

                 string ndisplay = nd["OrdersDisplayName"]?.ToString();
                 nd["DisplayName"] = ndisplay;

        }



        /// <summary>

        /// InitializeComponent

        /// </summary>

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]

        public void InitializeComponent() {

            if (_contentLoaded) {

                return;

            }

            _contentLoaded = true;

            System.Uri resourceLocater = new System.Uri("/Solvelia.AssetManagement.Forms;component/orders.xaml", System.UriKind.Relative);

            #line 1 "..\..\Orders.xaml"

            System.Windows.Application.LoadComponent(this, resourceLocater);

            #line default

            #line hidden

        }

        

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]

        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {

            switch (connectionId)

            {

            case 1:

            #line 60 "..\..\Orders.xaml"

                ((System.Windows.Controls.TextBox)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.UserControl_GenerateDisplayName);

            #line default

            #line hidden

            return;

            case 2:

            #line 63 "..\..\Orders.xaml"

                ((Microsoft.EnterpriseManagement.UI.WpfControls.SingleInstancePicker)(target)).MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.InstancePicker_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 3:

            this.RelatedAssetTab = ((System.Windows.Controls.TabItem)(target));

            return;

            case 4:

            this.lv_servers = ((System.Windows.Controls.ListView)(target));

            #line 99 "..\..\Orders.xaml"

            this.lv_servers.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 5:

            this.servers_add = ((System.Windows.Controls.Button)(target));

            #line 108 "..\..\Orders.xaml"

            this.servers_add.Click += new System.Windows.RoutedEventHandler(this.btn_servers_add);

            #line default

            #line hidden

            return;

            case 6:

            this.servers_remove = ((System.Windows.Controls.Button)(target));

            #line 109 "..\..\Orders.xaml"

            this.servers_remove.Click += new System.Windows.RoutedEventHandler(this.btn_servers_remove);

            #line default

            #line hidden

            return;

            case 7:

            this.servers_view = ((System.Windows.Controls.Button)(target));

            #line 110 "..\..\Orders.xaml"

            this.servers_view.Click += new System.Windows.RoutedEventHandler(this.btn_servers_view);

            #line default

            #line hidden

            return;

            case 8:

            this.lv_computers = ((System.Windows.Controls.ListView)(target));

            #line 126 "..\..\Orders.xaml"

            this.lv_computers.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 9:

            this.computers_add = ((System.Windows.Controls.Button)(target));

            #line 135 "..\..\Orders.xaml"

            this.computers_add.Click += new System.Windows.RoutedEventHandler(this.btn_computers_add);

            #line default

            #line hidden

            return;

            case 10:

            this.computers_remove = ((System.Windows.Controls.Button)(target));

            #line 136 "..\..\Orders.xaml"

            this.computers_remove.Click += new System.Windows.RoutedEventHandler(this.btn_computers_remove);

            #line default

            #line hidden

            return;

            case 11:

            this.computers_view = ((System.Windows.Controls.Button)(target));

            #line 137 "..\..\Orders.xaml"

            this.computers_view.Click += new System.Windows.RoutedEventHandler(this.btn_computers_view);

            #line default

            #line hidden

            return;

            case 12:

            this.lv_peripherals = ((System.Windows.Controls.ListView)(target));

            #line 153 "..\..\Orders.xaml"

            this.lv_peripherals.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 13:

            this.peripherals_add = ((System.Windows.Controls.Button)(target));

            #line 162 "..\..\Orders.xaml"

            this.peripherals_add.Click += new System.Windows.RoutedEventHandler(this.btn_peripherals_add);

            #line default

            #line hidden

            return;

            case 14:

            this.peripherals_remove = ((System.Windows.Controls.Button)(target));

            #line 163 "..\..\Orders.xaml"

            this.peripherals_remove.Click += new System.Windows.RoutedEventHandler(this.btn_peripherals_remove);

            #line default

            #line hidden

            return;

            case 15:

            this.peripherals_view = ((System.Windows.Controls.Button)(target));

            #line 164 "..\..\Orders.xaml"

            this.peripherals_view.Click += new System.Windows.RoutedEventHandler(this.btn_peripherals_view);

            #line default

            #line hidden

            return;

            case 16:

            this.lv_networks = ((System.Windows.Controls.ListView)(target));

            #line 180 "..\..\Orders.xaml"

            this.lv_networks.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 17:

            this.networks_add = ((System.Windows.Controls.Button)(target));

            #line 189 "..\..\Orders.xaml"

            this.networks_add.Click += new System.Windows.RoutedEventHandler(this.btn_networks_add);

            #line default

            #line hidden

            return;

            case 18:

            this.networks_remove = ((System.Windows.Controls.Button)(target));

            #line 190 "..\..\Orders.xaml"

            this.networks_remove.Click += new System.Windows.RoutedEventHandler(this.btn_networks_remove);

            #line default

            #line hidden

            return;

            case 19:

            this.networks_view = ((System.Windows.Controls.Button)(target));

            #line 191 "..\..\Orders.xaml"

            this.networks_view.Click += new System.Windows.RoutedEventHandler(this.btn_networks_view);

            #line default

            #line hidden

            return;

            case 20:

            this.lv_phones = ((System.Windows.Controls.ListView)(target));

            #line 207 "..\..\Orders.xaml"

            this.lv_phones.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 21:

            this.phones_add = ((System.Windows.Controls.Button)(target));

            #line 216 "..\..\Orders.xaml"

            this.phones_add.Click += new System.Windows.RoutedEventHandler(this.btn_phones_add);

            #line default

            #line hidden

            return;

            case 22:

            this.phones_remove = ((System.Windows.Controls.Button)(target));

            #line 217 "..\..\Orders.xaml"

            this.phones_remove.Click += new System.Windows.RoutedEventHandler(this.btn_phones_remove);

            #line default

            #line hidden

            return;

            case 23:

            this.phones_view = ((System.Windows.Controls.Button)(target));

            #line 218 "..\..\Orders.xaml"

            this.phones_view.Click += new System.Windows.RoutedEventHandler(this.btn_phones_view);

            #line default

            #line hidden

            return;

            case 24:

            this.lv_others = ((System.Windows.Controls.ListView)(target));

            #line 234 "..\..\Orders.xaml"

            this.lv_others.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ListViewItem_MouseDoubleClick);

            #line default

            #line hidden

            return;

            case 25:

            this.others_add = ((System.Windows.Controls.Button)(target));

            #line 243 "..\..\Orders.xaml"

            this.others_add.Click += new System.Windows.RoutedEventHandler(this.btn_others_add);

            #line default

            #line hidden

            return;

            case 26:

            this.others_remove = ((System.Windows.Controls.Button)(target));

            #line 244 "..\..\Orders.xaml"

            this.others_remove.Click += new System.Windows.RoutedEventHandler(this.btn_others_remove);

            #line default

            #line hidden

            return;

            case 27:

            this.others_view = ((System.Windows.Controls.Button)(target));

            #line 245 "..\..\Orders.xaml"

            this.others_view.Click += new System.Windows.RoutedEventHandler(this.btn_others_view);

            #line default

            #line hidden

            return;

            case 28:

            this.RelatedItemsTab = ((System.Windows.Controls.TabItem)(target));

            return;

            case 29:

            this.HistoryItemsTab = ((System.Windows.Controls.TabItem)(target));

            return;

            case 30:

            this.historyTabControl = ((Microsoft.EnterpriseManagement.UI.WpfControls.HistoryTab)(target));

            return;

            }

            this._contentLoaded = true;

        }

    }

}
