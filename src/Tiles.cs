/*
 * Tile kinds share a texture and a rectangle, and the base Draw stretches the texture to that
 * rectangle. Each constructor loads its texture from the static Content manager using the tile
 * number as the asset name. Breakable, loot, loot page and magic tiles add state flags and declare
 * their own Draw, which hides the base one and runs only when the tile is held through its derived
 * type. Loot tiles move from shown to opened through Update, and Respawn returns them to their
 * starting flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Teste1MonoGame
{
    public class Tiles
    {
        public Texture2D texture;


        public Rectangle Rectangle { get; set; }
        /// <summary>
        /// Shared by every tile kind and called in each constructor here, so it must be assigned
        /// before any tile is built or construction throws NullReferenceException.
        /// </summary>
        public static ContentManager Content { get; set; }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Rectangle, Color.White);
        }

    }

    public class SwitchTiles : Tiles
    {

        public SwitchTiles(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());

            Rectangle = newRectangle;
        }

        
    }

    // Mapa keeps and draws these; nothing creates one.
    public class MovingTiles : Tiles
    {
    }

    public class DoorTiles : Tiles
    {
        public DoorTiles(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());

            Rectangle = newRectangle;
        }
    }

    public class CollisionTiles : Tiles
    {
        public CollisionTiles(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());

            Rectangle = newRectangle;
        }
    }

    public class BreakableTiles : Tiles
    {
        public bool alive;

        public int HP;
        public int maxHP;

        public BreakableTiles(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());
            Rectangle = newRectangle;
            alive = true;
            maxHP = 1;
            HP = maxHP;
        }
        /// <summary>
        /// Draws only while alive is true; held as a plain Tiles, the tile is drawn by the base
        /// Draw with no alive check.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            
            if(alive == true)
            spriteBatch.Draw(texture, Rectangle, Color.White);
        }

        /// <summary>
        /// Restores HP to maxHP (1) and sets alive, returning the tile to its starting state.
        /// </summary>
        public void Update()
        {
            HP = maxHP;
            alive = true;
        }
    }

    public class LootTiles : Tiles
    {
        private bool visible { get; set; }

        public bool opened { get; set; }

        public bool vida { get; set; }

        public bool vidacheck { get; set; }

        public LootTiles(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());
            Rectangle = newRectangle;
            visible = true;
            opened = false;
            vida = false;
            vidacheck = false;
        }

        /// <summary>
        /// opened is set from outside; each Update then sets vida and hides the tile's own texture.
        /// Since opened stays true, vida is set again every call, and once vidacheck is true it is
        /// cleared in the same call, so vida ends false.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (opened == true)
            {
                vida = true;
                visible = false;
            }

            if(vidacheck == true)
            {
               
                vida = false;
            }
            
        }

        /// <summary>
        /// The two checks are independent, so both textures can be drawn in one frame; the "12"
        /// asset is requested from Content on every call while vida is true.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if(visible == true)
            {
                spriteBatch.Draw(texture, Rectangle, Color.White);
            }

            if(vida == true)
            {
                Texture2D tex = Content.Load<Texture2D>("12");
                spriteBatch.Draw(tex, Rectangle, Color.White);
                
            }

        }

        public void Respawn()
        {
            visible = true;
            opened = false;
            vida = false;
            vidacheck = false;

        }

    }

    public class LootTilesPage : Tiles
    {

        public bool vidacheck { get; set; }

        public bool verificaRespawn { get; set; }

        public bool testeBrunoNaoMeMatesPeloNome { get; set; }

        public bool opened { get; set; }

        public bool visible { get; set; }

        public bool vida { get; set; }

        public LootTilesPage(int i, Rectangle newRectangle)
        {
            texture = Content.Load<Texture2D>(i.ToString());
            Rectangle = newRectangle;
            visible = true;
            opened = false;
            vida = false;
            vidacheck = false;
            verificaRespawn = false;
            testeBrunoNaoMeMatesPeloNome = false;
        }

        public void Update(GameTime gameTime)
        {
            if (opened == true)
            {
                vida = true;
                visible = false;
                
            }

            if (vidacheck == true)
            {

                vida = false;
            }

        }

        /// <summary>
        /// Unlike LootTiles, the else means the "13" overlay is drawn only once the tile is no
        /// longer visible.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (visible == true)
            {
                spriteBatch.Draw(texture, Rectangle, Color.White);
            }

            else if (vida == true)
            {
                Texture2D tex = Content.Load<Texture2D>("13");
                spriteBatch.Draw(tex, Rectangle, Color.White);
            }

        }

        public void Respawn()
        {
            visible = true;
            opened = false;
            vida = false;
            vidacheck = false;
            
        }

        /// <summary>
        /// Same reset as Respawn, and additionally sets verificaRespawn to true.
        /// </summary>
        public void RespawnOfDeath()
        {
            visible = true;
            opened = false;
            vida = false;
            vidacheck = false;
            verificaRespawn = true;
        }

    }

    public class MagicTiles : Tiles 
    {
        private bool Visible { get; set; }

        /// <summary>
        /// Seconds left before the tile hides; starts at 2 and is put back to 2 while S is held.
        /// </summary>
        public float delay = 2.0f;

        public MagicTiles(int i, Rectangle newRectangle, bool newVisible)
        {
            texture = Content.Load<Texture2D>(i.ToString());
            Rectangle = newRectangle;
            Visible = newVisible;
        }

        /// <summary>
        /// Counts delay down by the frame's elapsed seconds and hides the tile once it drops below
        /// zero, about 120 frames at 60 frames per second. The key check comes after the countdown,
        /// so holding S keeps the tile shown and the delay at 2.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            delay -= elapsed;


            if (delay < 0)
            {
                Visible = false;
            }

            if (Keyboard.GetState().IsKeyDown(Keys.S))
            {
                delay = 2.0f;
                Visible = true;
            }

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (Visible)
            {
                spriteBatch.Draw(texture, Rectangle, Color.White);
            }
        }

    }
}
