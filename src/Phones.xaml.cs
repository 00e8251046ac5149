/*
 * Code-behind for a WPF form that edits a phone and manages its links to orders and to other
 * items. The view buttons open the selected linked item in its own form. The remove buttons
 * resolve both Enterprise Management objects through the shared Function helper, delete the
 * relationship and refresh the form, showing any failure in a message box. Adding an other item
 * first saves an unsaved phone so it can be linked, and every save copies the phone's own name
 * into DisplayName.
 */
namespace Solvelia.AssetManagement.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Microsoft.EnterpriseManagement.UI.WpfControls;
    using System.Windows.Controls;
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.UI.FormsInfra;
    using Microsoft.EnterpriseManagement.GenericForm;
    using Microsoft.EnterpriseManagement.UI.DataModel;
    using Microsoft.EnterpriseManagement.ServiceManager.Application.Common;
    using Microsoft.EnterpriseManagement.UI.SdkDataAccess.DataAdapters;
    using System.Windows.Input;
    using Microsoft.EnterpriseManagement.Configuration;

    public partial class Phones : UserControl
    {
        /// <summary>
        /// Pane for the item's general related items, placed in RelatedItemsTab by the constructor.
        /// </summary>
        public RelatedItemsPane _relatedItemsPane;
        /// <summary>
        /// Shared helper that the add and remove handlers use to resolve objects and to create or
        /// delete relationships.
        /// </summary>
        private Function csfunction;

        public Phones()
        {
            // Must run first, since it creates RelatedItemsTab and the list views used below.
            this.InitializeComponent();
            _relatedItemsPane = new RelatedItemsPane(new ConfigItemRelatedItemsConfiguration());
            RelatedItemsTab.Content = _relatedItemsPane;
            csfunction = new Function();
            // Hooks the name copy into every save, also when the pointer never leaves the name box.
            UserControl_GenerateDisplayName(this, null);
        }

        /// <summary>
        /// The sender is cast to ListView, so this must be attached to the list itself. The refresh
        /// runs even when nothing opened.
        /// </summary>
        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditIdentityFromListView((ListView)sender);
            FormCommands.Refresh.Execute(null, DataContext as IInputElement);
        }

        /// <summary>
        /// Opens the selected linked item in its own form; with none selected, nothing opens. The
        /// selection must be a BindableCachedDataItem of IComposableProjection, or the cast throws.
        /// </summary>
        private void EditIdentityFromListView(ListView listView)
        {
            BindableCachedDataItem<IComposableProjection> selected = (BindableCachedDataItem<IComposableProjection>)listView.SelectedItem;
            if (selected == null)
                return;
            IDataItem selected_DataItem = selected;
            FormUtilities.Instance.PopoutForm(selected_DataItem);
        }

        private void btn_orders_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                // With nothing selected, the null selection reaches the helper, and any resulting
                // exception is caught below.
                BindableCachedDataItem<IComposableProjection> selected = (BindableCachedDataItem<IComposableProjection>)lv_orders.SelectedItem;
                IDataItem selected_DataItem = selected;
                EnterpriseManagementObject relatedEmo = csfunction.GetEnterpriseManagementObject(selected_DataItem);
                EnterpriseManagementObject emo = csfunction.GetEnterpriseManagementObject(DataContext as IDataItem);
                // The selected order goes first and this phone second, matching Orders-to-Phones.
                // The others removal reverses this because its relationship runs from phones.
                csfunction.DeleteRelashionship(Data.RelationshipOrdersToPhones, relatedEmo, emo);
                FormCommands.Refresh.Execute(null, emo as IInputElement);
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so a failed removal leaves the form
                // unrefreshed.
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn_orders_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_orders);
        }

        private void btn_others_add(object sender, RoutedEventArgs e)
        {
            // Pairs each property path of the Others items with a label, for example
            // "OthersSite.DisplayName" with "Site", for AddRelashionship.
            Dictionary<string, string> propertyDict = new Dictionary<string, string>();
            propertyDict.Add("OthersID", "ID");
            propertyDict.Add("OthersInventoryNumber", "Inventory Number");
            propertyDict.Add("OthersDisplayName", "Name");
            propertyDict.Add("OthersStatus.DisplayName", "Status");
            propertyDict.Add("OthersRegion.DisplayName", "Region");
            propertyDict.Add("OthersSite.DisplayName", "Site");
            propertyDict.Add("OthersCountry.DisplayName", "Country");
            propertyDict.Add("OthersLocation.DisplayName", "Location");
            propertyDict.Add("OthersStockLocation.DisplayName", "Stock Location");
            if (DataContext is IDataItem)
            {
                IDataItem thisWin_DataItem = DataContext as IDataItem;
                EnterpriseManagementObject emo = csfunction.GetEnterpriseManagementObject(thisWin_DataItem);
                // A null object means the phone is not stored yet, so Submit saves it before
                // anything is linked.
                if (emo == null)
                {
                    FormCommands.Submit.Execute(null, DataContext as IInputElement);
                }
                // If the item still has no $Id$ after that, no relationship is added and only the
                // refresh runs.
                if (thisWin_DataItem.HasProperty("$Id$"))
                {
                    // The object is looked up again because emo is still null when the submit
                    // above has just saved the phone.
                    csfunction.AddRelashionship(Data.Others, Data.RelationshipPhonesToOthers, csfunction.GetEnterpriseManagementObject(thisWin_DataItem), propertyDict);
                }
                FormCommands.Refresh.Execute(null, DataContext as IInputElement);
            }
        }

        private void btn_others_remove(object sender, RoutedEventArgs e)
        {
            try
            {
                BindableCachedDataItem<IComposableProjection> selected = (BindableCachedDataItem<IComposableProjection>)lv_others.SelectedItem;
                IDataItem selected_DataItem = selected;
                EnterpriseManagementObject relatedEmo = csfunction.GetEnterpriseManagementObject(selected_DataItem);
                EnterpriseManagementObject emo = csfunction.GetEnterpriseManagementObject(DataContext as IDataItem);
                // This phone goes first and the selected item second, since this relationship runs
                // from phones to others.
                csfunction.DeleteRelashionship(Data.RelationshipPhonesToOthers, emo, relatedEmo);
                FormCommands.Refresh.Execute(null, emo as IInputElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn_others_view(object sender, RoutedEventArgs e)
        {
            EditIdentityFromListView(lv_others);
        }

        /// <summary>
        /// Called by the constructor and wired to MouseLeave of the name text box. It registers
        /// OnPreviewSubmit once so the display name is copied before the form is saved.
        /// </summary>
        private void UserControl_GenerateDisplayName(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removing the equal delegate before adding it keeps one registration, however often
            // MouseLeave fires.
            this.RemoveHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(this.OnPreviewSubmit));
            this.AddHandler(FormEvents.PreviewSubmitEvent, new EventHandler<PreviewFormCommandEventArgs>(this.OnPreviewSubmit));
        }

        /// <summary>
        /// Copies PhonesDisplayName into DisplayName so the general name matches the phone's own
        /// name. A null PhonesDisplayName leaves DisplayName null.
        /// </summary>
        private void OnPreviewSubmit(object sender, PreviewFormCommandEventArgs e)
        {
            IDataItem d = this.DataContext as IDataItem;
            // The null-conditional call turns a missing value into null instead of throwing. For
            // example, "Desk 3" becomes DisplayName "Desk 3".
            string phonesDisplayName = d["PhonesDisplayName"]?.ToString();
            d["DisplayName"] = phonesDisplayName;
        }
    }
}
