using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SELRIREL.Tests {
    public class Form1Tests {
        [Fact]
        public void MainWindowShowsBackgroundBitmap() {
            using (var form = new Form1()) {
                Assert.Equal("SELRIREL", form.Text);
                Assert.IsType<Bitmap>(form.BackgroundImage);
            }
        }

        [Fact]
        public void EveryResourceBitmapLoads() {
            var resources = typeof(Form1).Assembly.GetType("SELRIREL.Properties.Resources");
            var bitmaps = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(Bitmap)).ToList();
            Assert.Equal(84, bitmaps.Count);
            Assert.All(bitmaps, p => Assert.NotNull(p.GetValue(null)));
        }
    }
}
