using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Teste1MonoGame.Tests
{
    public class MenuTests
    {
        [Fact]
        public void PressAndReleaseOnPlayStartsTheRun()
        {
            var game = new TestGame(play: false);
            Vector2 over = new Vector2(400, 240);
            Color opaque = game.Pixel(over, world: false);

            // Hovering fades the button; a press alone does not start.
            for (int i = 0; i < 10; i++)
                game.btnPlay.Update(new MouseState(400, 240, 0, ButtonState.Pressed, 0, 0, 0, 0));
            game.Step();
            Assert.Equal(Game1.GameState.MainMenu, game.CurrentGameState);
            Assert.NotEqual(opaque, game.Pixel(over, world: false));

            // Released away from the button: still the menu.
            game.btnPlay.Update(new MouseState(10, 10, 0, ButtonState.Released, 0, 0, 0, 0));
            game.Step();
            Assert.Equal(Game1.GameState.MainMenu, game.CurrentGameState);

            game.btnPlay.Update(new MouseState(400, 240, 0, ButtonState.Released, 0, 0, 0, 0));
            game.Step();
            Assert.Equal(Game1.GameState.Playing, game.CurrentGameState);
            Assert.Equal(new Vector2(100, 3900), game.player.Position);
        }
    }
}
