using System;
using System.Windows;
using System.Windows.Threading;

namespace RalmeVia
{
    public static class ExtensionMethods
    {
        #region METHODS
        /// <summary>
        /// Returns the first MetroPageContainer found in the visual tree of the window that hosts
        /// the element, or null if there is none.
        /// </summary>
        public static MetroPageContainer GetMetroPageContainer( this DependencyObject dependencyObject )
        {
            // Window.GetWindow returns null when the element is not hosted in a Window.
            Window window = Window.GetWindow( dependencyObject );

            foreach ( var element in Util.FindVisualChildren<MetroPageContainer>( window ) )
            {
                // Only the first match in visual-tree order is returned. Any further containers in
                // the same window are ignored.
                return element;
            }
            return null;
        }

        /// <summary>
        /// Only the hosting window itself is tested. Descendants that implement
        /// IMetroSaveCancelButtons are never found.
        /// </summary>
        public static IMetroSaveCancelButtons GetMetroSaveCancelButtons(this DependencyObject dependencyObject)
        {
            Window window = Window.GetWindow(dependencyObject);
            if (window is IMetroSaveCancelButtons)
            {
                return window as IMetroSaveCancelButtons;
            }
            return null;
        }
        /// <summary>
        /// Lets the dispatcher run everything queued at render priority and above, so a change
        /// made to the element is drawn before the caller goes on.
        /// </summary>
        public static void Refresh(this UIElement uiElement)
        {
            uiElement.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
        }
        #endregion
    }
}
