/*
 * Places a texture at its position truncated to whole pixels, with a public rectangle the same
 * size as the texture, and draws it into that rectangle without scaling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    class Platforms
    {
        Texture2D texture;
        Vector2 position;
        public Rectangle rectangle;

        public Platforms(Texture2D newTexture, Vector2 newPosition)
        {
            texture = newTexture;
            position = newPosition;
            rectangle = new Rectangle((int)position.X,(int)position.Y,texture.Width,texture.Height);
        }

        public void draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rectangle, Color.White);
        }

    }
}
