/*
 * A ground enemy that patrols back and forth, animates from a sprite strip, blinks after a hit and
 * falls under gravity. Update runs animation, blink and patrol each frame and adds gravity after
 * rebuilding the rectangle. Collision, given a surface rectangle and the world height, lands it on
 * that surface and clamps it to the bottom of the world. Draw hides it while hit is true or alive
 * is false; Respawn restores HP, life and the start position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    //INIMIGO CARROTE, com limite de distancia
    public class EneCarrot : enemy
    {
        public EneCarrot(Vector2 newposition, int passDistance)
        {
            alive = true;

            MaxHP = 2;
            HP = MaxHP;

            positionOrigin = newposition;
            position = positionOrigin;
            distance = 0; //inicialização da distancia

            turnDistance = passDistance; //dar um valor máximo de distância para ele percorrer
        }


        public void Update(GameTime gameTime)
        {
            
            hitTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            curTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // curTime is reset to 0 inside the loop, so frameIndex rises by at most one per update
            // and leftover time is dropped.
            while (curTime > frameTime)
            {
                //diz qual o frame que queremos no spritesheet e faz reset para o inicio
                frameIndex++;
                curTime = 0f;
            }

            // Wrapping to 1 means frame 0 shows only before the first wrap; later cycles run 1 to
            // 7. Example: frame 3 starts at x = 3 * 89 = 267.
            if (frameIndex >= totalFrames)
            {
                frameIndex = 1;
            }

            source = new Rectangle(frameIndex * frameWidth, 0, frameWidth, frameHeight);
           

            // Once counterHit is non-zero, hit toggles every 0.2 s: counterHit 1 to 5 gives
            // hidden, shown, hidden, shown, and reaching 6 ends the blink visible.
            if (counterHit != 0 && hitTimer > 0.2)
            {
                hit = !hit;
                counterHit++;
                if (counterHit == 6) 
                {
                    hit = false;
                    counterHit = 0; 
                }
                hitTimer = 0;
            }

            position = position + velocity;

            // distance counts pixels walked from the start; with turnDistance 100 it walks 100
            // pixels right at 1 pixel per update, then back to 0.
            if (distance <= 0)
            {
                goingRight = true;
                velocity.X = 1;
            } 
            else if (distance >= turnDistance)
            {
                goingRight = false;
                velocity.X = -1;
            }

            if (goingRight)
            {
                distance++;
            }else
            {
                distance--;
            }

            rectangle = new Rectangle((int)position.X, (int)position.Y, frameWidth , frameHeight );
            // Only Collision resets Y velocity, so without a surface contact the fall speeds up by
            // 0.5 every update.
            velocity.Y += 0.5f; //Gravidade
            
            // Death only clears alive; movement keeps running and Draw hides the enemy.
            if(HP == 0)
            {
                alive = false;
            }
        }

        //colisão
        public bool Collision(Rectangle newRectangle, int xOffset, int yOffset)
        {
            if (ColisionHelper.TouchTopOf(rectangle, newRectangle))
            {
                // Snaps the rectangle and the position above the surface.
                rectangle.Y = newRectangle.Y - rectangle.Height - 1;
                position.Y = rectangle.Y;
                velocity.Y = 0;
            }

            // Above the top of the world, Y speed becomes 1 downward.
            if (position.Y < 0)
                velocity.Y = 1;


            //limites
            if (position.Y > yOffset - rectangle.Height)
            {
                // Keeps the enemy's bottom edge at yOffset or above; xOffset is not read here.
                position.Y = yOffset - rectangle.Height;
            }

            // Returns true whether or not a contact happened.
            return true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (!hit)
            {
                if (goingRight == true && alive == true)
                {
                    //Efeitos de orientação do sprite (esquerda/direita)
                    spriteBatch.Draw(texture, position, source, Color.White, rotation, enemyOrigin, 1f, SpriteEffects.FlipHorizontally, 0f);
                }
                else if(goingRight == false && alive == true)
                {
                    //Efeitos de orientação do sprite (esquerda/direita)
                    spriteBatch.Draw(texture, position, source, Color.White, rotation, enemyOrigin, 1f, SpriteEffects.None, 0f);
                }
            }
        }

        //reposicionar inimigo quando morto
        public void Respawn()
        {
            HP = MaxHP;
            alive = true;
            // distance goes back to 0 along with the position, so the patrol restarts from its
            // left end; velocity and animation state are kept.
            position = positionOrigin;
            distance = 0;
        }

    }
}
