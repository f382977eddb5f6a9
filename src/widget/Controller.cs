/*
 * Builds the horizontal bar of controller buttons, centred at the bottom of the window and tinted
 * with the stored controller colour; each button is handed the main window, and setBackground lets
 * the colour be changed again after the bar is built.
 */
using System.Windows;
using System.Windows.Controls;
using beautiful_flower.buttons.controller;
using beautiful_flower.structure;
using beautiful_flower.system;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The bar of controller buttons at the bottom centre of the window.
    /// </summary>
    class Controller : StackPanel
    {
        public Controller(MainWindow mw)
        {
            this.Orientation = Orientation.Horizontal;
            this.HorizontalAlignment = HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Bottom;

            this.setBackground(new ConfigManager().getControllerARGB());

            // The buttons appear left to right in the order they are added here.
            this.Children.Add(new ButtonCentering(mw));
            this.Children.Add(new ButtonScaleDown(mw));
            this.Children.Add(new ButtonScaleUp(mw));
            this.Children.Add(new ButtonRotate_L(mw));
            this.Children.Add(new ButtonRotate_R(mw));
            this.Children.Add(new ButtonPrev(mw));
            this.Children.Add(new ButtonNext(mw));
            this.Children.Add(new ButtonThumbnailPanel(mw));
            this.Children.Add(new ButtonEdit(mw));
            this.Children.Add(new ButtonInformation(mw));
        }

        /// <summary>
        /// The brush comes from the given colour, so the bar can be recoloured at any time.
        /// </summary>
        public void setBackground(Argb argb)
        {
            this.Background = argb.getBrush();
        }
    }
}
