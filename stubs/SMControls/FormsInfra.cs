// Stand-in for the console's form infrastructure: the commands and the event through which a
// form asks its host to save or reload it, and the host's pop-out of a related item.
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.EnterpriseManagement.UI.DataModel;

namespace Microsoft.EnterpriseManagement.UI.FormsInfra
{
    /// <summary>
    /// Handled by the host through the command bindings of the form's window.
    /// </summary>
    public static class FormCommands
    {
        public static readonly RoutedCommand Submit = new RoutedCommand("Submit", typeof(FormCommands));
        public static readonly RoutedCommand Refresh = new RoutedCommand("Refresh", typeof(FormCommands));
    }

    public static class FormEvents
    {
        /// <summary>
        /// Raised by the host on the form before it saves the form's data item.
        /// </summary>
        public static readonly RoutedEvent PreviewSubmitEvent = EventManager.RegisterRoutedEvent(
            "PreviewSubmit", RoutingStrategy.Tunnel, typeof(EventHandler<PreviewFormCommandEventArgs>), typeof(FormEvents));
    }

    public class PreviewFormCommandEventArgs : RoutedEventArgs
    {
        public PreviewFormCommandEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }
    }
}

namespace Microsoft.EnterpriseManagement.GenericForm
{
    public class FormUtilities
    {
        public static FormUtilities Instance { get; } = new FormUtilities();

        /// <summary>
        /// Opens a plain window for the item, titled with its DisplayName.
        /// </summary>
        public void PopoutForm(IDataItem dataItem)
        {
            new Window { Title = Convert.ToString(dataItem["DisplayName"]), Width = 400, Height = 200 }.Show();
        }
    }
}
