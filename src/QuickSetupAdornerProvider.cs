/*
 * Shows a quick-setup panel beside the selected editor control on the design surface. On
 * activation it builds the UI for the selected model item and adds a panel holding it to the
 * provider's adorners. The UI is placed with its left edge at the control's right edge, 10 pixels
 * above the control's top, at its own desired size.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;

namespace WpfHtmlEditor.VisualStudio.Design
{
    /// <summary>
    /// Overrides the <see cref="PrimarySelectionAdornerProvider"/> to provide custom UI for 
    /// the html editor control.
    /// </summary>
    public class QuickSetupAdornerProvider : PrimarySelectionAdornerProvider
    {
        #region overrides...

        /// <summary>
        /// This override method creates the adorner panel for UI elements.
        /// </summary>
        /// <param name="item">Model Item for which the adorner shall be displayed.</param>
        protected override void Activate(ModelItem item)
        {
            // The UI receives the model item for this activation.
            _quickSetupUi = new QuickSetupUI(item);

            createAdornerPanel();
            // Placement is set on the current UI element, so it must follow the assignment above.
            placeAdornerPanel();

            base.Activate(item);
        }

        #endregion overrides...


        #region adorner members                        

        /// <summary>
        /// The private method is used to create the adorner panel, all the display items are 
        /// placed over this adorner panel
        /// </summary>
        private void createAdornerPanel()
        {
            // This keeps the panel built only once per provider instance; a later activation puts
            // its new UI in place of the old one.
            if (_adornersPanel != null)
            {
                _adornersPanel.Children.Clear();
                _adornersPanel.Children.Add(_quickSetupUi);
                return;
            }

            // Focusable content lets controls inside the panel take keyboard focus.
            _adornersPanel = new AdornerPanel
                             {
                                 IsContentFocusable = true,
                             };
            _adornersPanel.Children.Add(_quickSetupUi);            
            Adorners.Add(_adornersPanel);                                              
        }

        /// <summary>
        /// places the adorner over a selected control. This adorner is placed relative to the 
        /// control.
        /// </summary>
        private void placeAdornerPanel()
        {            
            AdornerPanel.SetHorizontalStretch(_quickSetupUi, AdornerStretch.Stretch);
            AdornerPanel.SetVerticalStretch(_quickSetupUi, AdornerStretch.Stretch);

            AdornerPlacementCollection placements = new AdornerPlacementCollection();
            // The offset is 0 × content height − 10, so the top sits 10 pixels above the control's
            // top.
            placements.PositionRelativeToContentHeight(0.0, -10);
            // The offset is 1.0 × content width; for a control 300 wide, the panel's left edge is
            // at x = 300, just past the control's right edge.
            placements.PositionRelativeToContentWidth(1.0, 0.0);

            // A factor of 1 and an offset of 0 keep the UI at exactly its desired size.
            placements.SizeRelativeToAdornerDesiredHeight(1.0, 0);
            placements.SizeRelativeToAdornerDesiredWidth(1.0, 0);


            AdornerPanel.SetPlacements(_quickSetupUi, placements);
        }

        #endregion adorner members
        
        QuickSetupUI _quickSetupUi;
        AdornerPanel _adornersPanel;
    }
}
