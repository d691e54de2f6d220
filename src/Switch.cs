/*
 * Two-texture toggle: estadoSwitch false draws the first constructor texture and true draws the
 * second, both at position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Teste1MonoGame
{
    public class Switch
    {
        public Texture2D textureOn;
        public Texture2D textureOff;
        public Vector2 position;
        public bool estadoSwitch;
        public Rectangle rectangle;
        

        public Switch(Texture2D newtexture1, Texture2D newtexture2, Vector2 newposition)
        {
            textureOn = newtexture1;
            textureOff = newtexture2;
            position = newposition;
            estadoSwitch = false;
            // The rectangle sits 20 pixels below position and takes the first texture's size,
            // while Draw uses position itself; position (100, 200) with a 32×32 texture gives
            // Rectangle(100, 220, 32, 32).
            rectangle = new Rectangle((int)position.X, (int)position.Y+20, newtexture1.Width, newtexture1.Height);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
           

                if (estadoSwitch == false)
                {
                    spriteBatch.Draw(textureOn, position, Color.White);
                }

                if (estadoSwitch == true)
                {
                    spriteBatch.Draw(textureOff, position, Color.White);
                }

            
        }

   
    }
}
