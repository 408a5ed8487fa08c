/*
 * A fixed set of named image sizes. The constructor is private, so these static instances are the
 * only ones, and each prints as its name followed by width and height.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    public class Resolution
    {
        public static readonly Resolution FiveMP2592x1944 = new Resolution("5 MP", 2592, 1944);
        public static readonly Resolution QXGA2048x1536 = new Resolution("QXGA", 2048, 1536);

        public static readonly Resolution XGA1024x768 = new Resolution("XGA", 1024, 768);
        /// <summary>
        /// The 1/4 sizes halve each dimension and so keep a quarter of the pixels: 1024x768 becomes
        /// 512x384, and halving again gives the 1/16 size of 256x192.
        /// </summary>
        public static readonly Resolution XGA4TH512x384 = new Resolution("XGA 1/4", 512, 384);
        public static readonly Resolution XGA16TH256x192 = new Resolution("XGA 1/16", 256, 192);

        public static readonly Resolution WVGA752x480 = new Resolution("WVGA", 752, 480);
        /// <summary>
        /// 752x480 halved in each dimension gives 376x240.
        /// </summary>
        public static readonly Resolution WVGA4TH376x240 = new Resolution("WVGA 1/4", 376, 240);
        public static readonly Resolution WVGA16TH184x120 = new Resolution("WVGA 1/16", 184, 120);

        public static readonly Resolution VGA640x480 = new Resolution("VGA", 640, 480);
        public static readonly Resolution QVGA320x240 = new Resolution("QVGA", 320, 240);
        public static readonly Resolution QQVGA160x120 = new Resolution("QQVGA", 160, 120);

        private readonly string _name;
        /// <summary>
        /// Written only through the private setters in the constructor, so the values stay as
        /// constructed.
        /// </summary>
        private int _width;
        private int _height;

        private Resolution(string name, int width, int height)
        {
            _name = name;
            Width = width;
            Height = height;
        }

        public int Width
        {
            get { return _width; }
            private set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        /// <summary>
        /// For example, XGA1024x768 formats as "XGA 1024 x 768".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} x {2}", _name, Width, Height);
        }
    }
}
