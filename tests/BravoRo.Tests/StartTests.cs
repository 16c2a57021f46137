/*
 * Runs the real startup, checks it sets DataDirectory to the database path and returns the built
 * main menu, then disposes that window.
 */
using System;
using Xunit;

namespace BravoRo.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartUpShowsTheSplashThenBuildsTheMainWindow()
        {
            FrmMainMenu mainMenu = Program.StartUp();
            try
            {
                Assert.Equal(clsCommonLib.GetDBPath(), AppDomain.CurrentDomain.GetData("DataDirectory"));
                Assert.Equal("תפריט ראשי", mainMenu.Text);
                Assert.True(mainMenu.Controls.Count > 0);
            }
            finally
            {
                mainMenu.Dispose();
            }
        }
    }
}
