/*
 * Records one image's file path together with the scale, rotation angle and translation applied to
 * it, so a view can restore them later.
 */
using System.Windows;

namespace beautiful_flower.structure
{

    /// <summary>
    /// 画像のモディファイ情報を保存する
    /// </summary>
    public class State
    {
        public string path = "";
        public double scale = 1.0;
        public double angle;
        public Point translate;

        public State(string path, double scale, double angle, Point translate)
        {
            this.path = path;
            this.scale = scale;
            this.angle = angle;
            this.translate = translate;
        }

        public State() { }

        /// <summary>
        /// Updates only the transform values; the path keeps the value it was given at
        /// construction.
        /// </summary>
        public void set(double scale, double angle, Point translate)
        {
            this.scale = scale;
            this.angle = angle;
            this.translate = translate;
        }
    }
}
