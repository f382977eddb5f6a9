/*
 * Holds a color as four int channels in alpha, red, green, blue order. It can be built from ints,
 * from another Argb, from strings or from comma-separated text, and it can be turned into a byte
 * array or a WPF brush.
 */
using System.Windows.Media;

namespace beautiful_flower.structure
{
    public class Argb
    {
        public int A;
        public int R;
        public int G;
        public int B;

        public Argb()
        {

        }

        public Argb(int a, int r, int g, int b)
        {
            this.A = a;
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public Argb(Argb argb)
        {
            this.A = argb.A;
            this.R = argb.R;
            this.G = argb.G;
            this.B = argb.B;
        }

        public Argb(string a, string r, string g, string b)
        {
            this.A = int.Parse(a);
            this.R = int.Parse(r);
            this.G = int.Parse(g);
            this.B = int.Parse(b);
        }

        /// <summary>
        /// Expects at least four numeric entries in alpha, red, green, blue order. int.Parse throws
        /// on non-numeric text, and indexing throws on an array shorter than four.
        /// </summary>
        public Argb(string [] csv)
        {
            this.A = int.Parse(csv[0]);
            this.R = int.Parse(csv[1]);
            this.G = int.Parse(csv[2]);
            this.B = int.Parse(csv[3]);
        }

        /// <summary>
        /// "255,10,20,30" gives A=255, R=10, G=20, B=30. Any fields after the fourth are ignored,
        /// and fewer than four throw when indexed.
        /// </summary>
        public Argb(string csv_)
        {
            string [] csv = csv_.Split(',');
            this.A = int.Parse(csv[0]);
            this.R = int.Parse(csv[1]);
            this.G = int.Parse(csv[2]);
            this.B = int.Parse(csv[3]);
        }

        public void set(int a, int r, int g, int b)
        {
            this.A = a;
            this.R = r;
            this.G = g;
            this.B = b;
        }

        /// <summary>
        /// In an unchecked context the casts keep only the low eight bits, so a channel of 256
        /// becomes 0 and -1 becomes 255.
        /// </summary>
        public byte[] getByte()
        {
            return new byte[4] { (byte)A, (byte)R, (byte)G, (byte)B };
        }

        public SolidColorBrush getBrush()
        {
            return new SolidColorBrush( Color.FromArgb((byte)A, (byte)R, (byte)G, (byte)B));
        }
    }
}
