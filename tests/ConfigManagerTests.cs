/*
 * Checks that ConfigManager writes through Settings.Default and reads back what it wrote. The GIF
 * speed is stored scaled by ten thousand, colours are stored as comma-separated A,R,G,B text, and
 * only editor slots 0 to 3 are kept. The declared default of each setting must equal the listed
 * values. All the tests share the one global Settings.Default.
 */
using System.Configuration;
using beautiful_flower.Properties;
using beautiful_flower.structure;
using beautiful_flower.system;
using Xunit;

namespace beautiful_flower.Tests
{
    /// <summary>
    /// The settings that the dialogs and quitting keep between runs.
    /// </summary>
    public class ConfigManagerTests
    {
        private ConfigManager config = new ConfigManager();

        [Fact]
        public void GifSpeedIsKeptTimesTenThousandForTheNextRun()
        {
            // Saving 0 first means the later read can only see 15000 if setGifAnimationSpeed saved
            // the value itself.
            Settings.Default.gifanimation_speed = 0;
            Settings.Default.Save();

            this.config.setGifAnimationSpeed(1.5);

            // A new Settings reads what was saved, as the next run does.
            Assert.Equal(15000, new Settings().gifanimation_speed);
            // The stored 15000 reads back as 15000 / 10000 = 1.5.
            Assert.Equal(1.5, this.config.getGifAnimationSpeed());
        }

        [Fact]
        public void ColoursAreKeptAsArgbText()
        {
            this.config.setBackgroundColor(255, 1, 2, 3);
            this.config.setControllerColor(50, 4, 5, 6);

            Assert.Equal("255,1,2,3", Settings.Default.backgroundcolor);
            Assert.Equal("50,4,5,6", Settings.Default.controller_color);

            Argb background = this.config.getBackgroundARGB();
            Assert.Equal(new[] { 255, 1, 2, 3 }, new[] { background.A, background.R, background.G, background.B });
            Argb controller = this.config.getControllerARGB();
            Assert.Equal(new[] { 50, 4, 5, 6 }, new[] { controller.A, controller.R, controller.G, controller.B });
        }

        [Fact]
        public void EditorSlotsZeroToThreeAreKeptAndAnotherSlotIsEmpty()
        {
            for(int slot = 0; slot < 4; slot++)
            {
                this.config.setEditorPath(slot, "/editors/" + slot);
            }
            // A slot past 3 is not kept, so reading slot 4 gives an empty string whatever was
            // written to it.
            this.config.setEditorPath(4, "/editors/4");

            for(int slot = 0; slot < 4; slot++)
            {
                Assert.Equal("/editors/" + slot, this.config.getEdtorPath(slot));
            }
            Assert.Equal("", this.config.getEdtorPath(4));
        }

        // The value a setting holds before anything is saved.
        private static object fresh(string name)
        {
            // The value is built from the property's definition alone, so PropertyValue is the
            // declared default and not what Settings.Default holds after the other tests.
            return new SettingsPropertyValue(Settings.Default.Properties[name]).PropertyValue;
        }

        [Fact]
        public void DefaultsAreTheValuesThatClearSettingsWrites()
        {
            Assert.Equal(new object[] { 0.0, 0.0, 0.0, 0.0 }, new[] { fresh("window_x"), fresh("window_y"), fresh("window_width"), fresh("window_height") });
            Assert.Equal("", fresh("current_dirpath"));
            Assert.Equal(0, fresh("sort_condition"));
            Assert.Equal("C:\\Windows\\System32\\mspaint.exe", fresh("editor_path_0"));
            Assert.Equal(new object[] { "", "", "" }, new[] { fresh("editor_path_1"), fresh("editor_path_2"), fresh("editor_path_3") });
            // This default speed, 10000.0, stands for a ratio of 1.0 under the same scaling.
            Assert.Equal(10000.0, fresh("gifanimation_speed"));
            Assert.Equal("255,220,220,220", fresh("backgroundcolor"));
            Assert.Equal(0.3, fresh("mousewheel_scale"));
            Assert.Equal("50,220,220,220", fresh("controller_color"));
            Assert.Equal(true, fresh("visible_controller"));
        }
    }
}
