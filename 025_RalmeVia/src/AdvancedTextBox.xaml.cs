 /*
  * Wraps an inner text box and a clear button in one control. Text and the two enabled flags pass
  * straight through to those inner controls. Every text change recomputes whether the clear button
  * shows before forwarding the event, and a left press on the button empties the text and then
  * raises Clear.
  */
 using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Input;
 
 namespace RalmeVia
 {
     /// <summary>
     /// Interaction logic for AdvancedTextBox.xaml
     /// </summary>
     public partial class AdvancedTextBox : UserControl
     {
         public AdvancedTextBox()
         {
             InitializeComponent();
         }
 
         public string Text { get { return txt.Text; } set { txt.Text = value; } }
         public bool IsTextBoxEnabled { get { return txt.IsEnabled; } set { txt.IsEnabled = value; } }
         /// <summary>
         /// Setting this hides the button even when enabling it, so an enabled button stays hidden
         /// until the next text change shows it for non-blank text.
         /// </summary>
         public bool IsClearButtonEnabled { get { return btnClear.IsEnabled; } set { btnClear.IsEnabled = value; btnClear.Visibility = System.Windows.Visibility.Hidden; } }
 
         public delegate void OnClear();
         public event OnClear Clear;
 
         public event TextChangedEventHandler TextChanged;
 
         private void txt_TextChanged(object sender, TextChangedEventArgs e)
         {
             this.btnClear.Visibility = string.IsNullOrWhiteSpace(txt.Text) || !btnClear.IsEnabled ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
             if (TextChanged != null) TextChanged.Invoke(sender, e);
         }
 
         private void btnClear_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             txt.Text = "";
             if (Clear != null) Clear();
         }
     }
 }
