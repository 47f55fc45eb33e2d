using System;

namespace RalmeVia
{
    /// <summary>
    /// A window whose own save and cancel buttons a hosted page can take over until it releases
    /// them (see ExtensionMethods.GetMetroSaveCancelButtons).
    /// </summary>
    public interface IMetroSaveCancelButtons
    {
        void UseSaveCancelButtons(Action SaveButtonClicked, Action CancelButtonClicked);
        void ReleaseSaveCancelButtons();
    }

    /// <summary>
    /// A window that shows a MetroSimpleMessageDialog over its content for the pages it hosts.
    /// </summary>
    public interface IMetroDialog
    {
        void ShowMetroSimpleMessageDialog(string Message, MetroSimpleMessageDialog_ButtonsType TypeButtons = MetroSimpleMessageDialog_ButtonsType.OK,
            Action LeftButtonClicked = null, Action RightButtonClicked = null);
    }

    /// <summary>
    /// A window that can cover its content with the overlay grid of Util.GetAndShowOverlayGrid
    /// while a child dialog is open.
    /// </summary>
    public interface IHandleOverlayGrid
    {
        void ShowOverlayGrid();
        void HideOverlayGrid();
    }
}
