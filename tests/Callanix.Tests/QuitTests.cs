using System.Diagnostics;
using System.Threading;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    /// <summary>Ends the shared game, so the orderer runs it last.</summary>
    public class QuitTests
    {
        static bool StopsWithin(int ms)
        {
            var clock = Stopwatch.StartNew();
            while (!Stopped && clock.ElapsedMilliseconds < ms)
                Thread.Sleep(10);
            return Stopped;
        }

        [Fact]
        public void AOnQuitAsksBGoesBackAndAAgainEndsTheProgram()
        {
            ToMenu();
            foreach (int y in new[] { 326, 456, 578 })
                PressUntil(Down, () => Player.EyeballPos.Y == y, "down did not reach " + y);
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not ask to quit");
            PressUntil(B, () => !Player.HasEnteredSubMenu, "B did not go back");
            Assert.Equal(1, Status);
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not ask to quit");
            Frames(5);

            // Once the game has stopped, On() no longer runs: the press is let go only while it runs.
            for (int i = 0; i < 10 && !Stopped; i++)
            {
                Hold(A, true);
                if (!StopsWithin(1000))
                {
                    Hold(A, false);
                    Frames(4);
                }
            }
            Assert.True(Stopped, "A on the confirmation did not end the program");
        }
    }
}
