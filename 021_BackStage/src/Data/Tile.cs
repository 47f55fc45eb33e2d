using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace BackStage.Data
{
    /// <summary>
    /// Tile 
    /// </summary>
    public class Tile : MahApps.Metro.Controls.IPanoramaTile, INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Title and Description start as empty strings, not null.
        /// </summary>
        private string _Title = "";

        private string _Description = "";

        private ImageSource _Image;

        /// <summary>
        /// Tiles start enabled. IsSelected and IsSelectable start as false.
        /// </summary>
        private bool _IsEnabled = true;

        private bool _IsSelected;

        #endregion Fields

        #region Properties
        /// <summary>
        /// Title
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return _Title; }
            // Only Title, Description, Image, IsSelected and IsEnabled raise PropertyChanged. The
            // auto-properties such as the colours, command, MouseHandled and IsSelectable do not,
            // so later changes to them are not seen by bindings. Each setter raises the event even
            // when the value is unchanged.
            set { _Title = value; RaisePropertyChanged("Title"); }
        }

        /// <summary>
        /// Description
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; RaisePropertyChanged("Description"); }
        }

        /// <summary>
        /// Image
        /// </summary>
        /// <value>The image.</value>
        public ImageSource Image
        {
            get { return _Image; }
            set { _Image = value; RaisePropertyChanged("Image"); }
        }

        /// <summary>
        /// Background Color
        /// </summary>
        /// <value>The color of the background.</value>
        public System.Windows.Media.Brush BackgroundColor { get; set; }
        /// <summary>
        /// Foreground Color
        /// </summary>
        /// <value>The color of the foreground.</value>
        public System.Windows.Media.Brush ForegroundColor { get; set; }

        /// <summary>
        /// Command executed when the tile is clicked
        /// </summary>
        public ICommand TileClickedCommand { get; set; }

        /// <summary>
        /// If Tile mouse down handled or not
        /// </summary>
        /// <value><c>true</c> if [mouse handled]; otherwise, <c>false</c>.</value>
        public bool MouseHandled { get; set; }
        #endregion Properties

        /// <summary>
        /// Is tile selected or not
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Is tile selectable or not
        /// </summary>
        /// <value><c>true</c> if this instance is selectable; otherwise, <c>false</c>.</value>
        public bool IsSelectable { get; set; }

        /// <summary>
        /// Is tile enable or not
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set
            {
                _IsEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="property">The property.</param>
        protected void RaisePropertyChanged(string property)
        {
            // PropertyChanged is null while nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }

    /// <summary>
    /// A tile whose title, image and command are set at construction. Description and colours keep
    /// their defaults.
    /// </summary>
    public class NewCodeWizFile : Tile
    {
        public NewCodeWizFile(string title, ImageSource image, ICommand command)
        {
            Title = title;
            Image = image;
            TileClickedCommand = command;
        }

        /// <summary>
        /// Each read builds new instances, so no two callers share tiles. Both entries have a null
        /// image and a null command.
        /// </summary>
        public static NewCodeWizFile[] NewFileItems
        {
            get
            {
                return new System.Collections.Generic.List<NewCodeWizFile>()
                {
                    new NewCodeWizFile(Properties.Resources.CODE_WIZARD_NEW, null, null),
                    new NewCodeWizFile(Properties.Resources.CODE_WIZARD_NEW, null, null)
                }.ToArray();
            }
        }
    }
}
