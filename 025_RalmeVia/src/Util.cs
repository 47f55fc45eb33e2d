/*
 * WPF helpers for slide animations, visual-tree searches, binding validation, folder picking and
 * tracking whether watched properties differ from a snapshot. ScrollHideShowAnimationHelper slides
 * one element out of its container and back, and ScrollCarouselHelper scrolls a StackPanel inside
 * a Canvas so that one panel-sized page shows at a time. Both take their timing and easing from
 * GetDefaultMoveAnimation and overwrite only From and To. ValidateControls walks the tree with
 * FindVisualChildren and pushes every binding of each control to its source. ValuesWatcher listens
 * for changes on ItemToWatch entries and raises an event only when the overall original/changed
 * state flips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Collections;

namespace RalmeVia
{
    /// <summary>
    /// Static utility container; the nested helper classes and the enum are reached as Util.X from
    /// callers.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Returns a new instance on every call, so each caller can attach its own Completed
        /// handler and set its own From and To without touching another animation. The 0 to 1 range
        /// is only a default that every caller here overwrites.
        /// </summary>
        public static DoubleAnimation GetDefaultMoveAnimation()
        {
            // 175 ms with a SineEase gives every slide and carousel move in this file the same
            // speed and easing curve.
            return new DoubleAnimation
                {
                    To = 1,
                    From = 0,
                    Duration = TimeSpan.FromMilliseconds(175),
                    EasingFunction = new SineEase()
                };
        }

        /// <summary>
        /// Thin factory; constructing the helper immediately runs Show or Hide, so the element
        /// starts to animate as soon as this returns.
        /// </summary>
        public static ScrollHideShowAnimationHelper GetScrollHideShowAnimationHelper(FrameworkElement ContainerElement, FrameworkElement ElementToHideShow, UIElementMoveDirection HideDirection, bool ShowingContent)
        {
            return new ScrollHideShowAnimationHelper(ContainerElement, ElementToHideShow, HideDirection, ShowingContent);
        }

        /// <summary>
        /// Direction an element travels when it is hidden, or for the carousel, the axis panels are
        /// laid along. Left and Right select the X axis or Canvas.Left; Top and Bottom select the Y
        /// axis or Canvas.Top.
        /// </summary>
        public enum UIElementMoveDirection
        {
            ToLeft,
            ToRight,
            ToTop,
            ToBottom
        }

        /// <summary>
        /// Slides ElementToShowHide off one edge of ContainerElement to hide it and back to offset
        /// 0 to show it. A Canvas container is animated through Canvas.Left/Top; any other
        /// container is animated through a TranslateTransform that the constructor installs on the
        /// element.
        /// </summary>
        public class ScrollHideShowAnimationHelper
        {
            /// <summary>
            /// Set once in the constructor; the resize listeners below stay attached to this object
            /// for the helper's lifetime.
            /// </summary>
            private FrameworkElement _ContainerElement;
            private FrameworkElement _ElementToShowHide;

            private UIElementMoveDirection _HideDirection = UIElementMoveDirection.ToRight;
            private bool _ShowingContent;
            /// <summary>
            /// Cached at construction and used in every branch to choose between Canvas attached
            /// properties and the TranslateTransform.
            /// </summary>
            private bool _ContainerElementIsCanvas;

            public FrameworkElement ContainerElement
            {
                get { return _ContainerElement; }
            }

            public FrameworkElement ElementToShowHide
            {
                get { return _ElementToShowHide; }
            }

            public UIElementMoveDirection HideDirection
            {
                get { return _HideDirection; }
            }

            /// <summary>
            /// Only records the flag and starts no animation; Show and Hide set it themselves.
            /// Changing it by hand changes whether the resize handlers reposition the hidden
            /// element.
            /// </summary>
            public bool ShowingContent
            {
                get { return _ShowingContent; }
                set
                {

                    _ShowingContent = value;
                }
            }

            /// <summary>
            /// Order matters: the transform must be in place before Show or Hide at the end casts
            /// RenderTransform to TranslateTransform.
            /// </summary>
            public ScrollHideShowAnimationHelper(FrameworkElement ContainerElement, FrameworkElement ElementToShowHide, UIElementMoveDirection HideDirection, bool ShowingContent)
            {
                _ContainerElement = ContainerElement;
                _ElementToShowHide = ElementToShowHide;
                _HideDirection = HideDirection;
                _ShowingContent = ShowingContent;
                _ContainerElementIsCanvas = _ContainerElement is Canvas;

                if (_ContainerElementIsCanvas)
                {
                    // Without clipping, an element moved past the canvas edge through
                    // Canvas.Left/Top would still draw outside the canvas.
                    _ContainerElement.ClipToBounds = true;
                }
                else
                {
                    // Replaces any RenderTransform the element already had. The casts in Show,
                    // Hide and the resize handlers rely on this TranslateTransform still being
                    // there.
                    ElementToShowHide.RenderTransform = new TranslateTransform();
                }

                // Only the Right and Bottom directions hide the element at a distance equal to the
                // container size, so only they get a size listener. If the container grows from
                // 300 to 500 wide while hidden, the element is snapped from 300 to 500 so it does
                // not peek back in.
                if (_HideDirection == UIElementMoveDirection.ToRight)
                {
                    System.ComponentModel.DependencyPropertyDescriptor dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualWidthProperty, _ContainerElement.GetType());
                    dpd.AddValueChanged(ContainerElement, new EventHandler(delegate(object sender, EventArgs e)
                    {
                        // While shown, resizing does nothing because the shown position is offset
                        // 0 whatever the container size.
                        if (!_ShowingContent)
                        {
                            DoubleAnimation MoveAnimation;
                            if (!_ContainerElementIsCanvas)
                            {
                                MoveAnimation = new DoubleAnimation
                                    {
                                        From = ((TranslateTransform)ElementToShowHide.RenderTransform).X,
                                        To = ContainerElement.ActualWidth,
                                        Duration = TimeSpan.FromMilliseconds(0)
                                    };
                                ((TranslateTransform)ElementToShowHide.RenderTransform).BeginAnimation(TranslateTransform.XProperty, MoveAnimation);
                            }
                            else
                            {
                                MoveAnimation = new DoubleAnimation
                                    {
                                        From = Canvas.GetLeft(ElementToShowHide),
                                        To = ContainerElement.ActualWidth,
                                        Duration = TimeSpan.FromMilliseconds(0)
                                    };
                                // A zero-length animation, not a SetValue, because a previous Hide
                                // animation keeps holding Canvas.Left and would override a plain
                                // local value.
                                ElementToShowHide.BeginAnimation(Canvas.LeftProperty, MoveAnimation);
                            }
                            
                        }
                    }));
                }

                // Same snapping as the width case above, applied to the Y axis and Canvas.Top for
                // elements hidden downward.
                if (HideDirection == UIElementMoveDirection.ToBottom)
                {
                    System.ComponentModel.DependencyPropertyDescriptor dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, _ContainerElement.GetType());
                    dpd.AddValueChanged(ContainerElement, new EventHandler(delegate(object sender, EventArgs e)
                    {
                        if (!_ShowingContent)
                        {
                            DoubleAnimation MoveAnimation;
                            if (!_ContainerElementIsCanvas)
                            {
                                MoveAnimation = new DoubleAnimation
                                {
                                    From = ((TranslateTransform)ElementToShowHide.RenderTransform).Y,
                                    To = ContainerElement.ActualHeight,
                                    Duration = TimeSpan.FromMilliseconds(0)
                                };
                                ((TranslateTransform)ElementToShowHide.RenderTransform).BeginAnimation(TranslateTransform.YProperty, MoveAnimation);
                            }
                            else
                            {
                                MoveAnimation = new DoubleAnimation
                                {
                                    From = Canvas.GetTop(ElementToShowHide),
                                    To = ContainerElement.ActualHeight,
                                    Duration = TimeSpan.FromMilliseconds(0)
                                };
                                ElementToShowHide.BeginAnimation(Canvas.TopProperty, MoveAnimation);
                            }
                                

                        }
                    }));
                }

                // The initial state is applied through the normal animated path, so a helper
                // created hidden visibly slides out once at startup.
                if (ShowingContent)
                {
                    Show();
                }
                else
                {
                    Hide();
                }
            }

            /// <summary>
            /// Animates from the element's current offset, so calling Hide midway through a Show
            /// reverses smoothly instead of jumping.
            /// </summary>
            public void Hide()
            {
                // Only one of the two direction blocks below runs, since each enum value belongs
                // to exactly one axis.
                DoubleAnimation MoveAnimation = GetDefaultMoveAnimation();

                if (HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight)
                {
                    if (!_ContainerElementIsCanvas)
                    {
                        MoveAnimation.From = ((TranslateTransform)ElementToShowHide.RenderTransform).X;
                        // Non-canvas case: the offset is relative to the element's layout slot, so
                        // it is moved by a full container width. Right gives +ActualWidth and Left
                        // gives -ActualWidth.
                        MoveAnimation.To = (HideDirection == UIElementMoveDirection.ToRight ? ContainerElement.ActualWidth : -ContainerElement.ActualWidth);
                    }else
                    {
                        double elementLeft = Canvas.GetLeft(ElementToShowHide);
                        // Canvas.GetLeft returns NaN when Left was never set; in that case the
                        // element is treated as sitting at 0.
                        MoveAnimation.From = double.IsNaN(elementLeft) ? 0 : elementLeft;
                        // On a canvas the target is an absolute Left. Hiding right puts the left
                        // edge at the container width; hiding left uses the element's own width,
                        // so a 120-wide element ends at Left = -120, just out of view.
                        MoveAnimation.To = (HideDirection == UIElementMoveDirection.ToRight ? ContainerElement.ActualWidth : -ElementToShowHide.ActualWidth);
                    }
                }

                if (HideDirection == UIElementMoveDirection.ToTop || HideDirection == UIElementMoveDirection.ToBottom)
                {
                    if (!_ContainerElementIsCanvas)
                    {
                        MoveAnimation.From = ((TranslateTransform)ElementToShowHide.RenderTransform).Y;
                        MoveAnimation.To = (HideDirection == UIElementMoveDirection.ToBottom ? ContainerElement.ActualHeight : -ContainerElement.ActualHeight);
                    }else
                    {
                        double elementTop = Canvas.GetTop(ElementToShowHide);
                        MoveAnimation.From = double.IsNaN(elementTop) ? 0 : elementTop;
                        MoveAnimation.To = (HideDirection == UIElementMoveDirection.ToBottom ? ContainerElement.ActualHeight : -ElementToShowHide.ActualHeight);
                    }
                }

                 // The handler is declared before it is assigned so the lambda can refer to itself
                 // and unsubscribe.
                 EventHandler CompletedEvent = null;
                 CompletedEvent = new EventHandler(delegate(object sender, EventArgs e)
                 {
                     if (!_ContainerElementIsCanvas)
                     {
                         ElementToShowHide.Visibility = System.Windows.Visibility.Hidden;
                     }
                    // Detaching after the first completion keeps this animation object from
                    // calling the handler again.
                    MoveAnimation.Completed -= CompletedEvent;
                });

                MoveAnimation.Completed += CompletedEvent;

                if (!_ContainerElementIsCanvas)
                {
                    ((TranslateTransform)ElementToShowHide.RenderTransform).BeginAnimation(HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight
                                                                                               ? TranslateTransform.XProperty
                                                                                               : TranslateTransform.YProperty, MoveAnimation);
                }else
                {
                    ElementToShowHide.BeginAnimation(HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight
                                                                                               ? Canvas.LeftProperty
                                                                                               : Canvas.TopProperty, MoveAnimation);
                }

               
                // Set at once, not on completion, so the resize handlers treat the element as
                // hidden even while it is still sliding out.
                _ShowingContent = false;
            }

            /// <summary>
            /// Mirror of Hide: starts from the current offset and always ends at 0, which is the
            /// element's normal layout position for a transform, or Left/Top 0 on a canvas.
            /// </summary>
            public void Show()
            {

                DoubleAnimation MoveAnimation = GetDefaultMoveAnimation();

                if (HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight)
                {
                    if (!_ContainerElementIsCanvas)
                    {
                        MoveAnimation.From = ((TranslateTransform)ElementToShowHide.RenderTransform).X;
                    }else
                    {
                        double elementLeft = Canvas.GetLeft(ElementToShowHide);
                        MoveAnimation.From = double.IsNaN(elementLeft) ? 0 : elementLeft;
                    }
                }

                if (HideDirection == UIElementMoveDirection.ToTop || HideDirection == UIElementMoveDirection.ToBottom)
                {
                    if (!_ContainerElementIsCanvas)
                    {
                        MoveAnimation.From = ((TranslateTransform)ElementToShowHide.RenderTransform).Y;
                    }else
                    {
                        double elementTop = Canvas.GetTop(ElementToShowHide);
                        MoveAnimation.From = double.IsNaN(elementTop) ? 0 : elementTop;
                    }
                }
                

                // Both Canvas.Left/Top and TranslateTransform.X/Y treat 0 as fully shown in this
                // helper, so one target serves both axes.
                MoveAnimation.To = 0;


                if (!_ContainerElementIsCanvas)
	            {
                    // Must come before the animation starts; Hide left the element Hidden in the
                    // non-canvas case, and the slide would otherwise be invisible.
                    ElementToShowHide.Visibility = System.Windows.Visibility.Visible;
	            }
                
                if (!_ContainerElementIsCanvas)
                {
                    ((TranslateTransform)ElementToShowHide.RenderTransform).BeginAnimation(HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight
                                                                                               ? TranslateTransform.XProperty
                                                                                               : TranslateTransform.YProperty, MoveAnimation);
                }else
                {
                    ElementToShowHide.BeginAnimation(HideDirection == UIElementMoveDirection.ToLeft || HideDirection == UIElementMoveDirection.ToRight
                                                   ? Canvas.LeftProperty
                                                   : Canvas.TopProperty, MoveAnimation);
                }

               

                // Marks the element as shown so the resize handlers stop repositioning it.
                _ShowingContent = true;
                
            }
        }

        /// <summary>
        /// Pages through the children of a StackPanel placed in a Canvas. Each child is assumed to
        /// be one container width wide (or one height tall), and page N is shown by moving the
        /// StackPanel to -N times that size.
        /// </summary>
        public class ScrollCarouselHelper
        {
            private Canvas _ContainerCanvas;
            private StackPanel _StackPanelWithPanels;
            /// <summary>
            /// Updated only when a move animation completes, so during a move it still holds the
            /// previous page.
            /// </summary>
            private int _IndexSelectedPanel;
            private string _NameSelectedPanel;
            /// <summary>
            /// Chooses the layout axis: Left/Right give a horizontal strip moved by Canvas.Left,
            /// Top/Bottom a vertical strip moved by Canvas.Top.
            /// </summary>
            private UIElementMoveDirection _DefaultUpMoveDirection = UIElementMoveDirection.ToRight;
            private Dictionary<String, FrameworkElement> _DicNamePanelsToMoveMapping = new Dictionary<String, FrameworkElement>();

            public Canvas ContainerCanvas
            {
                get { return _ContainerCanvas; }
            }

            public StackPanel StackPanelWithPanels
            {
                get { return _StackPanelWithPanels; }
            }

            public int IndexSelectedPanel
            {
                get { return _IndexSelectedPanel; }
                set { _IndexSelectedPanel = value; }
            }

            public string NameSelectedPanel
            {
                get { return _NameSelectedPanel; }
                set { _NameSelectedPanel = value; }
            }

            public UIElementMoveDirection DefaultUpMoveDirection
            {
                get { return _DefaultUpMoveDirection; }
                set { _DefaultUpMoveDirection = value; }
            }

            /// <summary>
            /// If the canvas has not been laid out yet, ActualWidth and ActualHeight are 0 here;
            /// the size listeners below set the real size once layout runs.
            /// </summary>
            public ScrollCarouselHelper(Canvas ContainerCanvas, StackPanel StackPanelWithPanels, UIElementMoveDirection DefaultUpMoveDirection)
            {
                _ContainerCanvas = ContainerCanvas;
                _StackPanelWithPanels = StackPanelWithPanels;
                _DefaultUpMoveDirection = DefaultUpMoveDirection;

                // The StackPanel's orientation is forced to match the move axis, so the
                // constructor overrides any orientation set in markup.
                _StackPanelWithPanels.Orientation = (DefaultUpMoveDirection == UIElementMoveDirection.ToRight || DefaultUpMoveDirection == UIElementMoveDirection.ToLeft) ? Orientation.Horizontal : Orientation.Vertical;

                if (StackPanelWithPanels.Orientation == Orientation.Horizontal)
                    StackPanelWithPanels.Height = ContainerCanvas.ActualHeight;
                else
                    StackPanelWithPanels.Width = ContainerCanvas.ActualWidth;
                
                // On a width change, the page offset is recomputed against the new width. Without
                // it, page 2 of a canvas that grows from 400 to 500 wide would stay at -800
                // instead of -1000.
                System.ComponentModel.DependencyPropertyDescriptor dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualWidthProperty, typeof(Canvas));
                dpd.AddValueChanged(ContainerCanvas, new EventHandler(delegate(object sender, EventArgs e)
                {
                    if (StackPanelWithPanels.Orientation == Orientation.Vertical)
                        StackPanelWithPanels.Width = ContainerCanvas.ActualWidth;

                    // The flag bypasses MoveTo's early return for the current index and makes the
                    // move instant. It is cleared right after, because MoveTo only starts the
                    // storyboard and does not wait for it.
                    IsHandleResizing = true;
                    MoveTo(IndexSelectedPanel);
                    IsHandleResizing = false;
                }));

                System.ComponentModel.DependencyPropertyDescriptor dpd2 = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, typeof(Canvas));
                dpd2.AddValueChanged(ContainerCanvas, new EventHandler(delegate(object sender, EventArgs e)
                {
                    if (StackPanelWithPanels.Orientation == Orientation.Horizontal)
                        StackPanelWithPanels.Height = ContainerCanvas.ActualHeight;
                
                    IsHandleResizing = true;
                    MoveTo(IndexSelectedPanel);
                    IsHandleResizing = false;
                }));
            }

            /// <summary>
            /// Set only around the resize calls; while true, MoveTo animates even to the current
            /// index and uses a zero duration.
            /// </summary>
            private bool IsHandleResizing;
            
            /// <summary>
            /// Moves the panel strip so page Index fills the canvas. Indexes above the last child
            /// are not limited here and scroll past the content.
            /// </summary>
            public void MoveTo(int Index)
            {
                // Skips repeat and negative requests, but not during a resize, where the same
                // index has to be re-applied at the new size.
                if ((IndexSelectedPanel == Index || Index < 0) && !IsHandleResizing)
                    return;
                
                DoubleAnimation MoveAnimation = GetDefaultMoveAnimation();

                if (DefaultUpMoveDirection == UIElementMoveDirection.ToLeft || DefaultUpMoveDirection == UIElementMoveDirection.ToRight)
                {
                    double elementLeft = Canvas.GetLeft(StackPanelWithPanels);
                    if (double.IsNaN(elementLeft))
                        elementLeft = 0;

                    MoveAnimation.From = elementLeft;
                    // Example: Index 2 with a 400-wide canvas gives To = -800, so the third
                    // 400-wide panel sits at the canvas origin.
                    MoveAnimation.To = -Index * ContainerCanvas.ActualWidth;
                }

                if (DefaultUpMoveDirection == UIElementMoveDirection.ToTop || DefaultUpMoveDirection == UIElementMoveDirection.ToBottom)
                {
                    double elementTop = Canvas.GetTop(StackPanelWithPanels);
                    if (double.IsNaN(elementTop))
                        elementTop = 0;

                    MoveAnimation.From = elementTop; 
                    MoveAnimation.To = -Index * ContainerCanvas.ActualHeight;
                }


                // On completion the final offset is written as a local value and the index is
                // committed. The storyboard keeps holding the animated value as well, so both
                // agree.
                EventHandler CompletedEvent = null;
                CompletedEvent = new EventHandler(delegate(object sender, EventArgs e)
                {
                    if (DefaultUpMoveDirection == UIElementMoveDirection.ToLeft || DefaultUpMoveDirection == UIElementMoveDirection.ToRight)
                        Canvas.SetLeft(StackPanelWithPanels, (double)MoveAnimation.To);
                    else
                        Canvas.SetTop(StackPanelWithPanels, (double)MoveAnimation.To);

                    // Committing here, not before, means a second MoveTo to the same target during
                    // the slide still passes the guard and restarts the move.
                    IndexSelectedPanel = Index;
                });

                MoveAnimation.Completed += CompletedEvent;
                // Resize moves snap immediately, so the content never visibly slides while the
                // user drags the window edge.
                if(IsHandleResizing)
                    MoveAnimation.Duration = new TimeSpan(0);

                // Uses a Storyboard with the Canvas attached property as the target path, since
                // the animation targets the StackPanel directly and not a transform.
                Storyboard st = new Storyboard();
                Storyboard.SetTarget(MoveAnimation, StackPanelWithPanels);
                Storyboard.SetTargetProperty(MoveAnimation, new PropertyPath(DefaultUpMoveDirection == UIElementMoveDirection.ToLeft || DefaultUpMoveDirection == UIElementMoveDirection.ToRight
                                                                                 ? Canvas.LeftProperty
                                                                                 : Canvas.TopProperty));
                st.Children.Add(MoveAnimation);

                st.Begin();
                
            }
        }
        
        /// <summary>
        /// Lazily yields every descendant of type T, depth-first, with a parent before its
        /// children. Matches nested inside other matches are yielded too, and a null root yields
        /// nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    // The null check is covered by the is test anyway; matching does not stop
                    // descent, which the recursive loop below continues.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Recursion runs for every child, matched or not, so the whole subtree is
                    // always visited.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a half-transparent black Grid with a centred white TextBlock, adds it as the last
        /// child of the panel and returns it. The grid starts Hidden, so the caller has to make it
        /// visible; the TextBlock starts with no text.
        /// </summary>
        public static Grid GetAndShowOverlayGrid(Panel UIElementToCover)
        {
            // Opacity 0.5 applies to the whole grid, so the TextBlock inside is drawn half
            // transparent as well.
            Grid gridOverlay = new Grid
                {
                    Background = new SolidColorBrush(Colors.Black),
                    Opacity = 0.5,
                    Visibility = Visibility.Hidden
                };

            TextBlock txtError = new TextBlock
                {
                    Foreground = new SolidColorBrush(Colors.White),
                    FontWeight = FontWeights.SemiBold,
                    FontSize = 12,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                };

            gridOverlay.Children.Add(txtError);
            // Being added last puts it above the earlier children in a Grid or Canvas; in a
            // StackPanel it is stacked after them instead of over them.
            UIElementToCover.Children.Add(gridOverlay);
            return gridOverlay;
        }

        /// <summary>
        /// Returns false if any matching descendant fails validation; with none found it returns
        /// true.
        /// </summary>
        public static bool ValidateControls<T>(DependencyObject depObj, bool OnlyVisibleItems = true) where T : DependencyObject
        {
            bool validControl = true;
            foreach (T control in Util.FindVisualChildren<T>(depObj))
            {
                // Written so ValidateControl runs for every control even after a failure, so all
                // invalid fields get their binding errors set, not just the first.
                validControl = ValidateControl(control, OnlyVisibleItems) ? validControl : false;
            }

            return validControl;
        }

        /// <summary>
        /// Pushes each bound dependency property of one control to its source and reports whether
        /// any binding ended in a validation error. A null control, or a hidden or collapsed one
        /// when OnlyVisibleItems is set, counts as valid.
        /// </summary>
        public static bool ValidateControl(DependencyObject Control, bool OnlyVisibleItems = true)
        {
            bool validControl = true;

            if (Control != null)
            {
                if (Control is FrameworkElement)
                {
                    // Only the control's own Visibility is checked; a visible control inside a
                    // collapsed parent is still validated.
                    if (OnlyVisibleItems && ((FrameworkElement)Control).Visibility != System.Windows.Visibility.Visible)
                    {
                        return true;
                    }
                }

                // Public static members of the type and its base classes are scanned to find the
                // dependency property identifiers, for example TextBox.TextProperty.
                System.Reflection.MemberInfo[] members = Control.GetType().GetMembers((System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy));
                foreach (var member in members)
                {
                    DependencyProperty dp = null;
                    
                    if (member.MemberType == System.Reflection.MemberTypes.Field)
                    {
                        System.Reflection.FieldInfo fieldInfo = (System.Reflection.FieldInfo)member;
                        if (typeof(DependencyProperty).IsAssignableFrom(fieldInfo.FieldType))
                        {
                            // The field is static, so the instance passed here is ignored and the
                            // shared identifier is returned.
                            dp = (DependencyProperty)fieldInfo.GetValue(Control);
                        }
                    }
                    else if (member.MemberType == System.Reflection.MemberTypes.Property)
                    {
                        System.Reflection.PropertyInfo propertyInfo = (System.Reflection.PropertyInfo)member;
                        if (typeof(DependencyProperty).IsAssignableFrom(propertyInfo.PropertyType))
                            dp = (DependencyProperty)propertyInfo.GetValue(Control, null);
                    }

                    if (dp != null)
                    {
                        BindingExpression be = BindingOperations.GetBindingExpression(Control, dp);
                        if (be != null)
                        {
                            // UpdateSource writes the current target value to the source and runs
                            // the binding's validation rules, so calling this method can change
                            // the bound data.
                            be.UpdateSource();
                            validControl = be.HasError ? false : validControl;
                        }
                    }
                }
            }

            return validControl;
        }

        /// <summary>
        /// Returns the chosen folder path, or an empty string when the dialog is cancelled.
        /// </summary>
        public static string AskForFolderPath(string Title = "", string RootFolder = "")
        {
            string PathOut = "";

            // The Code Pack folder picker is used where the platform supports it; otherwise the
            // older Windows Forms folder browser is shown.
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var fileDialog = new CommonOpenFileDialog())
                {
                    fileDialog.IsFolderPicker = true;
                    fileDialog.EnsurePathExists = true;
                    fileDialog.Title = Title;
                    fileDialog.DefaultDirectory = RootFolder;

                    if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        PathOut = fileDialog.FileName;
                    }
                }
            }
            else
            {
                using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    dialog.Description = Title;
                    // In the fallback dialog the browser always starts at My Computer.
                    dialog.RootFolder = Environment.SpecialFolder.MyComputer;

                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        PathOut = dialog.SelectedPath;
                    }
                }
            }

            return PathOut;
        }


        /// <summary>
        /// Depth-first search for the first descendant of type T, and if childName is non-empty,
        /// with that Name. Returns null if the parent is null or nothing matches.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, String childName) where T : DependencyObject
        {
            if (parent == null) return null;

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                T childType = child as T;

                // The search goes into the subtrees of children that are not T only. A T whose
                // name differs is skipped without searching the elements inside it.
                if (childType == null)
                {
                    foundChild = FindChild<T>(child, childName);

                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;

                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
// if the child's name is of the request name

                        foundChild = (T) child;
                        break;
                    }
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }
            return foundChild;
        }


        /// <summary>
        /// Tracks whether a set of dependency properties all still equal their snapshot values.
        /// AllValuesAreNotOriginal fires on the first change away from the snapshot;
        /// AllValuesAreOriginal fires when every watched value has returned to it.
        /// </summary>
        public class ValuesWatcher
        {
            public event Action AllValuesAreNotOriginal;
            public event Action AllValuesAreOriginal;

            /// <summary>
            /// Cached aggregate state; the events fire only when this flips, not on every value
            /// change.
            /// </summary>
            private bool _AllValuesAreOriginal = true;
            public bool HasOriginalValues
            {
                get { return _AllValuesAreOriginal; }
            }

            /// <summary>
            /// While true, change notifications are dropped entirely and the cached state is not
            /// updated.
            /// </summary>
            private bool _IgnoreValueChanges;
            public bool IgnoreValueChanges
            {
                get { return _IgnoreValueChanges; }
                set { _IgnoreValueChanges = value; }
            }

            private List<ItemToWatch> _listItemsToWatch = new List<ItemToWatch>();

            /// <summary>
            /// Subscription starts at construction; each item's snapshot was already taken when
            /// that ItemToWatch was created.
            /// </summary>
            public ValuesWatcher(ItemToWatch[] ItemsToWatch)
            {
                AddItemToWatch(ItemsToWatch);
            }

            public ValuesWatcher(ItemToWatch[] ItemsToWatch, bool IgnoreValueChanges)
                : this(ItemsToWatch)
            {
                this.IgnoreValueChanges = IgnoreValueChanges;
            }

            /// <summary>
            /// Adds a value-changed listener through DependencyPropertyDescriptor for this object
            /// and property. Nothing removes it, so the watched object keeps a reference to this
            /// watcher.
            /// </summary>
            public void AddItemToWatch(ItemToWatch ItemToWatch)
            {
                _listItemsToWatch.Add(ItemToWatch);

                System.ComponentModel.DependencyPropertyDescriptor dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ItemToWatch.PropertyToWatch, ItemToWatch.ObjectToWatch.GetType());
                // Every item shares the single ValueChanged handler; it tells them apart by
                // sender.
                dpd.AddValueChanged(ItemToWatch.ObjectToWatch, ValueChanged);
            }

            public void AddItemToWatch(ItemToWatch[] ItemsToWatch)
            {
                foreach (var item in ItemsToWatch)
                    AddItemToWatch(item);
            }

            /// <summary>
            /// Runs synchronously on every change of a watched property.
            /// </summary>
            void ValueChanged(object sender, EventArgs e)
            {
                if (IgnoreValueChanges)
                    return;

                // The item is found by object reference only, taking the first entry in the list
                // for that sender.
                ItemToWatch Item = _listItemsToWatch.Where(item => item.ObjectToWatch == sender).FirstOrDefault();

                // A changed value moves the state to "not original" once; further changes while
                // already changed raise nothing.
                if (!Item.IsOriginalValue())
                {
                    if (_AllValuesAreOriginal)
                    {
                        if (AllValuesAreNotOriginal != null)
                            AllValuesAreNotOriginal();
                        _AllValuesAreOriginal = false;
                    }
                }
                
                if (Item.IsOriginalValue())
                {
                    if (!_AllValuesAreOriginal)
                    {
                        // A return to the snapshot only counts when no item at all still differs.
                        // Example: with two fields edited and one reverted, the other still
                        // differs and no event fires.
                        if (_listItemsToWatch.Where(item => !item.IsOriginalValue()).FirstOrDefault() == null)
                        {
                            if (AllValuesAreOriginal != null)
                                AllValuesAreOriginal();
                            _AllValuesAreOriginal = true;
                        }
                    }
                }
                
            }

            /// <summary>
            /// Makes the current values the new baseline, for example after saving. The flag is
            /// reset without raising AllValuesAreOriginal.
            /// </summary>
            public void SetCurrentValuesAsOriginal()
            {
                foreach (var Item in _listItemsToWatch)
                    Item.SetCurrentValuesAsOriginal();

                _AllValuesAreOriginal = true;
            }

            /// <summary>
            /// Writes each snapshot back. Each SetValue can raise ValueChanged unless
            /// IgnoreValueChanges is set, and those calls may fire AllValuesAreOriginal before the
            /// flag is forced to true below.
            /// </summary>
            public void RestoreOriginalValues()
            {
                foreach (var Item in _listItemsToWatch)
                    Item.SetValue(Item.GetOriginalValue());

                _AllValuesAreOriginal = true;
            }
        }

        /// <summary>
        /// Pairs an object with one dependency property and keeps the value it held when the item
        /// was created as the baseline.
        /// </summary>
        public class ItemToWatch
        {
            private DependencyObject _ObjectToWatch;
            private DependencyProperty _PropertyToWatch;
            /// <summary>
            /// The object reference is kept as it was read, so for mutable values, changes made
            /// inside that object are not seen as changes.
            /// </summary>
            private object _OriginalValue;

            public DependencyObject ObjectToWatch
            {
                get { return _ObjectToWatch; }
                set { _ObjectToWatch = value; }
            }

            public DependencyProperty PropertyToWatch
            {
                get { return _PropertyToWatch; }
                set { _PropertyToWatch = value; }
            }

            /// <summary>
            /// The baseline is taken here, so the item should be created after the object holds its
            /// initial values.
            /// </summary>
            public ItemToWatch(DependencyObject ObjectToWatch, DependencyProperty PropertyToWatch)
            {
                this.ObjectToWatch = ObjectToWatch;
                this.PropertyToWatch = PropertyToWatch;
                _OriginalValue = this.GetValue();
            }

            public object GetValue()
            {
                return ObjectToWatch.GetValue(PropertyToWatch);
            }

            public void SetValue(object newValue)
            {
                ObjectToWatch.SetValue(PropertyToWatch, newValue);
            }

            public void SetCurrentValuesAsOriginal()
            {
                _OriginalValue = GetValue();
            }

            public object GetOriginalValue()
            {
                return _OriginalValue;
            }

            /// <summary>
            /// Strings compare case-insensitively through ToLower, so "Abc" against "abc" counts as
            /// original; if either side is null, a string is never original. Other values use
            /// Object.Equals, which compares boxed value types by value.
            /// </summary>
            public bool IsOriginalValue()
            {
                object CurrentValue = GetValue();
                if (CurrentValue is string)
                {
                    // The cast assumes the baseline is a string whenever the current value is.
                    return CurrentValue != null && _OriginalValue != null && ((string)CurrentValue).ToLower() == ((string)_OriginalValue).ToLower();
                }
                else
                    return Object.Equals(GetValue(), _OriginalValue);
            }
        }
    }
}
