/*
 * Holds one bullet's sprite state and draws it at a tenth of its texture size, with a red
 * one-pixel outline along its rectangle. The constructor sizes the rectangle from the texture and
 * makes sure a red pixel texture exists for the current graphics device. Draw stretches that pixel
 * into four edge lines, then draws the bullet at bulletPosition, rotated about bulletOrigin. The
 * outline follows rectangle.X and Y, which the constructor leaves at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    public class Bullets
    {
        public Texture2D bulletTexture;
        private static Texture2D borders;

        public Vector2 bulletPosition;
        public Vector2 bulletVelocity;
        public Vector2 bulletOrigin;

        public Rectangle rectangle;

        public bool bulletIsVisible;

        public float bulletRotation;

        public Bullets(Texture2D newTexture, GraphicsDeviceManager graphics)
        {
            bulletTexture = newTexture;
            bulletIsVisible = false;

            // One-pixel red texture, stretched by the draws below into the outline's lines; one
            // is shared by all bullets on a device.
            if (borders == null || borders.GraphicsDevice != graphics.GraphicsDevice)
            {
                borders = new Texture2D(graphics.GraphicsDevice, 1, 1);
                borders.SetData(new[] { Color.Red });
            }

            // Example: a 200x100 texture gives a 20x10 rectangle, matching the 0.1 scale in Draw;
            // the int cast truncates, so a 15-pixel side becomes 1.
            rectangle.Width = (int)(bulletTexture.Width * 0.1f);
            rectangle.Height = (int)(bulletTexture.Height * 0.1f);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(borders, new Rectangle(rectangle.X, rectangle.Y, 1, rectangle.Height), Color.Red);
            spriteBatch.Draw(borders, new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, 1), Color.Red);
            // The right and bottom lines start at X + Width and Y + Height, so the outline reaches
            // one pixel past the rectangle on those sides.
            spriteBatch.Draw(borders, new Rectangle(rectangle.X + rectangle.Width, rectangle.Y, 1, rectangle.Height), Color.Red);
            spriteBatch.Draw(borders, new Rectangle(rectangle.X, rectangle.Y + rectangle.Height, rectangle.Width, 1), Color.Red);

            spriteBatch.Draw(bulletTexture, bulletPosition, null, Color.White, bulletRotation, bulletOrigin, 0.1f, SpriteEffects.None, 0f);
        }
    }
}
