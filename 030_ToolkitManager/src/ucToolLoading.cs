/*
 * Presents a set of toggle buttons for choosing tool mounting loadings, turns their checked states
 * into MountingToolLoadings values, and binds their checked states into the IsToolLoadingFiltering
 * dependency property. LoadControl shows either the four mill buttons or the eight turn buttons
 * and then builds that binding over the visible ones. imbReverse_Click flips the machine
 * orientation by swapping checked state and tooltip within fixed button pairs. SelectedLoadings
 * reverses the same pairing while bVertical is set, so a loading stays selected across a flip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using RalmeVia.Converters;
using MidaTra;
using MidaTra.Tools;

namespace ToolkitManager
{
    /// <summary>
    /// Логика взаимодействия для ucToolLoading.xaml
    /// </summary>
    public partial class ucToolLoading : UserControl
    {
        /// <summary>
        /// False until the first imbReverse_Click; each call flips it, and SelectedLoadings uses it
        /// to choose which button in each pair stands for which loading.
        /// </summary>
        private bool bVertical;
        /// <summary>
        /// All twelve toggle buttons, mill and turn. BuildFilteringBindings reads only this array,
        /// so a button left out of it never feeds IsToolLoadingFiltering.
        /// </summary>
        private UIElement[] Buttons;
        
        public bool IsToolLoadingFiltering
        {
            get { 
                bool bFiltering = false;
                // Dispatcher.Invoke runs the read on the control's thread, so the getter can be
                // called from another thread. The setter has no such wrapper and must be called on
                // the UI thread.
                Dispatcher.Invoke(new Action(() =>
                {
                    bFiltering = (bool)GetValue(IsToolLoadingFilteringProperty);
                }));
                return bFiltering;
            }
            set { SetValue(IsToolLoadingFilteringProperty, value); }
        }

        /// <summary>
        /// Defaults to false. The metadata makes a change re-measure the parent and re-render the
        /// control.
        /// </summary>
        public static readonly DependencyProperty IsToolLoadingFilteringProperty =
            DependencyProperty.Register("IsToolLoadingFiltering",
                                        typeof(bool),
                                        typeof(ucToolLoading),
                                        new FrameworkPropertyMetadata(false,
                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                            FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Ключи доступных значений точек установки (только отмеченные)
        /// </summary>
        public MountingToolLoadings[] SelectedLoadings
        {
            get
            {
                List<MountingToolLoadings> loads = new List<MountingToolLoadings>();
                // Each loading comes from one button when horizontal and from its swap partner
                // when vertical, matching the pairs in imbReverse_Click. Example: check tbnAxial
                // while horizontal and MillAxial is added; after a flip the check has moved to
                // tbnRadial, and with bVertical true tbnRadial maps back to MillAxial. IsChecked
                // == true treats null as unchecked, and hidden buttons are read like visible ones.
                if ((tbnAxial.IsChecked == true && !bVertical) || (tbnRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.MillAxial);
                if ((tbnBackAxial.IsChecked == true && !bVertical) || (tbnInternalRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.MillBackAxial);
                if ((tbnInternalRadial.IsChecked == true && !bVertical) || (tbnBackAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.MillInternalRadial);
                if ((tbnRadial.IsChecked == true && !bVertical) || (tbnAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.MillRadial);

                // The turn buttons reuse some of the mill values. For example, tbnAxial and
                // tbnTurnAxial both add 0 (MillAxial equals TurnAxial).
                if ((tbnTurnAxial.IsChecked == true && !bVertical) || (tbnTurnRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnAxial);
                if ((tbnTurnRadial.IsChecked == true && !bVertical) || (tbnTurnAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnRadial);
                if ((tbnTurnInternalAxial.IsChecked == true && !bVertical) || (tbnTurnBackRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnInternalAxial);
                if ((tbnTurnBackRadial.IsChecked == true && !bVertical) || (tbnTurnInternalAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnBackRadial);
                if ((tbnTurnInternalRadial.IsChecked == true && !bVertical) || (tbnTurnBackAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnInternalRadial);
                if ((tbnTurnBackAxial.IsChecked == true && !bVertical) || (tbnTurnInternalRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnBackAxial);
                if ((tbnTurnInternalBackAxial.IsChecked == true && !bVertical) || (tbnTurnInternalBackRadial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnInternalBackAxial);
                if ((tbnTurnInternalBackRadial.IsChecked == true && !bVertical) || (tbnTurnInternalBackAxial.IsChecked == true && bVertical))
                    loads.Add(MountingToolLoadings.TurnInternalBackRadial);
                // Values come out in the order of the checks above. The array is empty when
                // nothing matching is checked.
                return loads.ToArray();
            }
        }

        public ucToolLoading()
        {
            // The named buttons are only set after InitializeComponent, so the array must be
            // filled after this call.
            InitializeComponent();
            // наполнение массива кнопок
            Buttons = new UIElement[] { tbnAxial, tbnBackAxial, tbnInternalRadial, tbnRadial, 
                tbnTurnAxial, tbnTurnBackAxial, tbnTurnBackRadial, tbnTurnInternalAxial, tbnTurnInternalBackAxial,
                tbnTurnInternalBackRadial, tbnTurnInternalRadial, tbnTurnRadial };
        }
        
        /// <summary>
        /// Загрузка контрола
        /// </summary>
        /// <param name="type">Тип инструмента</param>
        public void LoadControl(ToolTypes type)
        {
            // ToolTypes.Turn shows the eight turn buttons; any other type shows the four mill
            // buttons. Hidden keeps each button's layout space.
            tbnAxial.Visibility = type == ToolTypes.Turn ? Visibility.Hidden : Visibility.Visible;
            tbnBackAxial.Visibility = type == ToolTypes.Turn ? Visibility.Hidden : Visibility.Visible;
            tbnInternalRadial.Visibility = type == ToolTypes.Turn ? Visibility.Hidden : Visibility.Visible;
            tbnRadial.Visibility = type == ToolTypes.Turn ? Visibility.Hidden : Visibility.Visible;

            tbnTurnAxial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnBackAxial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnBackRadial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnInternalBackAxial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnInternalBackRadial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnInternalAxial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnInternalRadial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            tbnTurnRadial.Visibility = type == ToolTypes.Turn ? Visibility.Visible : Visibility.Hidden;
            // Must run after the visibility changes above, because the binding includes only
            // buttons that are visible when it is built.
            BuildFilteringBindings();
        }
        /// <summary>
        /// реверс расположения кнопок - для смены ориентации станка
        /// </summary>
        private void imbReverse_Click()
        {
            // The image is picked from the orientation before the flip, so it shows the new
            // orientation.
            string ImageName = bVertical ? "pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolLoading1.png" :
                                           "pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolLoading2.png";
            imgMachineOrientation.Source = new BitmapImage(new Uri(ImageName));
            bVertical = !bVertical;
            
            // Every pair stays within the mill group or within the turn group, so the set of
            // visible buttons feeding the filtering binding stays the same.
            SwapToggleButton(tbnAxial, tbnRadial);
            SwapToggleButton(tbnBackAxial, tbnInternalRadial);
            SwapToggleButton(tbnTurnAxial, tbnTurnRadial);
            SwapToggleButton(tbnTurnInternalAxial, tbnTurnBackRadial);
            SwapToggleButton(tbnTurnInternalRadial, tbnTurnBackAxial);
            SwapToggleButton(tbnTurnInternalBackAxial, tbnTurnInternalBackRadial);
        }

        /// <summary>
        /// Меняет местами 2 переключателя (выбранность и заголовок)
        /// </summary>
        /// <param name="first">первый переключатель</param>
        /// <param name="second">второй переключатель</param>
        private void SwapToggleButton(ToggleButton first, ToggleButton second)
        {
            // A null (indeterminate) state is swapped like any other value.
            bool? isAxialOut = first.IsChecked;
            first.IsChecked = second.IsChecked;
            second.IsChecked = isAxialOut;

            // The cast requires both tooltips to be strings or null; any other tooltip content
            // throws InvalidCastException.
            string axialOutToolTip = (string)first.ToolTip;
            first.ToolTip = second.ToolTip;
            second.ToolTip = axialOutToolTip;
        }

        /// <summary>
        /// построение фильтрации по видимым и доступным для выбора точкам установки
        /// </summary>
        private void BuildFilteringBindings()
        {
            MultiBinding multyBinding = new MultiBinding();
            multyBinding.Converter = new MultiBoolConverter();
            // Only buttons that are visible now are bound. After LoadControl that is four for mill
            // types and eight for Turn.
            foreach (UIElement element in Buttons)
            {
                if (element.Visibility == Visibility.Visible)
                {
                    Binding binding = new Binding("IsChecked");
                    binding.Source = element;
                    multyBinding.Bindings.Add(binding);
                }
            }
            // Calling this again replaces the previous MultiBinding on the property instead of
            // adding a second one.
            SetBinding(IsToolLoadingFilteringProperty, multyBinding);
        }
    }
}
