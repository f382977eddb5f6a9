/*
 * Drives short WPF storyboard animations on elements of the main window: opacity fades, uniform
 * scaling, translation, and combined scale/rotate/translate changes on an ImageView's image. Each
 * method builds a fresh Storyboard of DoubleAnimations, binds them to the element with
 * Storyboard.SetTarget, starts it at once and returns without waiting for it to finish. Methods
 * that animate a transform first install a new RenderTransform, replacing whatever the element
 * had, so the animation starts from the From values passed in rather than from the element's
 * current look. Completed handlers remove the element from the window's base panel, hide it, write
 * final transform values, or notify a supplied ImageView.
 */
using beautiful_flower.structure;
using beautiful_flower.widget;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace beautiful_flower.system
{
    /*
     * ウインドウに適応するアニメーションを管理するクラス
     */
    class AnimationManager
    {
        /// <summary>
        /// Kept so that fadeout_and_remove can reach the panel returned by getBase() once its fade
        /// ends.
        /// </summary>
        private MainWindow mainWindow;

        public AnimationManager(MainWindow mw)
        {
            mainWindow = mw;
        }

        /*
         * Fade Outさせて、OnCanvasから削除
         */
        public void fadeout_and_remove(UIElement ui)
        {
            // No From value is set, so the fade starts from whatever opacity the element has now
            // and reaches 0 after 0.1 seconds.
            Storyboard story = new Storyboard();

            DoubleAnimation doubleAnimation = new DoubleAnimation();
            Storyboard.SetTarget(doubleAnimation, ui);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("Opacity"));
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.1);

            story.Children.Add(doubleAnimation);
            // Removal waits for Completed so the element stays in the panel until it is fully
            // transparent.
            story.Completed += (sender, e) => {
                mainWindow.getBase().Children.Remove(ui);
            };
            story.Begin();
        }

        /*
         * StatusBarを折りたたむアニメーション
         */
        public void heidden(UIElement ui)
        {
            Storyboard story = new Storyboard();

            DoubleAnimation doubleAnimation = new DoubleAnimation();
            Storyboard.SetTarget(doubleAnimation, ui);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("Opacity"));
            // From 1.0 makes the fade start fully opaque even if the element was partly
            // transparent.
            doubleAnimation.From = 1.0;
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(doubleAnimation);
            story.Completed += (sender, e) => {
                // Hidden is set only after the fade, and Hidden rather than Collapsed keeps the
                // element's layout space, so the surrounding layout does not jump.
                ui.Visibility = Visibility.Hidden;
            };
            story.Begin();
        }

        /*
         * StatusBarを表示状態にするアニメーション
         */
        public void visible(UIElement ui)
        {
            // Visibility must be restored first; an element left Hidden by heidden would otherwise
            // animate its opacity while nothing is drawn.
            ui.Visibility = Visibility.Visible;

            Storyboard story = new Storyboard();

            DoubleAnimation doubleAnimation = new DoubleAnimation();
            Storyboard.SetTarget(doubleAnimation, ui);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("Opacity"));
            doubleAnimation.From = 0.0;
            doubleAnimation.To = 1.0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(doubleAnimation);
            story.Begin();
        }

        /*
         * 対象のOpacityを0から1に変化させる
         */
        public void fadein(UIElement ui)
        {
            // Unlike visible, this leaves Visibility untouched, so it only shows an element that
            // is already visible.
            Storyboard story = new Storyboard();

            DoubleAnimation doubleAnimation = new DoubleAnimation();
            Storyboard.SetTarget(doubleAnimation, ui);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("Opacity"));
            doubleAnimation.From = 0.0;
            doubleAnimation.To = 1.0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(doubleAnimation);
            story.Begin();
        }

        /*
         * 入力した3つのパラメータから、対象を拡大・縮小させるアニメーション
         */
        public void scaling(UIElement ui, double from, double to)
        {
            // A new ScaleTransform replaces any existing RenderTransform, including a
            // TransformGroup set by transformImage, and with no center set it scales about the
            // element's top-left corner unless RenderTransformOrigin is set on the element.
            ScaleTransform scale = new ScaleTransform();
            ui.RenderTransform = scale;

            Storyboard story = new Storyboard();

            DoubleAnimation Xanimation = new DoubleAnimation();
            Storyboard.SetTarget(Xanimation, ui);
            // The path casts RenderTransform to ScaleTransform, which resolves only because that
            // transform was assigned just above.
            Storyboard.SetTargetProperty(Xanimation, new PropertyPath("(RenderTransform).(ScaleTransform.ScaleX)"));
            Xanimation.From = from;
            Xanimation.To = to;
            Xanimation.Duration = TimeSpan.FromSeconds(0.1);

            story.Children.Add(Xanimation);

            DoubleAnimation Yanimation = new DoubleAnimation();
            Storyboard.SetTarget(Yanimation, ui);
            Storyboard.SetTargetProperty(Yanimation, new PropertyPath("(RenderTransform).(ScaleTransform.ScaleY)"));
            Yanimation.From = from;
            Yanimation.To = to;
            Yanimation.Duration = TimeSpan.FromSeconds(0.1);

            story.Children.Add(Yanimation);

            // Writes the end values onto the transform itself as well; while the storyboard holds
            // its final value, the animated value is what is drawn.
            story.Completed += (sender, e) => {
                scale.ScaleX = to;
                scale.ScaleY = to;
            };

            story.Begin();
        }

        /// <summary>
        /// Rebuilds the image's RenderTransform as a group of scale, rotate and translate, so
        /// Children[0], [1] and [2] in the paths below address those three. The translation is set
        /// straight to nowTranslate and is not animated; scale and angle animate over 0.2 seconds.
        /// For example, from_scale 1 to 1.2 with from_rotate 0 to 90 enlarges the image by 20%
        /// while turning it a quarter turn clockwise.
        /// </summary>
        public void transformImage(ImageView iv, double from_scale, double to_scale, double from_rotate, double to_rotate ,Point nowTranslate,ImageView imageView=null)
        {
            Image image = iv.getImage();
            TransformGroup transformGroup = new TransformGroup();
            //拡大縮小
            ScaleTransform scale = new ScaleTransform();
            //回転
            RotateTransform rotate = new RotateTransform();
            //移動
            TranslateTransform translate = new TranslateTransform(nowTranslate.X, nowTranslate.Y);
            // Children apply in sequence, so the offset added last is neither scaled nor rotated;
            // reordering would change the result and break the index-based paths below.
            transformGroup.Children.Add(scale);
            transformGroup.Children.Add(rotate);
            transformGroup.Children.Add(translate);
            image.RenderTransform = transformGroup;

            Storyboard story = new Storyboard();

            //拡大縮小X
            DoubleAnimation Xanimation = new DoubleAnimation();
            Storyboard.SetTarget(Xanimation, image);
            Storyboard.SetTargetProperty(Xanimation, new PropertyPath("RenderTransform.Children[0].ScaleX"));
            Xanimation.From = from_scale;
            Xanimation.To = to_scale;
            Xanimation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(Xanimation);

            //拡大縮小Y
            DoubleAnimation Yanimation = new DoubleAnimation();
            Storyboard.SetTarget(Yanimation, image);
            Storyboard.SetTargetProperty(Yanimation, new PropertyPath("RenderTransform.Children[0].ScaleY"));
            Yanimation.From = from_scale;
            Yanimation.To = to_scale;
            Yanimation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(Yanimation);

            //回転角度
            DoubleAnimation rotation = new DoubleAnimation();
            Storyboard.SetTarget(rotation, image);
            Storyboard.SetTargetProperty(rotation, new PropertyPath("RenderTransform.Children[1].Angle"));
            rotation.From = from_rotate;
            rotation.To = to_rotate;
            rotation.Duration = TimeSpan.FromSeconds(0.2);

            story.Children.Add(rotation);

            // The callback runs only when the optional imageView argument is given, and it may be
            // a different view from iv.
            story.Completed += (sender, e) => {
                if(imageView != null)
                {
                    imageView.completed_animation();
                }
            };

            story.Begin();
        }

        /// <summary>
        /// Replaces RenderTransform with a lone TranslateTransform, dropping any scale or rotation
        /// set by the other methods, then animates both offsets over 0.1 seconds.
        /// </summary>
        public void moveing(UIElement ui, double x_from, double x_to, double y_from, double y_to)
        {
            TranslateTransform translate = new TranslateTransform();
            ui.RenderTransform = translate;

            Storyboard story = new Storyboard();

            DoubleAnimation Xanimation = new DoubleAnimation();
            Storyboard.SetTarget(Xanimation, ui);
            Storyboard.SetTargetProperty(Xanimation, new PropertyPath("(RenderTransform).(TranslateTransform.X)"));
            Xanimation.From = x_from;
            Xanimation.To = x_to;
            Xanimation.Duration = TimeSpan.FromSeconds(0.1);

            story.Children.Add(Xanimation);

            DoubleAnimation Yanimation = new DoubleAnimation();
            Storyboard.SetTarget(Yanimation, ui);
            Storyboard.SetTargetProperty(Yanimation, new PropertyPath("(RenderTransform).(TranslateTransform.Y)"));
            Yanimation.From = y_from;
            Yanimation.To = y_to;
            Yanimation.Duration = TimeSpan.FromSeconds(0.1);

            story.Children.Add(Yanimation);

            // Stores the end offsets on the transform object so it matches where the animation
            // stopped.
            story.Completed += (sender, e) => {
                translate.X = x_to;
                translate.Y = y_to;
            };

            story.Begin();
        }

        /// <summary>
        /// Animates the image back to scale 1, angle 0 and offset (0,0) from the given starting
        /// state, using the same three-part group as transformImage. Passing the scale, angle and
        /// offset that transformImage last applied makes the reset begin where the image currently
        /// appears.
        /// </summary>
        public void centering(ImageView iv, double from_scale, double from_rotate, Point from_translate)
        {
            // One duration shared by all five animations so they start and finish together.
            double second = 0.2;

            Image image = iv.getImage();
            TransformGroup transformGroup = new TransformGroup();
            //拡大縮小
            ScaleTransform scale = new ScaleTransform();
            //回転
            RotateTransform rotate = new RotateTransform();
            //移動
            TranslateTransform translate = new TranslateTransform();
            transformGroup.Children.Add(scale);
            transformGroup.Children.Add(rotate);
            transformGroup.Children.Add(translate);
            image.RenderTransform = transformGroup;

            Storyboard story = new Storyboard();

            //拡大縮小X
            DoubleAnimation Xanimation = new DoubleAnimation();
            Storyboard.SetTarget(Xanimation, image);
            Storyboard.SetTargetProperty(Xanimation, new PropertyPath("RenderTransform.Children[0].ScaleX"));
            Xanimation.From = from_scale;
            Xanimation.To = 1;
            Xanimation.Duration = TimeSpan.FromSeconds(second);

            story.Children.Add(Xanimation);

            //拡大縮小Y
            DoubleAnimation Yanimation = new DoubleAnimation();
            Storyboard.SetTarget(Yanimation, image);
            Storyboard.SetTargetProperty(Yanimation, new PropertyPath("RenderTransform.Children[0].ScaleY"));
            Yanimation.From = from_scale;
            Yanimation.To = 1;
            Yanimation.Duration = TimeSpan.FromSeconds(second);

            story.Children.Add(Yanimation);

            //回転角度
            DoubleAnimation rotation = new DoubleAnimation();
            Storyboard.SetTarget(rotation, image);
            Storyboard.SetTargetProperty(rotation, new PropertyPath("RenderTransform.Children[1].Angle"));
            rotation.From = from_rotate;
            rotation.To = 0.0;
            rotation.Duration = TimeSpan.FromSeconds(second);

            story.Children.Add(rotation);

            // Here the offsets are animated as well, unlike transformImage, where the translation
            // is set without animation.
            DoubleAnimation XTragsformation = new DoubleAnimation();
            Storyboard.SetTarget(XTragsformation, image);
            Storyboard.SetTargetProperty(XTragsformation, new PropertyPath("RenderTransform.Children[2].X"));
            XTragsformation.From = from_translate.X;
            XTragsformation.To = 0.0;
            XTragsformation.Duration = TimeSpan.FromSeconds(second);

            story.Children.Add(XTragsformation);

            DoubleAnimation YTragsformation = new DoubleAnimation();
            Storyboard.SetTarget(YTragsformation, image);
            Storyboard.SetTargetProperty(YTragsformation, new PropertyPath("RenderTransform.Children[2].Y"));
            YTragsformation.From = from_translate.Y;
            YTragsformation.To = 0.0;
            YTragsformation.Duration = TimeSpan.FromSeconds(second);

            story.Children.Add(YTragsformation);

            story.Completed += (sender, e) => {

            };

            story.Begin();
        }
    }
}
