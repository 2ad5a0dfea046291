/*
 * Stand-in for the Visual Studio WPF designer's interaction API, written from its callers only:
 * the adorner provider and panel, and the context menu provider with its actions. The host raises
 * what the designer raises through the two internal members below.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design.Model;

[assembly: InternalsVisibleTo("DesignerHost")]

namespace Microsoft.Windows.Design.Interaction
{
    /// <summary>
    /// Adds adorners to the primary selection.
    /// </summary>
    public class PrimarySelectionAdornerProvider
    {
        private readonly Collection<UIElement> _adorners = new Collection<UIElement>();

        public Collection<UIElement> Adorners
        {
            get { return _adorners; }
        }

        /// <summary>
        /// Activate does nothing in this stub, and the host calls it at once through ActivateFor.
        /// The designer calls it itself when the control becomes the primary selection.
        /// </summary>
        protected virtual void Activate(ModelItem item)
        {
        }

        internal void ActivateFor(ModelItem item)
        {
            Activate(item);
        }
    }

    public enum AdornerStretch
    {
        None,
        Stretch
    }

    /// <summary>
    /// Where an adorner stands, relative to the adorned content's size and its own desired size.
    /// </summary>
    public class AdornerPlacementCollection
    {
        internal double LeftFactor, LeftOffset, TopFactor, TopOffset;
        internal double WidthFactor = 1, WidthOffset, HeightFactor = 1, HeightOffset;

        public void PositionRelativeToContentWidth(double factor, double offset)
        {
            LeftFactor = factor;
            LeftOffset = offset;
        }

        public void PositionRelativeToContentHeight(double factor, double offset)
        {
            TopFactor = factor;
            TopOffset = offset;
        }

        public void SizeRelativeToAdornerDesiredWidth(double factor, double offset)
        {
            WidthFactor = factor;
            WidthOffset = offset;
        }

        public void SizeRelativeToAdornerDesiredHeight(double factor, double offset)
        {
            HeightFactor = factor;
            HeightOffset = offset;
        }
    }

    /// <summary>
    /// A panel laid over the adorned content, at the content's size; each child stands where its
    /// placements put it.
    /// </summary>
    public class AdornerPanel : Panel
    {
        public static readonly DependencyProperty HorizontalStretchProperty =
            DependencyProperty.RegisterAttached("HorizontalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty VerticalStretchProperty =
            DependencyProperty.RegisterAttached("VerticalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty PlacementsProperty =
            DependencyProperty.RegisterAttached("Placements", typeof(AdornerPlacementCollection), typeof(AdornerPanel),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// Nothing in this stub reads IsContentFocusable. In the designer's adorner panel, it
        /// decides whether the adorned content can take keyboard focus.
        /// </summary>
        public bool IsContentFocusable { get; set; }

        public static void SetHorizontalStretch(UIElement element, AdornerStretch value)
        {
            element.SetValue(HorizontalStretchProperty, value);
        }

        public static void SetVerticalStretch(UIElement element, AdornerStretch value)
        {
            element.SetValue(VerticalStretchProperty, value);
        }

        public static void SetPlacements(UIElement element, AdornerPlacementCollection value)
        {
            element.SetValue(PlacementsProperty, value);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                var p = (AdornerPlacementCollection)child.GetValue(PlacementsProperty) ?? new AdornerPlacementCollection();
                child.Arrange(new Rect(
                    finalSize.Width * p.LeftFactor + p.LeftOffset,
                    finalSize.Height * p.TopFactor + p.TopOffset,
                    Math.Max(0, child.DesiredSize.Width * p.WidthFactor + p.WidthOffset),
                    Math.Max(0, child.DesiredSize.Height * p.HeightFactor + p.HeightOffset)));
            }
            return finalSize;
        }
    }

    /// <summary>
    /// Adds menu actions to the primary selection's context menu.
    /// </summary>
    public class PrimarySelectionContextMenuProvider
    {
        private readonly Collection<MenuAction> _items = new Collection<MenuAction>();

        public Collection<MenuAction> Items
        {
            get { return _items; }
        }
    }

    public class MenuAction
    {
        public MenuAction(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; private set; }

        public bool Checkable { get; set; }

        public event EventHandler<MenuActionEventArgs> Execute;

        internal void RaiseExecute(ModelItem primarySelection)
        {
            var handler = Execute;
            if (handler != null)
                handler(this, new MenuActionEventArgs(new Selection(primarySelection)));
        }
    }

    public class Selection
    {
        public Selection(ModelItem primarySelection)
        {
            PrimarySelection = primarySelection;
        }

        public ModelItem PrimarySelection { get; private set; }
    }

    public class MenuActionEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry only the selection, while the designer's also carry the editing
        /// context.
        /// </summary>
        public MenuActionEventArgs(Selection selection)
        {
            Selection = selection;
        }

        public Selection Selection { get; private set; }
    }
}
