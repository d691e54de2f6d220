using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    //INIMIGO CARROTE, com limite de distancia
    public class EneCarrot2 : enemy
    {
        public EneCarrot2(Vector2 newposition, int passDistance)
        {
            alive = true;

            MaxHP = 2;
            HP = MaxHP;

            positionOrigin = newposition;
            position = positionOrigin;

            distance = 0; //inicialização da distancia
            
            turnDistance = passDistance; //dar um valor máximo de distância para ele percorrer
        }

        /// <summary>
        /// Same cycle as EneCarrot, but the patrol runs vertically and there is no gravity.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            //animation
            hitTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            //aumentar curTime pra sempre
            curTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            //enquanto curTime > frameTime (ou seja, 0.08 segundo) é incrementado o frameIndex
            while (curTime > frameTime)
            {
                //diz qual o frame que queremos no spritesheet 
                frameIndex++;
                curTime = 0;
            }

            // Wraps to 1, not 0, so frame 0 is shown only before the first wrap.
            if (frameIndex >= totalFrames)
            {
                frameIndex = 1;
            }

            source = new Rectangle(frameIndex * frameWidth, 0, frameWidth, frameHeight);
            
            //fazer o sprite piscar ao levar dano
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

            // Here the rectangle is built after the move, unlike EneCarrot.
            rectangle = new Rectangle((int)position.X, (int)position.Y, frameWidth, frameHeight);
            // goingRight here means moving down; it still picks the sprite's horizontal flip.
            if (distance <= 0)
            {
                goingRight = true;
                velocity.Y = 1;
            }
            else if (distance >= turnDistance)
            {
                goingRight = false;
                velocity.Y = -1;
            }

            if (goingRight)
            {
                distance++;
            }
            else
            {
                distance--;
            }

            // Only exactly 0 kills; HP below 0 leaves alive true.
            if (HP == 0)
            {
                alive = false;
            }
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
                else if (goingRight == false && alive == true)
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
            position = positionOrigin;
            distance = 0;
        }

        /// <summary>
        /// No collision response; always reports true.
        /// </summary>
        public bool Collision(Rectangle newRectangle, int xOffset, int yOffset)
        {
            return true;
        }
    }
}
