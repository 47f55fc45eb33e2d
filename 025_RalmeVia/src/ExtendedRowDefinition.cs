using System.Windows;
using System.Windows.Controls;

namespace RalmeVia
{
    /// <summary>
    /// A grid row that can be hidden: while Visible is false its height is 0, and showing it
    /// again restores the height it had.
    /// </summary>
    public class ExtendedRowDefinition : RowDefinition
    {
        private GridLength _HeightWhenVisible;
        private bool _Visible = true;

        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                if (value)
                {
                    Height = _HeightWhenVisible;
                }
                else
                {
                    _HeightWhenVisible = Height;
                    Height = new GridLength(0);
                }
            }
        }
    }
}
