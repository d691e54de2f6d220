/*
 * An enemy that stays where it is placed: Update does nothing, and Draw renders texture2 at 40%
 * scale, flipped horizontally, at position with enemyOrigin as pivot, whether or not it is alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    public class EneCarrot3 : enemy
    {
        bool Visible { get; set; }

        public EneCarrot3(Vector2 newposition, int passDistance)
        {
            alive = true;

            MaxHP = 2;
            HP = MaxHP;

            positionOrigin = newposition;
            position = positionOrigin;
            distance = 0; //inicialização da distancia

            turnDistance = passDistance; //dar um valor máximo de distância para ele percorrer

            Visible = true;
        }

        public float delay = 2;

        public void Update(GameTime gameTime)
        {
            

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // texture2 comes from the base Load, which must have run before this draw.
            spriteBatch.Draw(texture2, position, null, Color.White, rotation, enemyOrigin, 0.4f, SpriteEffects.FlipHorizontally, 0f);

        }
    }
}
