// Stand-in for the console's form controls: plain WPF controls with the members that the views
// use, so that the forms build and show where the console is not installed.
using System.Windows;
using System.Windows.Controls;
using Microsoft.EnterpriseManagement.UI.DataModel;

namespace Microsoft.EnterpriseManagement.UI.WpfControls
{
    public class HistoryTab : UserControl
    {
    }

    public class SingleInstancePicker : Control
    {
        public static readonly DependencyProperty InstanceProperty = DependencyProperty.Register(
            "Instance", typeof(IDataItem), typeof(SingleInstancePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public IDataItem Instance
        {
            get { return (IDataItem)GetValue(InstanceProperty); }
            set { SetValue(InstanceProperty, value); }
        }
    }
}

namespace Microsoft.EnterpriseManagement.ServiceManager.Application.Common
{
    public class RelatedItemsPane : UserControl
    {
        public RelatedItemsPane(IRelatedItemsConfiguration configuration)
        {
        }
    }
}
