using System;

namespace Teste1MonoGame
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Disposing the game after Run returns releases its graphics and content resources.
            using (var game = new Game1())
                game.Run();
        }
    }
}
