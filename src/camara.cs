/*
 * A 2D camera that follows a position and clamps so the view stays inside a world xOffset wide and
 * yOffset high. Update picks a center on each axis, then builds a translation that moves that
 * center to the middle of the screen; Transform returns it for drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    public class camara
    {
        private Matrix transform;
        public Vector2 center;

        private Viewport viewport;

        public Matrix Transform
        {
            get { return transform;}
        }

        public camara(Viewport newViewport)
        {
            viewport = newViewport;
        }

        public void Update(Vector2 position, int xOffset, int yOffset)
        {
            // Example: an 800-wide viewport and a 2000-wide world give center 400 at x 300, 1600
            // at x 1800 and 1000 at x 1000; a world narrower than the viewport takes the first
            // branch.
            if (position.X < (viewport.Width / 2))
            {
                center.X = (viewport.Width / 2);
            }
            else if (position.X > xOffset - (viewport.Width / 2))
            {
                center.X = xOffset - (viewport.Width / 2);
            }
            else
            {
                center.X = position.X;
            }

            if (position.Y < (viewport.Height / 2))
            {
                center.Y = (viewport.Height / 2);
            }
            else if (position.Y > yOffset - (viewport.Height / 2))
            {
                center.Y = yOffset - (viewport.Height / 2);
            }
            else
            {
                center.Y = position.Y;
            }

            // With center.X 1000 and an 800-wide viewport, the world shifts by -1000 + 400 = -600.
            transform = Matrix.CreateTranslation(new Vector3(-center.X + (viewport.Width / 2), -center.Y + (viewport.Height / 2), 0));
        }
    }
}
