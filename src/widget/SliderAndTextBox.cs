/*
 * Pairs a label, a 0 to 255 slider and a text box in one horizontal row, and keeps the slider and
 * the text in step. Moving the slider writes its whole-number value into the text and calls
 * makeColor on the owning ColorSettingWindow. Typing into the box pushes the checked value back to
 * the slider, which in turn fires the slider handler.
 */
using System.Windows;
using System.Windows.Controls;
using beautiful_flower.dialog;
using System.Text.RegularExpressions;

namespace beautiful_flower.widget
{
    internal class SliderAndTextBox:StackPanel
    {
        private Slider slider;
        private TextBox textbox;
        private ColorSettingWindow owner;

        public SliderAndTextBox( string title,double width, int value, ColorSettingWindow owner)
        {
            this.owner = owner;
            this.Orientation = Orientation.Horizontal;
            this.Width = width;

            var label = new Label();
            label.Content = title;
            label.Width = 20;

            slider = new Slider();
            // The slider gets the row width less 80, which leaves room for the 20-wide label and
            // the 30-wide text box with its 5 left margin.
            slider.Width = this.Width - 80;
            slider.Height = 20;
            slider.Minimum = 0;
            slider.Maximum = 255;
            slider.Value = value;
            slider.Focusable = false;

            textbox = new TextBox();
            textbox.Width = 30;
            textbox.Height = 20;
            textbox.Padding = new Thickness(0,1,0,0);
            textbox.TextAlignment = TextAlignment.Center;
            textbox.Margin = new Thickness(5,0,0,0);

            textbox.Text = value.ToString();

            this.Children.Add(label);
            this.Children.Add(slider);
            this.Children.Add(textbox);

            // 値が変更されたら
            slider.ValueChanged += change_slider;
            // 文字列がかわったら
            textbox.TextChanged += change_text;
            // テキストをクリックしたら
            textbox.GotFocus += focus_textbox;
        }

        public int getValue()
        {
            // The cast truncates toward zero, so a dragged value of 127.8 reads as 127.
            return (int)slider.Value;
        }

        public void setMargin(int left, int top, int right, int bottom)
        {
            this.Margin = new Thickness(left, top, right, bottom);
        }

        private void change_slider(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textbox.Text = ((int)slider.Value).ToString();
            owner.makeColor();
        }

        private void change_text(object sender, TextChangedEventArgs e)
        {

            // An emptied box snaps to 0 and selects its text, so the next keystroke replaces it.
            if (textbox.Text == "")
            {
                slider.Value = 0;
                textbox.Text = "0";
                textbox.SelectAll();
                return;
            }

            Regex rx = new Regex("^[0-9]*$");

            // 0-9以外の数字が入っていると255を代入
            if (!rx.IsMatch(textbox.Text))
            {
                slider.Value = 255;
                textbox.Text = "255";
                textbox.SelectAll();
                return;
            }

            // Digit-only text that overflows int or is above 255, such as "300", is clamped to
            // 255.
            if (!int.TryParse(textbox.Text, out int number) || 255 < number)
            {
                slider.Value = 255;
                textbox.Text = "255";
                textbox.SelectAll();
                return;
            }

            // Only values from 0 to 255 reach this line. When the slider value changes,
            // change_slider rewrites the text and calls makeColor.
            slider.Value = int.Parse(textbox.Text);
        }

        private void focus_textbox(object sender, RoutedEventArgs e)
        {
            textbox.SelectAll();
        }
       
    }
}
