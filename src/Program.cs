/*
 * Creates the game, runs its loop, and disposes it afterwards.
 */
namespace Callanix
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
