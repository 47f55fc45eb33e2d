using System;
using System.Windows.Controls.Primitives;

namespace RalmeVia
{
    /// <summary>
    /// The button that switches a page of optional modifiers into and out of editing which of
    /// them are shown. XMLModifiersToShow holds the caller's stored choice; leaving edit mode by
    /// a click raises EndEdit, after which the caller stores XMLModifiersToShow again.
    /// </summary>
    public class OptionalModifierEditButton : ToggleButton
    {
        public delegate void OnEndEdit();

        public event OnEndEdit EndEdit;

        public OptionalModifierEditButton()
        {
            Content = "...";
            ToolTip = Properties.Resources.EDITOPTIONALMODIFIER_EDITSHOWNMODIFIER_TOOLTIP;
        }

        public string XMLModifiersToShow { get; set; }

        /// <summary>Leaves edit mode without raising EndEdit.</summary>
        public void Reset()
        {
            IsChecked = false;
        }

        protected override void OnChecked(System.Windows.RoutedEventArgs e)
        {
            base.OnChecked(e);
            ToolTip = Properties.Resources.EDITOPTIONALMODIFIER_END_EDITSHOWNMODIFIER_TOOLTIP;
        }

        protected override void OnUnchecked(System.Windows.RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            ToolTip = Properties.Resources.EDITOPTIONALMODIFIER_EDITSHOWNMODIFIER_TOOLTIP;
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (IsChecked != true && EndEdit != null) EndEdit();
        }
    }
}
