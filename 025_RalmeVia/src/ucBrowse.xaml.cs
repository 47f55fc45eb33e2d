/*
 * Path picker made of a text box, whose Text binding carries a validation rule, and a browse
 * button that opens a file or folder dialog. Dependency properties set the dialog title, filter,
 * start folder, open or save mode and folder mode, and their CLR setters also raise
 * PropertyChanged. After the user picks a path, it is written to the text box and PathSelected is
 * raised. ForceError and ClearInvalid let callers set the text box's validation state by hand,
 * using the same rule that IsMandatory configures.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using System.IO;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for ucBrowse.xaml
    /// </summary>
    public partial class ucBrowse : UserControl, INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only setters called from code raise this. XAML and bindings set dependency properties
        /// through SetValue and never call the CLR wrappers.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
            }
        }
        public delegate void PathSelectedDelegate(string SelectedPath);
        public event PathSelectedDelegate PathSelected;
        #endregion

        #region "Properties"
        #region "String Properties"

        public static readonly DependencyProperty SelectedPathProperty
            = DependencyProperty.Register("SelectedPath", typeof(string), typeof(ucBrowse), new PropertyMetadata(""));

        public string SelectedPath
        {
            get
            {
                return (string)this.GetValue(SelectedPathProperty);
            }
            set
            {
                this.SetValue(SelectedPathProperty, value);
                OnPropertyChanged("SelectedPath");
            }

        }

        public static readonly DependencyProperty TitleFileDialogProperty
       = DependencyProperty.Register("TitleFileDialog", typeof(string), typeof(ucBrowse), new PropertyMetadata(""));

        public string TitleFileDialog
        {
            get
            {
                return (string)this.GetValue(TitleFileDialogProperty);
            }
            set
            {
                this.SetValue(TitleFileDialogProperty, value);
                OnPropertyChanged("TitleFileDialog");
            }

        }


        public static readonly DependencyProperty InitialDirectoryProperty
            = DependencyProperty.Register("InitialDirectory", typeof(string), typeof(ucBrowse), new PropertyMetadata(""));

        public string InitialDirectory
        {
            get
            {
                return (string)this.GetValue(InitialDirectoryProperty);
            }
            set
            {
                this.SetValue(InitialDirectoryProperty, value);
                OnPropertyChanged("InitialDirectory");
            }

        }
        /// <summary>
        /// Typed as object so the tooltip can be plain text or any content. It defaults to an empty
        /// string.
        /// </summary>
        public static readonly DependencyProperty BrowseButtonToolTipProperty
            = DependencyProperty.Register("BrowseButtonToolTip", typeof(object), typeof(ucBrowse), new PropertyMetadata(""));

        public object BrowseButtonToolTip
        {
            get
            {
                return this.GetValue(BrowseButtonToolTipProperty);
            }
            set
            {
                this.SetValue(BrowseButtonToolTipProperty, value);
                OnPropertyChanged("BrowseButtonToolTip");
            }

        }



        public static readonly DependencyProperty FilterProperty
            = DependencyProperty.Register("Filter", typeof(string), typeof(ucBrowse), new PropertyMetadata(""));

        public string Filter
        {
            get
            {
                return (string)this.GetValue(FilterProperty);
            }
            set
            {
                this.SetValue(FilterProperty, value);
                OnPropertyChanged("Filter");
            }

        }

        #endregion
        #region  "Boolean Properties"

        public static readonly DependencyProperty IsMandatoryProperty
            = DependencyProperty.Register("IsMandatory", typeof(bool), typeof(ucBrowse), new PropertyMetadata(false));

        /// <summary>
        /// The setter writes the flag into the first validation rule on the text box's Text
        /// binding. That binding must exist and its first rule must be a TextValidationRule, or the
        /// lookup or cast throws. Values set from XAML or a binding skip this setter, and
        /// OnApplyTemplate copies the value across for that case.
        /// </summary>
        public bool IsMandatory
        {
            get
            {
                return (bool)this.GetValue(IsMandatoryProperty);
            }
            set
            {
                MidaTra.ValidationRules.TextValidationRule r = (MidaTra.ValidationRules.TextValidationRule)BindingOperations.GetBinding(txtModelFile, TextBox.TextProperty).ValidationRules[0];
                r.IsMandatory = value;
                this.SetValue(IsMandatoryProperty, value);
            }

        }

        public static readonly DependencyProperty IsBrowseFolderProperty
            = DependencyProperty.Register("IsBrowseFolder", typeof(bool), typeof(ucBrowse), new PropertyMetadata(false));

        public bool IsBrowseFolder
        {
            get
            {
                return (bool)this.GetValue(IsBrowseFolderProperty);
            }
            set
            {
                this.SetValue(IsBrowseFolderProperty, value);
            }

        }


        /// <summary>
        /// Defaults to true. When false and folder mode is off, the browse button shows a save
        /// dialog.
        /// </summary>
        public static readonly DependencyProperty IsOpenDialogProperty
            = DependencyProperty.Register("IsOpenDialog", typeof(bool), typeof(ucBrowse), new PropertyMetadata(true));

        public bool IsOpenDialog
        {
            get
            {
                return (bool)this.GetValue(IsOpenDialogProperty);
            }
            set
            {
                this.SetValue(IsOpenDialogProperty, value);
            }

        }



        #endregion

        #endregion

        public ucBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies IsMandatory into the validation rule, covering values that reached the dependency
        /// property without passing through its CLR setter.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            MidaTra.ValidationRules.TextValidationRule r = (MidaTra.ValidationRules.TextValidationRule)BindingOperations.GetBinding(txtModelFile, TextBox.TextProperty).ValidationRules[0];
            r.IsMandatory = IsMandatory;
        }

        /// <summary>
        /// Builds a ValidationError tied to the binding's first rule and marks the text box binding
        /// invalid. The error template then shows ErrorMessage whatever the current text is.
        /// ClearInvalid removes the error.
        /// </summary>
        public void ForceError(string ErrorMessage)
        {
            Binding b = BindingOperations.GetBinding(txtModelFile, TextBox.TextProperty);
            BindingExpressionBase beb = BindingOperations.GetBindingExpressionBase(txtModelFile, TextBox.TextProperty);
            var r = (MidaTra.ValidationRules.TextValidationRule)b.ValidationRules[0];
            var new_error = new ValidationError(r, b, ErrorMessage, null);
            Validation.MarkInvalid(beb, new_error);
        }
        public void ClearInvalid()
        {
            Validation.ClearInvalid(BindingOperations.GetBindingExpressionBase(txtModelFile, TextBox.TextProperty));
        }

        /// <summary>
        /// Focus given to the control moves to the text box with all its text selected, so typing
        /// replaces the current path.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            txtModelFile.Focus();
            txtModelFile.SelectAll();
        }

        private void btnBrowseModel_Click(object sender, RoutedEventArgs e)
        {
            string InitialPath = InitialDirectory;
            string InitialPhysicalPath = TsInterop.GetPhysicalPath(this.txtModelFile.Text);
            // The typed path is used as the start folder only in folder mode and only when
            // InitialDirectory is empty. An existing folder is used as it is, an existing file
            // gives its containing folder, and a path that is neither leaves InitialPath at
            // InitialDirectory. For example, a text box holding a file path opens the folder
            // prompt in that file's folder. File dialogs always start at InitialDirectory.
            if (!string.IsNullOrEmpty(InitialPhysicalPath) && string.IsNullOrEmpty(InitialDirectory) && IsBrowseFolder)
            {
                if (Directory.Exists(InitialPhysicalPath))
                {
                    InitialPath = InitialPhysicalPath;

                }
                else if (File.Exists(InitialPhysicalPath))
                {
                    FileInfo fi = new FileInfo(InitialPhysicalPath);
                    InitialPath = fi.DirectoryName;
                }
            }

            if (!IsBrowseFolder)
            {
                // IsOpenDialog picks an open or a save dialog. Both derive from FileDialog, so the
                // filter, folder and title are set once below.
                Microsoft.Win32.FileDialog fd = default(Microsoft.Win32.FileDialog);
                if (IsOpenDialog)
                {
                    fd = new Microsoft.Win32.OpenFileDialog();
                }
                else
                {
                    fd = new Microsoft.Win32.SaveFileDialog();
                }


                fd.Filter = Filter;
                fd.InitialDirectory = InitialPath;
                fd.Title = TitleFileDialog;
                
                // ShowDialog returns a nullable bool. Only true (OK) updates the path; cancelling
                // or closing leaves the text box unchanged and raises no event.
                if (fd.ShowDialog().Value)
                {
                    txtModelFile.Text = fd.FileName;
                    if (this.PathSelected != null)
                    {
                        // Handlers receive the text box's text after the assignment, which is the
                        // chosen file name.
                        this.PathSelected(this.txtModelFile.Text);
                    }
                }


            }
            else
            {
                // An empty or null result from the folder prompt counts as a cancel and changes
                // nothing.
                string FolderPath = Util.AskForFolderPath(TitleFileDialog, InitialPath);
                if (!string.IsNullOrEmpty(FolderPath))
                {
                    txtModelFile.Text = FolderPath;
                    if (this.PathSelected != null)
                    {
                        this.PathSelected(this.txtModelFile.Text);
                    }
                }

            }
        }


    }
}
