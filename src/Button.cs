/*
 * A menu button, one eighth of the viewport in each dimension, whose alpha pulses while the mouse
 * is over it. Position places it, and Update rebuilds the hit rectangle from position and size
 * each frame; Draw uses that rectangle, so a Draw before the first Update gets a zero-size
 * rectangle. A press over the button sets IsClicked and maySwitch, and a later release over it
 * sets wasClicked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Teste1MonoGame
{
    public class Button
    {
        private Texture2D texture;
        private Vector2 position;
        private Rectangle rectangle;

        public Vector2 size;

        private Color color = Color.White;
        private bool click;

        public bool IsClicked;
        public bool wasClicked;
        public bool maySwitch;

        public Button(Texture2D newTexture, GraphicsDevice graphics)
        {
            texture = newTexture;

            // Integer division: an 800x480 viewport gives a 100x60 button.
            size = new Vector2(graphics.Viewport.Width / 8, graphics.Viewport.Height / 8);
        }

        public void Update(MouseState mouse)
        {
            rectangle = new Rectangle((int)position.X, (int)position.Y, (int)size.X, (int)size.Y);

            Rectangle mouseRectangle = new Rectangle(mouse.X, mouse.Y, 1, 1);

            if (mouseRectangle.Intersects(rectangle))
            {
                //efeito de mostrar e esconder e idk como chama-lo
                if (color.A == 255) click = false;
                // Alpha steps by 3, and 255 is a multiple of 3, so the fade lands exactly on 0 and
                // 255, which these equality checks need to flip direction.
                if (color.A == 0) click = true;
                if (click)
                {
                    color.A += 3;
                }
                else
                {
                    color.A -= 3;
                }

                if (mouse.LeftButton == ButtonState.Pressed)
                {
                    IsClicked = true;
                    maySwitch = true;
                }

                if (maySwitch && mouse.LeftButton == ButtonState.Released)
                {
                    wasClicked = true;
                    maySwitch = false;
                }
            }
            else if (color.A < 255)
            {
                // Off the button, alpha climbs back by 3 per update until it reaches 255, and
                // IsClicked is cleared only on these updates.
                color.A += 3;
                IsClicked = false;
            }
        }

        public void Position(Vector2 newPosition)
        {
            position = newPosition;
        }

        public void Draw(SpriteBatch spriteBatchMenu)
        {
            spriteBatchMenu.Draw(texture, rectangle, color);
        }
    }
}
