/*
 * Turns a 2D grid of tile numbers into tile objects sorted into lists by kind, and draws seven of
 * those lists in a fixed order. Generate walks the grid column by column, places each tile at its
 * cell index times the cell size, and picks the list from the tile's number; cells matching no
 * rule create nothing. The lists are exposed by reference, so other code reads and changes the
 * same tiles that Draw renders. Tiles load their textures through the static Tiles.Content, which
 * must be set before Generate runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Teste1MonoGame
{
    public class Mapa
    {
        private List<CollisionTiles> collisionTiles = new List<CollisionTiles>();
        private List<SwitchTiles> waterTiles = new List<SwitchTiles>();
        private List<MovingTiles> movingTiles = new List<MovingTiles>();
        private List<MagicTiles> magicTiles = new List<MagicTiles>();

        private List<DoorTiles> doorTiles = new List<DoorTiles>();

        private List<SwitchTiles> switchTiles = new List<SwitchTiles>();

        private List<LootTiles> lootTiles = new List<LootTiles>();

        private List<LootTilesPage> lootTilesPage = new List<LootTilesPage>();

        private List<BreakableTiles> breakableTiles = new List<BreakableTiles>();

        public List<CollisionTiles> CollisionTiles
        {
            get { return collisionTiles; }
        }

        public List<DoorTiles> DoorTiles
        {
            get { return doorTiles; }
        }

        public List<SwitchTiles> SwitchTiles
        {
            get { return switchTiles; }
        }

        public List<MovingTiles> MovingTiles
        {
            get { return movingTiles; }
        }

        public List<MagicTiles> MagicTiles
        {
            get { return magicTiles; }
        }

        public List<LootTiles> LootTiles
        {
            get { return lootTiles; }
        }

        public List<LootTilesPage> LootTilesPage
        {
            get { return lootTilesPage; }
        }

        public List<BreakableTiles> BreakableTiles
        {
            get { return breakableTiles; }
        }

        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// The grid is indexed [row, column], so y runs over the first dimension and x over the
        /// second. Numbers 1–5 and 15–17 become collision tiles, 6 and 7 doors, 10 loot, 11 loot
        /// pages and 14 breakable tiles, and the number is also the texture asset name. Each tile
        /// is appended, so calling Generate again keeps the earlier tiles.
        /// </summary>
        public void Generate(int[,] map, int size)
        {
            for (int x = 0; x < map.GetLength(1); ++x)
            {

                for (int y = 0; y < map.GetLength(0); ++y)
                {
                    int tilenumber = map[y, x];

                    if ((tilenumber > 0 && tilenumber < 6) || (tilenumber > 14 && tilenumber < 18))
                    {
                        collisionTiles.Add(new CollisionTiles(tilenumber, new Rectangle(x * size, y * size, size, size)));
                    }

                    if (tilenumber == 6 || tilenumber == 7)
                    {
                        doorTiles.Add(new DoorTiles(tilenumber, new Rectangle(x * size, y * size, size, size)));
                    }

                    if (tilenumber == 10)
                    {
                        LootTiles.Add(new LootTiles(tilenumber, new Rectangle(x * size, y * size, size, size)));
                    }

                    if (tilenumber == 11)
                    {
                        LootTilesPage.Add(new LootTilesPage(tilenumber, new Rectangle(x * size, y * size, size, size)));
                    }

                    if(tilenumber == 14)
                    {
                        // Breakable tiles are 10 pixels narrower and shorter than the cell,
                        // anchored at its top-left corner; with size 50 the tile at x=2, y=1 gets
                        // Rectangle(100, 50, 40, 40).
                        breakableTiles.Add(new BreakableTiles(tilenumber, new Rectangle(x * size, y * size, size-10, size-10)));
                    }

                    // Overwritten on every cell, so after the loops these hold the full grid size:
                    // a 3-row, 4-column map with size 32 ends with Width 128 and Height 96. An
                    // empty grid leaves them unchanged.
                    this.Width = (x + 1) * size;
                    this.Height = (y + 1) * size;
                }
            }
        }

        /// <summary>
        /// Kinds are submitted in this order, so with the batch's default deferred sorting later
        /// kinds appear over earlier ones.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (CollisionTiles tile in CollisionTiles)
            {
                tile.Draw(spriteBatch);
            }

            foreach (MovingTiles tile in MovingTiles)
            {
                tile.Draw(spriteBatch);
            }

            foreach (SwitchTiles tile in switchTiles)
            {
                tile.Draw(spriteBatch);
            }

            foreach (DoorTiles tile in doorTiles)
            {
                tile.Draw(spriteBatch);
            }

            foreach (LootTiles tile in lootTiles)
            {
                tile.Draw(spriteBatch);
            }

            foreach(LootTilesPage tile in lootTilesPage)
            {
                tile.Draw(spriteBatch);
            }

            // The loop variable is typed BreakableTiles, so its own Draw, which skips tiles whose
            // alive is false, runs instead of the Tiles one.
            foreach (BreakableTiles tile in breakableTiles)
            {
                tile.Draw(spriteBatch);
            }


        }
    }
}
