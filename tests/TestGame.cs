using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

// One window and GL context at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teste1MonoGame.Tests
{
    /// <summary>
    /// Game1 driven frame by frame at 60 fps, with the keys it reads set directly. Games are left
    /// undisposed: once one has shut MonoGame's OpenAL controller, it does not start again.
    /// </summary>
    class TestGame : Game1
    {
        static readonly TimeSpan Frame = TimeSpan.FromSeconds(1.0 / 60);
        TimeSpan total;

        public TestGame(bool play = true)
        {
            RunOneFrame();
            Hold();
            // The real pointer starts over the window's middle, where Play is.
            Mouse.SetPosition(0, 0);
            if (play)
            {
                btnPlay.Update(new MouseState(400, 240, 0, ButtonState.Pressed, 0, 0, 0, 0));
                btnPlay.Update(new MouseState(400, 240, 0, ButtonState.Released, 0, 0, 0, 0));
                Step(60);
            }
        }

        public void Hold(params Keys[] held)
        {
            // The platform hands Keyboard its key list; each new game hands a new one.
            var keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            keys.Clear();
            keys.AddRange(held);
        }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                total += Frame;
                Update(new GameTime(total, Frame));
            }
        }

        // Presses the key for one frame, then waits for the boomerang to come back.
        public void Throw(Keys key)
        {
            Hold(key);
            Step();
            Hold();
            for (int i = 0; i < 600 && player.bullets.Count > 0; i++)
                Step();
        }

        // Draws a frame and reads one pixel of the back buffer; world points go through the camera.
        public Color Pixel(Vector2 point, bool world = true)
        {
            if (world)
                point = Vector2.Transform(point, camera.Transform);
            Draw(new GameTime(total, Frame));
            Color[] pixel = new Color[1];
            GraphicsDevice.GetBackBufferData(new Rectangle((int)point.X, (int)point.Y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }
    }
}
