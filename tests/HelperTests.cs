using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Xunit;

namespace SELRIREL.Tests {
    public class HelperTests {
        [Fact]
        public void ConfigHelperKeepsSettingsInConfigFile() {
            string path = Path.GetTempFileName();
            try {
                File.WriteAllText(path, "<configuration><appSettings>"
                    + "<add key=\"port\" value=\"COM1\" /><add key=\"baud\" value=\"9600\" />"
                    + "</appSettings></configuration>");

                ConfigHelper.SetConfigValue(path, "port", "COM3");
                ConfigHelper.SetConfigValue(path, "mode", "auto");

                Assert.Equal("COM3", ConfigHelper.GetConfigValue(path, "port"));
                Assert.Equal("9600", ConfigHelper.GetConfigValue(path, "baud"));
                Assert.Equal("auto", ConfigHelper.GetConfigValue(path, "mode"));
                var doc = new XmlDocument();
                doc.Load(path);
                Assert.Equal(1, doc.SelectNodes("//add[@key='port']").Count);
                Assert.Equal(3, doc.SelectNodes("/configuration/appSettings/add").Count);
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetRotateImageTurnsCounterClockwiseByAngleModulo360() {
            using (var img = new Bitmap(40, 40, PixelFormat.Format32bppArgb)) {
                using (Graphics g = Graphics.FromImage(img)) {
                    g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
                }

                var turned = (Bitmap)img.GetRotateImage(90);
                var turnedAgain = (Bitmap)img.GetRotateImage(450);

                Assert.Equal(img.Size, turned.Size);
                Assert.Equal(PixelFormat.Format32bppArgb, turned.PixelFormat);
                int red = Color.Red.ToArgb();
                int[][] centres = { new[] { 10, 10 }, new[] { 30, 10 }, new[] { 10, 30 }, new[] { 30, 30 } };
                foreach (var c in centres) {
                    bool bottomLeft = c[0] == 10 && c[1] == 30;
                    Assert.Equal(bottomLeft, turned.GetPixel(c[0], c[1]).ToArgb() == red);
                    Assert.Equal(turned.GetPixel(c[0], c[1]), turnedAgain.GetPixel(c[0], c[1]));
                }
            }
        }
    }
}
