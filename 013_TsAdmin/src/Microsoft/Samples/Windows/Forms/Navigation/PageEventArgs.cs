namespace Microsoft.Samples.Windows.Forms.Navigation
{
public class PageEventArgs
{
  //
  // ViewState is the per-page state information available to all pages.
  //
  private ViewState viewState;

  /// <summary>
  /// Initializes the PageEventArgs with a ViewState object.
  /// </summary>
  /// <param name="viewState">The per-page state object.</param>
  public PageEventArgs(ViewState viewState)
  {
    // Only the reference is stored, so every holder of the same ViewState sees the writes made by
    // any page.
    this.viewState = viewState;
  }

  /// <summary>
  /// A read-only property representing the per-page state 
  /// object.
  /// </summary>
  public ViewState ViewState
  {
    get
    {
      return viewState;
    }
  }
}
}
