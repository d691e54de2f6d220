using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Teste1MonoGame.Tests
{
    public class TouchTests
    {
        const int Floor = 63 * 64;
        static readonly Color Background = Color.CornflowerBlue;

        [Fact]
        public void BoomerangKillsACarrotInTwoHits()
        {
            var game = new TestGame();
            EneCarrot carrot = game.carrots[0];
            carrot.position.X = 220;
            game.Throw(Keys.Right);
            Assert.Equal(1, carrot.HP);

            // The blink ends and the carrot can be hit again.
            game.Step(60);
            Assert.Equal(0, carrot.counterHit);
            Assert.False(carrot.hit);
            carrot.position.X = 220;
            Assert.Equal(new Color(230, 120, 30), game.Pixel(carrot.position + new Vector2(44, 60)));
            game.Throw(Keys.Right);
            game.Step();
            Assert.False(carrot.alive);
            Assert.Equal(Background, game.Pixel(carrot.position + new Vector2(44, 60)));

            // Dead, it no longer hurts.
            carrot.position = game.player.Position;
            game.Step();
            Assert.Equal(6, game.player.HP);
        }

        [Fact]
        public void CarrotHurtsThePlayerOncePerBlink()
        {
            var game = new TestGame();
            game.carrots[0].position.X = game.player.Position.X - 85;
            game.Step();
            Assert.Equal(5, game.player.HP);
            Assert.Equal(1, game.player.counterHit);
            game.Step(59);
            Assert.Equal(5, game.player.HP);
            game.Step(60);
            Assert.Equal(4, game.player.HP);
        }

        [Fact]
        public void CarrotsPatrolAndTurn()
        {
            var game = new TestGame(play: false);
            EneCarrot carrot = game.carrots[0];
            EneCarrot2 carrot2 = game.carrots2[0];
            carrot.position.Y = 3700;
            game.btnPlay.wasClicked = true;
            float minX = carrot.position.X, maxX = minX, minY = carrot2.position.Y, maxY = minY;
            for (int i = 0; i < 450; i++)
            {
                game.Step();
                minX = Math.Min(minX, carrot.position.X);
                maxX = Math.Max(maxX, carrot.position.X);
                minY = Math.Min(minY, carrot2.position.Y);
                maxY = Math.Max(maxY, carrot2.position.Y);
            }
            // Falls onto the floor and walks 200 pixels right of its origin and back.
            Assert.Equal(Floor - 1, carrot.rectangle.Bottom);
            Assert.Equal(1152, minX);
            Assert.InRange(maxX, 1152 + 199, 1152 + 201);
            Assert.Equal(1300, minY);
            Assert.InRange(maxY, 1300 + 199, 1300 + 201);
        }

        [Fact]
        public void BoomerangBreaksABlockThatThenLetsThePlayerBy()
        {
            var game = new TestGame();
            BreakableTiles block = game.map.BreakableTiles[0];
            block.Rectangle = new Rectangle(250, 62 * 64, 54, 54);
            game.Hold(Keys.D);
            game.Step(30);
            Assert.Equal(250 - 51, game.player.Position.X);

            game.Hold();
            game.Throw(Keys.Right);
            Assert.False(block.alive);
            Assert.Equal(Background, game.Pixel(new Vector2(300, 62 * 64 + 5)));
            game.Hold(Keys.D);
            game.Step(30);
            Assert.True(game.player.Position.X > 300);
        }

        [Fact]
        public void ChestHeartHealsByOneUpToMaxHP()
        {
            var game = new TestGame();
            LootTiles chest = game.map.LootTiles[0];
            Vector2 middle = chest.Rectangle.Center.ToVector2();
            Assert.Equal(new Color(200, 160, 40), game.Pixel(middle));

            game.player.HP = 4;
            game.Throw(Keys.Right);
            Assert.True(chest.opened);
            Assert.Equal(new Color(220, 30, 40), game.Pixel(middle));
            chest.Rectangle = game.player.Rectangle;
            game.Step(10);
            Assert.Equal(5, game.player.HP);
            Assert.Equal(Background, game.Pixel(middle));

            LootTiles other = game.map.LootTiles[1];
            other.opened = true;
            other.Rectangle = game.player.Rectangle;
            game.player.HP = 6;
            game.Step(2);
            Assert.Equal(6, game.player.HP);
        }

        [Fact]
        public void PageChestGivesOnePageUpToThree()
        {
            var game = new TestGame();
            LootTilesPage chest = game.map.LootTilesPage[0];
            chest.Rectangle = new Rectangle(256, 62 * 64, 64, 64);
            Vector2 middle = chest.Rectangle.Center.ToVector2();
            game.Throw(Keys.Right);
            Assert.Equal(new Color(250, 250, 240), game.Pixel(middle));
            chest.Rectangle = game.player.Rectangle;
            game.Step(10);
            Assert.Equal(1, game.player.intPage1);

            LootTilesPage other = game.map.LootTilesPage[1];
            other.opened = true;
            other.Rectangle = game.player.Rectangle;
            game.player.intPage1 = 3;
            game.Step(2);
            Assert.Equal(3, game.player.intPage1);
        }

        [Fact]
        public void BoomerangTurnsTheSwitch()
        {
            var game = new TestGame();
            game.switch1.position = new Vector2(250, 62 * 64);
            game.switch1.rectangle.Location = new Point(250, 62 * 64 + 20);
            Vector2 middle = game.switch1.position + new Vector2(32, 32);
            Assert.Equal(new Color(200, 40, 40), game.Pixel(middle));
            game.Throw(Keys.Right);
            Assert.True(game.switch1.estadoSwitch);
            Assert.Equal(new Color(40, 200, 40), game.Pixel(middle));
        }

        [Fact]
        public void DoorTakesThePlayerUpWhereHeComesBackAfterDeath()
        {
            var game = new TestGame();
            game.map.DoorTiles[0].Rectangle = game.player.Rectangle;
            game.Step();
            Assert.Equal(new Vector2(200, 1500), game.player.Position);

            game.Hold(Keys.D);
            game.Step(20);
            game.player.HP = 0;
            game.Step();
            Assert.Equal(new Vector2(200, 1500), game.player.Position);
            Assert.Equal(6, game.player.HP);
        }

        [Fact]
        public void DeathBringsEverythingBack()
        {
            var game = new TestGame();
            EneCarrot carrot = game.carrots[0];
            EneCarrot2 carrot2 = game.carrots2[0];
            LootTiles chest = game.map.LootTiles[0];
            LootTilesPage pageChest = game.map.LootTilesPage[0];
            BreakableTiles block = game.map.BreakableTiles[0];
            carrot.HP = 0;
            carrot2.HP = 1;
            chest.opened = true;
            pageChest.opened = true;
            block.HP = 0;
            block.alive = false;
            game.Hold(Keys.D);
            game.Step(20);
            game.player.intPage1 = 2;
            game.player.HP = 0;
            game.Step();

            Assert.Equal(new Vector2(100, 3900), game.player.Position);
            Assert.Equal(6, game.player.HP);
            Assert.Equal(0, game.player.intPage1);
            Assert.True(carrot.alive);
            Assert.Equal(2, carrot.HP);
            Assert.Equal(carrot.positionOrigin, carrot.position);
            Assert.Equal(2, carrot2.HP);
            Assert.False(chest.opened);
            Assert.False(pageChest.opened);
            Assert.True(pageChest.verificaRespawn);
            Assert.True(block.alive);
            Assert.Equal(1, block.HP);
        }
    }
}
