/*
 * Runs the program's entry point on its own thread and feeds it clicks through the mouse handler
 * it registers, checking that only a left click on the start button lets Main return and that the
 * game screen's figures and handlers are then set; a second test calls the module initializer
 * twice.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void LeftClickOnStartButtonOpensGameScreen()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var main = new Thread(game.Program.Main) { IsBackground = true };
            main.Start();
            Assert.True(SpinWait.SpinUntil(() => global::Main.Main.isWating, 10000));
            Assert.Equal("StartClick", GraphABC.GraphABC.OnMouseDown.Method.Name);
            Assert.True(global::Main.Main.StartBtn.PtInside(290, 240));

            // A right click on the button and a left click off it must both be ignored, so Main is
            // still running 200 ms later.
            GraphABC.GraphABC.OnMouseDown(300, 250, 2);
            GraphABC.GraphABC.OnMouseDown(100, 250, 1);
            Assert.False(main.Join(200));
            Assert.True(global::Main.Main.isWating);

            GraphABC.GraphABC.OnMouseDown(300, 250, 1);
            Assert.True(main.Join(10000));
            // Each figure's top-left corner is pinned exactly: that point is inside, the one a
            // pixel up and left is not.
            Assert.True(global::Main.Main.CowBoy.PtInside(50, 100) && !global::Main.Main.CowBoy.PtInside(49, 99));
            Assert.True(global::Main.Main.Cowboy2.PtInside(730, 100) && !global::Main.Main.Cowboy2.PtInside(729, 99));
            Assert.Equal("GameClick", GraphABC.GraphABC.OnMouseDown.Method.Name);
            Assert.Equal("GamePress", GraphABC.GraphABC.OnKeyDown.Method.Name);
        }

        [Fact]
        public void InitializeModulesTwiceIsHarmless()
        {
            global::Main.Main.InitializeModules();
            global::Main.Main.InitializeModules();
        }
    }
}
