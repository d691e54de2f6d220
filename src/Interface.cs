/*
 * Holds a texture and a public position and draws it untinted there; the constructor leaves
 * position at zero, so callers set it directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Teste1MonoGame
{
    public class Interface
    {
        public Texture2D texture;
        
        public Vector2 position;
       

        public Interface(Texture2D newtexture)
        {
            texture = newtexture;
        }
        
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, Color.White);
        }

    }
}
