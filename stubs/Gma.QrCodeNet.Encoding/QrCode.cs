// Stand-in for the QrCode.Net library (namespace Gma.QrCodeNet.Encoding), which NuGet does not serve here.
// It holds only the members that CommonFunc.GenerateQRcode calls; the encoding itself is handed on to the
// QRCoder package, and the renderer draws each module into a real image.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        H
    }

    /// <summary>
    /// The modules of an encoded code without its quiet zone, true for dark, indexed [x, y].
    /// </summary>
    public class BitMatrix
    {
        internal readonly bool[,] Modules;

        internal BitMatrix(bool[,] modules)
        {
            Modules = modules;
        }
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            this.level = level;
        }

        public QrCode Encode(string content)
        {
            var eccLevel = (QRCodeGenerator.ECCLevel)Enum.Parse(typeof(QRCodeGenerator.ECCLevel), level.ToString());
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, eccLevel))
            {
                // QRCoder's matrix carries its own quiet zone around the 21 + 4 * (version - 1) modules.
                int width = 21 + 4 * (data.Version - 1);
                int border = (data.ModuleMatrix.Count - width) / 2;
                var modules = new bool[width, width];
                for (int y = 0; y < width; y++)
                    for (int x = 0; x < width; x++)
                        modules[x, y] = data.ModuleMatrix[y + border][x + border];
                return new QrCode { Matrix = new BitMatrix(modules) };
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Two = 2
    }

    public class FixedModuleSize
    {
        internal readonly int ModuleSize;
        internal readonly int QuietZone;

        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone)
        {
            ModuleSize = moduleSize;
            QuietZone = (int)quietZone;
        }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize size;
        private readonly Brush darkBrush;
        private readonly Brush lightBrush;

        public GraphicsRenderer(FixedModuleSize size, Brush darkBrush, Brush lightBrush)
        {
            this.size = size;
            this.darkBrush = darkBrush;
            this.lightBrush = lightBrush;
        }

        /// <summary>
        /// Fills the image with the light brush, draws each dark module as a square of the module size
        /// inside the quiet zone, and writes the image to the stream in the given format.
        /// </summary>
        public void WriteToStream(BitMatrix matrix, ImageFormat format, Stream stream)
        {
            int width = matrix.Modules.GetLength(0);
            int module = size.ModuleSize;
            int pixels = (width + 2 * size.QuietZone) * module;
            using (var bitmap = new Bitmap(pixels, pixels))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.FillRectangle(lightBrush, 0, 0, pixels, pixels);
                    for (int y = 0; y < width; y++)
                        for (int x = 0; x < width; x++)
                            if (matrix.Modules[x, y])
                                graphics.FillRectangle(darkBrush, (x + size.QuietZone) * module, (y + size.QuietZone) * module, module, module);
                }
                bitmap.Save(stream, format);
            }
        }
    }
}
