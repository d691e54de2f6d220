using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Teste1MonoGame.Tests
{
    public class LevelTests
    {
        const int Floor = 63 * 64;

        [Fact]
        public void MapHoldsOneTileOfEveryKindPerCell()
        {
            var game = new TestGame(play: false);
            int Count(params int[] kinds) => game.level.Cast<int>().Count(kinds.Contains);

            Assert.Equal(30 * 64, game.map.Width);
            Assert.Equal(64 * 64, game.map.Height);
            Assert.Equal(Count(1, 2, 3, 4, 5, 15, 16, 17), game.map.CollisionTiles.Count);
            Assert.Equal(Count(6, 7), game.map.DoorTiles.Count);
            Assert.Equal(Count(10), game.map.LootTiles.Count);
            Assert.Equal(3, game.map.LootTilesPage.Count);
            Assert.Equal(Count(14), game.map.BreakableTiles.Count);
            foreach (int kind in new[] { 1, 2, 3, 4, 5, 15, 16, 17 })
                Assert.Contains(kind, game.level.Cast<int>());
            // Breakable blocks keep the cell's corner and are 10 pixels smaller.
            Assert.Equal(new Rectangle(12 * 64, 62 * 64, 54, 54), game.map.BreakableTiles.Last().Rectangle);
        }

        [Fact]
        public void PlayerLandsWalksToTheEdgeAndJumps()
        {
            var game = new TestGame();
            Assert.Equal(Floor - 1, game.player.Rectangle.Bottom);

            game.Hold(Keys.D);
            game.Step(30);
            Assert.InRange(game.player.Position.X, 250, 270);
            Assert.False(game.player.goingRight);

            game.Hold(Keys.A);
            game.Step(60);
            Assert.Equal(0, game.player.Position.X);
            Assert.True(game.player.goingRight);

            game.Hold(Keys.Space);
            game.Step(20);
            Assert.True(game.player.Rectangle.Bottom < Floor - 150);
            game.Hold();
            game.Step(60);
            Assert.Equal(Floor - 1, game.player.Rectangle.Bottom);
        }

        [Fact]
        public void PlayerStandsOnAPlatform()
        {
            var game = new TestGame(play: false);
            game.platforms[0].rectangle = new Rectangle(64, 4000, 192, 32);
            game.btnPlay.wasClicked = true;
            game.Step(60);
            Assert.Equal(3999, game.player.Rectangle.Bottom);
        }

        [Fact]
        public void MagicTileFadesStaysSolidAndShowsWhileSIsHeld()
        {
            var game = new TestGame(play: false);
            MagicTiles tile = game.map.MagicTiles[0];
            tile.Rectangle = new Rectangle(64, 4000, 64, 64);
            game.btnPlay.wasClicked = true;
            Vector2 uncovered = new Vector2(70, 4020);
            Color magic = new Color(60, 200, 210);

            game.Step(60);
            Assert.Equal(3999, game.player.Rectangle.Bottom);
            Assert.Equal(magic, game.Pixel(uncovered));

            game.Step(90);
            Assert.Equal(3999, game.player.Rectangle.Bottom);
            Assert.Equal(Color.CornflowerBlue, game.Pixel(uncovered));

            game.Hold(Keys.S);
            game.Step();
            Assert.Equal(magic, game.Pixel(uncovered));
        }

        [Fact]
        public void CameraKeepsTheViewInsideTheLevel()
        {
            var game = new TestGame();
            // At the spawn (bottom left) the centre is held half a screen from both edges.
            Assert.Equal(new Vector2(400, 64 * 64 - 240), game.camera.center);
            // The floor under the spawn is drawn at the bottom of the screen.
            Assert.Equal(new Color(110, 80, 50), game.Pixel(new Vector2(10, 479), world: false));
        }

        [Fact]
        public void CamaraFollowsInsideAndClampsAtEveryEdge()
        {
            camara camera = new camara(new Viewport(0, 0, 800, 480));
            camera.Update(new Vector2(1000, 1000), 2000, 2000);
            Assert.Equal(new Vector2(1000, 1000), camera.center);
            Assert.Equal(Matrix.CreateTranslation(-600, -760, 0), camera.Transform);

            camera.Update(new Vector2(1900, 1900), 2000, 2000);
            Assert.Equal(new Vector2(1600, 1760), camera.center);

            camera.Update(new Vector2(10, 10), 2000, 2000);
            Assert.Equal(new Vector2(400, 240), camera.center);
        }

        [Fact]
        public void ArrowThrowsTheBoomerangAndItComesBack()
        {
            var game = new TestGame();
            game.Hold(Keys.Right);
            game.Step();
            game.Hold();
            Assert.Single(game.player.bullets);
            float farthest = 0;
            for (int i = 0; i < 600 && game.player.bullets.Count > 0; i++)
            {
                farthest = System.Math.Max(farthest, game.player.bullets[0].bulletPosition.X);
                game.Step();
            }
            Assert.Empty(game.player.bullets);
            Assert.InRange(farthest, 300, 400);

            // Another throw once it is back.
            game.Throw(Keys.Left);
            Assert.Empty(game.player.bullets);
        }

        [Fact]
        public void DownThrowInTheAirJumpsAgain()
        {
            var game = new TestGame();
            game.Hold(Keys.Space);
            game.Step(30);
            game.Hold(Keys.Down);
            game.Step();
            int top = game.player.Rectangle.Top;
            for (int i = 0; i < 60; i++, game.Step())
                top = System.Math.Min(top, game.player.Rectangle.Top);
            // A jump rises about 180 pixels; the throw at its top rises as much again.
            Assert.True(top < Floor - 60 - 300, $"top {top}");
        }

        [Fact]
        public void HudShowsAHeartPerHpAndAPagePerPage()
        {
            var game = new TestGame();
            Color heart = new Color(220, 30, 40), page = new Color(250, 250, 240);
            Vector2 sixthHeart = new Vector2(10 + 5 * 70 + 32, 42), secondPage = new Vector2(10 + 70 + 32, 116);
            Assert.Equal(heart, game.Pixel(sixthHeart, world: false));
            Assert.Equal(Color.CornflowerBlue, game.Pixel(secondPage, world: false));

            game.player.HP = 5;
            game.player.intPage1 = 2;
            Assert.Equal(Color.CornflowerBlue, game.Pixel(sixthHeart, world: false));
            Assert.Equal(page, game.Pixel(secondPage, world: false));
        }

        [Fact]
        public void RunTimerCountsPlayTime()
        {
            var game = new TestGame();
            double time = game.player.Time;
            game.Step(60);
            Assert.Equal(time + 1.0, game.player.Time, 3);
        }

        [Fact]
        public void TouchSidesNeedOverlapAlongTheOtherAxis()
        {
            Rectangle tile = new Rectangle(100, 100, 64, 64);
            Assert.True(new Rectangle(110, 50, 40, 50).TouchTopOf(tile));
            Assert.False(new Rectangle(110, 30, 40, 50).TouchTopOf(tile));
            Assert.True(new Rectangle(110, 165, 40, 50).TouchBottomOf(tile));
            // From below over the right half too, with the same fifth margin as the left.
            Assert.True(new Rectangle(140, 165, 40, 50).TouchBottomOf(tile));
            Assert.True(new Rectangle(50, 110, 50, 40).TouchLeftOf(tile));
            Assert.False(new Rectangle(50, 10, 50, 40).TouchLeftOf(tile));
            Assert.True(new Rectangle(165, 110, 50, 40).TouchRightOf(tile));
            Assert.False(new Rectangle(170, 110, 50, 40).TouchRightOf(tile));
        }
    }
}
