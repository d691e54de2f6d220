/*
 * Shared state for the enemy classes: textures, movement, patrol distance, hit points, blink timer
 * and sprite-strip animation, all public so the subclasses read and write them directly. Load
 * fills texture with the walking strip and texture2 with the second image, and must run on each
 * instance before it is drawn. The default frame size is one 89x138 cell of the strip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    //inimigos
    public class enemy
    {
        //texturas e imagens dos inimigos
        public Texture2D texture;
        public Texture2D texture2;
        //variáveis dos inimigos
        public Vector2 velocity;
        public Vector2 position;
        public Vector2 positionOrigin;
        public Vector2 enemyOrigin;
        public Rectangle rectangle;
        public static ContentManager Content { get; set; } //para dar load a imagens aqui

        public bool alive;

        //distancia
        public float distance;
        public float turnDistance;

        //Vidas inimiigo
        public int MaxHP;
        public int HP;
        public int counterHit;
        //Animação
        public float rotation;

        public void Load(ContentManager Content)
        {
            texture = Content.Load<Texture2D>("carrotAnimation");
            texture2 = Content.Load<Texture2D>("Polvo");
        }

        public float hitTimer;
        public bool hit;

        public bool goingRight = true;

        public float curTime;
        /// <summary>
        /// Seconds per animation frame; 0.08 s gives about 12.5 frames per second.
        /// </summary>
        public float frameTime = 0.08f;
        public int frameIndex;
        public const int totalFrames = 8;
        public Rectangle source;
        public int frameHeight = 138;
        public int frameWidth = 89;
    }
}
