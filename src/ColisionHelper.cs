/*
 * Extension tests for whether r1 touches one side of r2, with tolerance bands. Top and bottom
 * accept a strip a quarter or a fifth of r2's height and ignore the outer fifths of its width;
 * left and right reach 3 pixels past the side.
 */
using Microsoft.Xna.Framework;

namespace Teste1MonoGame
{
    public static class ColisionHelper
    {
        /// <summary>
        /// Example: r2 at Top 100, Height 40, Left 0, Width 50 accepts r1.Bottom from 99 to 110
        /// with r1 reaching x 10 to 40.
        /// </summary>
        public static bool TouchTopOf(this Rectangle r1, Rectangle r2) => r1.Bottom >= r2.Top - 1 && r1.Bottom <= r2.Top + r2.Height / 4 &&
              r1.Right >= r2.Left + r2.Width / 5 && r1.Left <= r2.Right - r2.Width / 5;


        public static bool TouchBottomOf(this Rectangle r1, Rectangle r2) => r1.Top <= r2.Bottom + r2.Height / 5 && r1.Top >= r2.Bottom - 1 &&
                    r1.Right >= r2.Left + r2.Width / 5 && r1.Left <= r2.Right - r2.Width / 5;


        public static bool TouchLeftOf(this Rectangle r1, Rectangle r2) => r1.Right <= r2.Right && r1.Right >= r2.Left - 3 && 
            r1.Top <= r2.Bottom - r2.Width / 4 && r1.Bottom >= r2.Top + r2.Width / 4;


        public static bool TouchRightOf(this Rectangle r1, Rectangle r2) => r1.Left >= r2.Left && r1.Left <= r2.Right + 3 && 
            r1.Top <= r2.Bottom - r2.Width / 4 && r1.Bottom >= r2.Top + r2.Width / 4;
    }
}
