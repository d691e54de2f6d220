/*
 * Controls the player character: keyboard movement with gravity and a single ground jump, a
 * frame-timed sprite animation, a boomerang thrown in one of four directions that flies back to
 * the player, hit blinking, health, and respawn with a checkpoint of collected pages. Update is
 * the per-frame entry point. It moves the body, reads input and advances the animation, and on a 7
 * ms gate it steps the boomerang's out-and-back flight, while UpdateBullets moves, prunes and
 * spins the boomerang. Collision is called separately for each solid rectangle with the world
 * size, and it is the only place that lets the player jump again after a landing. The static
 * Content must be set before any throw, because the four Shoot methods load the boomerang texture
 * from it rather than from the manager passed to Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Teste1MonoGame
{
    class PlayerStats
    {
        public SoundEffect jump;
        public SoundEffect boomerang;
        /// <summary>
        /// Playing instance of the throw sound; Stop is called on a catch and whenever a hidden
        /// boomerang is removed.
        /// </summary>
        public SoundEffectInstance boomerangInstance;
        public SoundEffectInstance jumpInstance;
        /// <summary>
        /// Static, so every PlayerStats shares it; the Shoot methods read it, and the parameter of
        /// the same name in Load does not set it.
        /// </summary>
        static public ContentManager Content { get; set; }
        GraphicsDeviceManager graphics;
        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
        }
        /// <summary>
        /// Spawn point used by the constructor, Respawn and RespawnLose; Respawn2 and RespawnLose2
        /// use (200, 1500) instead.
        /// </summary>
        Vector2 initPosition = new Vector2(100, 3900);
        /// <summary>
        /// Per-update displacement. Update adds it to position before reading input, so a movement
        /// key pressed now moves the body on the next update.
        /// </summary>
        Vector2 velocity;
        /// <summary>
        /// Hitbox rebuilt each Update at position plus 20 down. It is 51 wide and 60 tall, from
        /// (int)(232*0.22) and (int)(388*0.22-25); Collision reads it and adjusts it.
        /// </summary>
        Rectangle rectangle;
        public Rectangle Rectangle
        {
            get { return rectangle; }
        }
        Rectangle source;
        Texture2D borders;
        public Vector2 origin = Vector2.Zero;
        /// <summary>
        /// bulletTimer and tempTimer count milliseconds and hitTimer counts seconds. bulletTimer
        /// gates boomerang steps at 7 ms, tempTimer holds the facing for 1000 ms after an arrow
        /// key, and hitTimer paces the blink at 0.3 s.
        /// </summary>
        public float bulletTimer, tempTimer, hitTimer;
        /// <summary>
        /// Update clamps HP down to MaxHP and clears alive only when HP is exactly zero.
        /// </summary>
        public int HP;
        public int MaxHP = 6;
        /// <summary>
        /// A nonzero value starts the hit blink; Update raises it once per toggle and resets it to
        /// 0 when it reaches 6.
        /// </summary>
        public int counterHit;
        /// <summary>
        /// canJump is cleared in Update whenever vertical speed is nonzero and is set again only by
        /// a landing in Collision; hasJumped and hasDoubleJumped block a repeat until then.
        /// </summary>
        bool hasJumped;
        bool hasDoubleJumped;
        bool canJump = true;
        /// <summary>
        /// Set by any vertical movement and cleared on landing; ShootDown reads it for its one
        /// airborne boost.
        /// </summary>
        bool mayDoubleJump = true;
        public bool alive;
        public bool hit;
        /// <summary>
        /// When true, Draw flips the sprite horizontally; A and a left throw set it true, while D
        /// and a right throw set it false.
        /// </summary>
        public bool goingRight = true;
        bool walking;
        /// <summary>
        /// intPage1 to intPage3 are the current counts, and intTotalPages1 to intTotalPages3 are
        /// checkpoint copies taken by Respawn and restored by RespawnLose and RespawnLose2; Update
        /// caps intPage1 at 3.
        /// </summary>
        public int intPage1;
        public int intPage2;
        public int intPage3;
        public int intTotalPages1;
        public int intTotalPages2;
        public int intTotalPages3;
        public int intTotalMaxPages;
        /// <summary>
        /// Return path for the boomerang: 60 points on a logistic curve from a start coordinate to
        /// an end coordinate, read in order through intRedefinePosition.
        /// </summary>
        double[] redefinePosition = new double[101];

        public List<Bullets> bullets = new List<Bullets>();
        /// <summary>
        /// At most one of these is true, naming the axis and sign of the active throw; when all
        /// four are false a new throw may start.
        /// </summary>
        bool shootRight, shootLeft, shootUp, shootDown;
        /// <summary>
        /// Serves both as the sprite's draw rotation and as the throw angle; at 0 a throw starts at
        /// speed 15 along its axis.
        /// </summary>
        float rotation;

        public double Time;
        /// <summary>
        /// Each frame lasts 0.08 s. Frames in both sheets are 232x388 and are drawn at scale 0.22,
        /// about 51x85.
        /// </summary>
        float frameTime = 0.08f;
        int frameHeight = 388;
        int frameWidth = 232;

        /// <summary>
        /// Per-step change of the boomerang's speed. Each throw resets it to 0.5 and each step
        /// nudges it up, while the zero-speed reverse step lowers it by 8.
        /// </summary>
        float deceleration;
        /// <summary>
        /// launchY and launchX record the launch coordinate across the throw axis; only launchX is
        /// read, as the start of the return curve on vertical throws.
        /// </summary>
        float launchY, launchX;
        /// <summary>
        /// Index of the next curve point to apply; it is reset to 0 for each throw and held at 59
        /// once it gets there.
        /// </summary>
        int intRedefinePosition;

        Texture2D spriteSheet;
        Texture2D spriteSheetWal;
        float curTime;
        /// <summary>
        /// frameIndex wraps back to 1, not 0, so the cycle is frames 1 to 12 while idle and 1 to 7
        /// while walking.
        /// </summary>
        int frameIndex;
        const int totalFramesIdle = 13;
        const int totalFramesWal = 8;
        /// <summary>
        /// Starts alive at full HP (6) at the spawn point, with no throw active and all page counts
        /// and checkpoints at zero; borders is a 1x1 red texture created on the given device.
        /// </summary>
        public PlayerStats(GraphicsDeviceManager graphics)
        {
            this.graphics = graphics;
            borders = new Texture2D(graphics.GraphicsDevice, 1, 1);
            borders.SetData<Color>(new Color[] { Color.Red });
            alive = true;
            deceleration = 0.2f;
            bulletTimer = 0.0f;
            tempTimer = 0f;
            launchY = 0.0f;
            shootRight = false;
            shootLeft = false;
            shootDown = false;
            shootUp = false;
            origin = Vector2.Zero;
            HP = this.MaxHP;
            position = initPosition;
            intPage1 = 0;
            intPage2 = 0;
            intPage3 = 0;
            intTotalPages1 = intPage1;
            intTotalPages2 = intPage2;
            intTotalPages3 = intPage3;
            intTotalMaxPages = 0;
        }

        /// <summary>
        /// Loads both sprite sheets from the given manager and keeps the sound objects, setting the
        /// throw volume to 0.2 and the jump volume to 0.5; it must run before Update and Draw,
        /// which use them.
        /// </summary>
        public void Load(ContentManager Content, SoundEffect newJump, SoundEffect newBoomerang, SoundEffectInstance newBoomerangInstance, SoundEffectInstance newJumpInstance)
        {
            spriteSheet = Content.Load<Texture2D>("nionIdle");
            spriteSheetWal = Content.Load<Texture2D>("nionWalking");
            jump = newJump;
            boomerang = newBoomerang;
            boomerangInstance = newBoomerangInstance;
            jumpInstance = newJumpInstance;
            boomerangInstance.Volume = 0.2f;
            jumpInstance.Volume = 0.5f;
        }

        /// <summary>
        /// Order matters here. Input reads the jump flags that Collision set since the last call,
        /// and the throw key check runs before UpdateBullets. A caught boomerang stays in the list
        /// until UpdateBullets removes it, so a new throw can start only two updates after a catch.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            bulletTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            tempTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            curTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            hitTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            position += velocity;
            // walking is cleared based on the previous update's horizontal speed, before Input can
            // set it again.
            if (velocity.X == 0)
            {
                walking = false;
            }
            // Any vertical speed sets this, including the 0.4 that gravity adds each update; only
            // a landing in Collision clears it.
            if (velocity.Y != 0)
            {
                mayDoubleJump = true;
            }
            rectangle = new Rectangle((int)position.X, (int)position.Y + 20, (int)(frameWidth * 0.22f), (int)(frameHeight * 0.22f - 25));
            Input(gameTime);

            // Gravity adds 0.4 per update while the fall speed is under 10, so the fall speed
            // levels off at about 10. A jump at -12 then rises by 11.6, 11.2, ... 0.4 over 29
            // updates, which is 174 px plus the 5 px lift.
            if (velocity.Y < 10)
                velocity.Y += 0.4f;

            // Advances one frame per 0.08 s; curTime is zeroed rather than reduced, so any
            // leftover time is dropped.
            if (curTime > frameTime)
            {
                frameIndex++;

                curTime = 0;
            }

            if (walking == true)
            {
                if (frameIndex >= totalFramesWal)
                    frameIndex = 1;
            }
            else
            {
                if (frameIndex >= totalFramesIdle)
                    frameIndex = 1;
            }


            // Frames sit side by side in one row, so frame n starts at x = n*232; the same index
            // is used for whichever sheet Draw picks.
            source = new Rectangle(frameIndex * frameWidth, 0, frameWidth, frameHeight);

            // Blink: every 0.3 s while counterHit is nonzero, hit flips and counterHit rises.
            // Starting from 1 that gives five flips (counter 2 to 6), then hit is forced false.
            // Draw hides the body while hit is true.
            if (counterHit != 0 && hitTimer > 0.3)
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

            if (velocity.Y != 0)
            {
                canJump = false;
            }

            // Keys are checked in the order Right, Left, Up, Down, and each pressed key resets
            // tempTimer. Only the first Shoot call that finds the list empty adds a boomerang.
            if (shootLeft == false && shootRight == false && shootDown == false && shootUp == false)
            {
                if (Keyboard.GetState().IsKeyDown(Keys.Right))
                {
                    tempTimer = 0;
                    ShootRight();
                }
                if (Keyboard.GetState().IsKeyDown(Keys.Left))
                {
                    tempTimer = 0;
                    ShootLeft();
                }
                if (Keyboard.GetState().IsKeyDown(Keys.Up))
                {
                    tempTimer = 0;
                    ShootUp();
                }
                if (Keyboard.GetState().IsKeyDown(Keys.Down))
                {
                    tempTimer = 0;
                    ShootDown();
                }
            }

            // For 1000 ms after an arrow key the sprite faces the throw, overriding what Input set
            // in this update: a left throw gives goingRight true and a right throw gives false.
            if(tempTimer<1000 && shootLeft == true)
            {
                goingRight = true;
            }
            else if (tempTimer < 1000 && shootRight == true)
            {
                goingRight = false;
            }

            UpdateBullets(gameTime);

            // Flight steps run only once 7 ms have built up; each step that changes the
            // boomerang's speed zeroes bulletTimer.
            if (bulletTimer >= 7f)
            {
                if (shootLeft || shootRight)
                {
                    foreach (Bullets b in bullets)
                    {
                        // On the outward leg the speed along the throw axis drops by deceleration
                        // each step, and the cross-axis speed is zeroed.
                        if (b.bulletVelocity.X > 0)
                        {
                            b.bulletVelocity.X -= deceleration;
                            deceleration += 0.00001f;

                            bulletTimer = 0;
                            b.bulletVelocity.Y = 0;
                        }
                        // Return leg. While the speed is negative and fewer than 60 curve points
                        // have been used, the body runs once and exits through break. Each pass
                        // speeds the return by deceleration and moves the boomerang one curve
                        // point toward the player's vertical centre.
                        while (b.bulletVelocity.X < 0 && intRedefinePosition < 60)
                        {
                            b.bulletVelocity.X -= deceleration;
                            deceleration += 0.000001f;

                            // The curve is rebuilt each step from the boomerang's current Y to the
                            // player's Y plus 42, from (int)(388*0.22/2). Because the start moves
                            // with the boomerang while the index advances, each step covers a
                            // growing fraction of the remaining gap.
                            if ((int)position.Y != (int)b.bulletPosition.Y)
                            {
                                int outputStartingPos = (int)b.bulletPosition.Y;
                                double relativePosition = ((frameHeight * 0.22f) / 2);
                                int outputEndingPos = (int)position.Y + (int)relativePosition;
                                int numOfIterations = 60;
                                double functionEndingPos = 6;
                                for (int k = 0; k < numOfIterations; k++)
                                {
                                    // x runs over 60 points from -6 to 6 in steps of 12/59.
                                    // functionValue1 is σ(-6), about 0.00247, and
                                    // (σ(x)-σ(-6))/(1-2σ(-6)) rescales the logistic curve to 0 at
                                    // k=0 and 1 at k=59. Example: start 4000 and end 3942 give
                                    // 4000 at k=0, about 3972 at k=29, and 3942 at k=59.
                                    double functionInputValue = -functionEndingPos + 2 * functionEndingPos * k / (numOfIterations - 1);
                                    double functionValue1 = 1 / (1 + Math.Exp(Math.Abs(functionEndingPos)));
                                    double functionValue2 = 1 / (1 + Math.Exp(-functionInputValue));
                                    redefinePosition[k] = (((functionValue2 - functionValue1) / (1 - (2 * functionValue1)))
                                                        * (outputEndingPos - outputStartingPos)) + outputStartingPos;
                                }
                            }
                            // Catch: on the way back the boomerang is taken once it passes the
                            // player's near edge. For a right throw that is position.X + 51.04,
                            // and for a left throw it is position.X. It is then hidden and every
                            // flag is cleared.
                            if (b.bulletPosition.X < position.X + (0.22f * frameWidth) && b.bulletVelocity.X < 0 && shootRight == true)
                            {
                                boomerangInstance.Stop();
                                b.bulletIsVisible = false;
                                shootLeft = false;
                                shootRight = false;
                                shootUp = false;
                                shootDown = false;
                            }
                            else if (b.bulletPosition.X > position.X && b.bulletVelocity.X < 0 && shootLeft == true)
                            {
                                boomerangInstance.Stop();
                                b.bulletIsVisible = false;
                                shootLeft = false;
                                shootRight = false;
                                shootUp = false;
                                shootDown = false;
                            }

                            // Applies the next curve point and advances the index. At 59 the last
                            // point is applied and the index stays put, so the boomerang holds the
                            // player's vertical centre until it is caught.
                            if (intRedefinePosition < 59)
                            {
                                b.bulletPosition.Y = (int)redefinePosition[intRedefinePosition];
                                intRedefinePosition++;
                                break;
                            }
                            else
                            {
                                if (intRedefinePosition == 59)
                                {
                                    b.bulletPosition.Y = (int)redefinePosition[intRedefinePosition];
                                    break;
                                }
                            }

                            bulletTimer = 0;
                        }
                        // The first reverse step when speed hits exactly zero; deceleration is also
                        // lowered by 8, which makes each later step subtract a negative amount and
                        // speed the return up.
                        if (b.bulletVelocity.X == 0)
                        {
                            b.bulletVelocity.X -= 0.5f;
                            deceleration -= 8;
                            bulletTimer = 0;
                        }
                    }

                }
                // Vertical throws mirror the horizontal ones with the axes swapped: Y speed decays
                // and then reverses, while X follows the curve.
                if (shootUp || shootDown)
                {
                    foreach (Bullets b in bullets)
                    {
                        if (b.bulletVelocity.Y > 0)
                        {
                            b.bulletVelocity.Y -= deceleration;
                            deceleration += 0.00001f;
                            bulletTimer = 0;
                            b.bulletVelocity.X = 0;
                        }
                        while ((b.bulletVelocity.Y < 0) && (intRedefinePosition < 60))
                        {
                            b.bulletVelocity.Y -= deceleration;
                            deceleration += 0.000001f;
                            // Vertical throws curve on X instead, from the launch column launchX
                            // toward the player's centre; the half-width here uses 0.2 while the
                            // sprite uses 0.22.
                            if ((int)position.X != (int)launchX)
                            {
                                // Here the start stays at launchX rather than following the
                                // boomerang. X therefore traces one logistic curve from the launch
                                // column to the player's X plus 23, from (int)(232*0.2/2), over 60
                                // steps, shifting only if the player moves.
                                int outputStartingPos = (int)launchX;
                                double relativePosition = ((frameWidth * 0.2f) / 2);
                                int outputEndingPos = (int)position.X + (int)relativePosition;
                                int numOfIterations = 60;
                                double functionEndingPos = 6;
                                for (int k = 0; k < numOfIterations; k++)
                                {
                                    double functionInputValue = -functionEndingPos + 2 * functionEndingPos * k / (numOfIterations - 1);
                                    double functionValue1 = 1 / (1 + Math.Exp(Math.Abs(functionEndingPos)));
                                    double functionValue2 = 1 / (1 + Math.Exp(-functionInputValue));
                                    redefinePosition[k] = (((functionValue2 - functionValue1) / (1 - (2 * functionValue1)))
                                                        * (outputEndingPos - outputStartingPos)) + outputStartingPos;
                                }
                            }

                            // A down throw is caught once it comes back above the player's bottom
                            // edge (position.Y + 85.36); an up throw is caught once it comes back
                            // below position.Y.
                            if (b.bulletPosition.Y < position.Y + (0.22f * frameHeight) && b.bulletVelocity.Y < 0 && shootDown == true)
                            {
                                boomerangInstance.Stop();
                                b.bulletIsVisible = false;
                                shootLeft = false;
                                shootRight = false;
                                shootUp = false;
                                shootDown = false;
                            }
                            else if (b.bulletPosition.Y > position.Y && b.bulletVelocity.Y < 0 && shootUp == true)
                            {
                                boomerangInstance.Stop();
                                b.bulletIsVisible = false;
                                shootLeft = false;
                                shootRight = false;
                                shootUp = false;
                                shootDown = false;
                            }

                            if (intRedefinePosition < 59)
                            {
                                b.bulletPosition.X = (int)redefinePosition[intRedefinePosition];
                                intRedefinePosition++;
                                break;
                            }
                            else
                            {
                                if (intRedefinePosition == 59)
                                {
                                    b.bulletPosition.X = (int)redefinePosition[intRedefinePosition];
                                    break;
                                }
                            }
                            bulletTimer = 0;
                        }
                        if (b.bulletVelocity.Y == 0)
                        {
                            // Reverse kick for vertical throws, 0.01 instead of the horizontal
                            // 0.5.
                            b.bulletVelocity.Y -= 0.01f;
                            deceleration -= 8;
                            bulletTimer = 0;
                        }
                    }
                }
            }


            // Health and page limits are applied after all movement in the update.
            if (this.HP == 0)
            {
                alive = false;
            }

            if (HP > MaxHP)
            {
                HP = MaxHP;
            }

            if(intPage1>3) {
                intPage1 = 3;
            }
        }

        /// <summary>
        /// Moves each boomerang by its velocity, adding it for right and down throws and
        /// subtracting it for left and up throws, so a negative speed on the return leg brings it
        /// back. Then it sets the hitbox to 10% of the texture size, removes hidden boomerangs and
        /// spins the rest.
        /// </summary>
        public void UpdateBullets(GameTime gameTime)
        {
            foreach (Bullets b in bullets)
            {
                if (shootRight == true)
                {
                    b.bulletPosition += b.bulletVelocity;
                }
                else if (shootLeft == true)
                {
                    b.bulletPosition -= b.bulletVelocity;
                }

                if(shootUp == true)
                {
                    b.bulletPosition -= b.bulletVelocity;
                }
                else if(shootDown == true)
                {
                    b.bulletPosition += b.bulletVelocity;
                }


                b.rectangle = new Rectangle((int)b.bulletPosition.X, (int)b.bulletPosition.Y, (int)(b.bulletTexture.Width * .1f), (int)(b.bulletTexture.Height * .1f));
            }

            // j is decremented after RemoveAt so the entry that slides into slot j is also
            // checked; each removal stops the throw sound.
            for (int j = 0; j < bullets.Count; j++)
            {
                if (bullets[j].bulletIsVisible == false)
                {
                    boomerangInstance.Stop();
                    bullets.RemoveAt(j);

                    j--;
                }
            }

            foreach (Bullets b in bullets)
            {
                // Spins at 20 rad per second of game time, wrapped into [0, 2π).
                b.bulletRotation += (float)gameTime.ElapsedGameTime.TotalSeconds * 20;
                b.bulletRotation = b.bulletRotation % MathHelper.TwoPi;
            }
        }

        /// <summary>
        /// Builds a boomerang at the sprite centre (25.52 right, 42.68 down) moving at 15 along
        /// rotation, plus half the player's velocity. It is kept only when the list is empty, and
        /// only then does it start the sound, set the flag, reset deceleration to 0.5 and restart
        /// the curve index. The texture is loaded on every call, whether or not the boomerang is
        /// kept.
        /// </summary>
        public void ShootRight()
        {
            Bullets newBullet = new Bullets(Content.Load<Texture2D>("Boomerang"), graphics);
            newBullet.bulletVelocity = new Vector2((float)Math.Cos(rotation), (float)Math.Sin(rotation)) * 15 + velocity / 2;
            newBullet.bulletPosition = position + new Vector2(0.22f * frameWidth / 2, 0) + new Vector2(0, 0.22f * frameHeight / 2);
            newBullet.bulletOrigin = new Vector2(newBullet.bulletTexture.Width / 3.5f, newBullet.bulletTexture.Height / 3.5f);
            newBullet.bulletIsVisible = true;

            if (bullets.Count() < 1)
            {
                boomerangInstance.Play();
                shootRight = true;
                deceleration = 0.5f;
                launchY = newBullet.bulletPosition.Y;
                intRedefinePosition = 0;
                bullets.Add(newBullet);
            }
        }

        /// <summary>
        /// Subtracts half the player's velocity because UpdateBullets subtracts the velocity for
        /// left throws, so in world terms the player's motion still adds half its velocity. The
        /// start is 38.8 down, using 0.2 of the frame height rather than 0.22.
        /// </summary>
        public void ShootLeft()
        {
            Bullets newBullet = new Bullets(Content.Load<Texture2D>("Boomerang"), graphics);
            newBullet.bulletVelocity = new Vector2((float)Math.Cos(rotation), (float)Math.Sin(rotation)) * 15 - velocity / 2;
            newBullet.bulletPosition = position + new Vector2(0.22f * frameWidth / 2, 0) + new Vector2(0, 0.2f * frameHeight / 2);
            newBullet.bulletOrigin = new Vector2(newBullet.bulletTexture.Width / 3.5f, newBullet.bulletTexture.Height / 3.5f);
            newBullet.bulletIsVisible = true;

            if (bullets.Count() < 1)
            {
                boomerangInstance.Play();
                shootLeft = true;
                deceleration = 0.5f;
                launchY = newBullet.bulletPosition.Y;
                intRedefinePosition = 0;
                bullets.Add(newBullet);
            }
        }

        /// <summary>
        /// Takes sin for X and cos for Y, so at rotation 0 the speed is (0, 15). As with left
        /// throws, the subtraction here and in UpdateBullets cancel, so the player's motion adds
        /// half its velocity. launchX becomes the start of the return curve.
        /// </summary>
        public void ShootUp()
        {
            Bullets newBullet = new Bullets(Content.Load<Texture2D>("Boomerang"), graphics);
            newBullet.bulletVelocity = new Vector2((float)Math.Sin(rotation), (float)Math.Cos(rotation)) * 15 - velocity / 2;
            newBullet.bulletPosition = position + new Vector2(0.22f * frameWidth / 2, 0) + new Vector2(0, 0.2f * frameHeight / 2);
            newBullet.bulletOrigin = new Vector2(newBullet.bulletTexture.Width / 3.5f, newBullet.bulletTexture.Height / 3.5f);
            newBullet.bulletIsVisible = true;

            if (bullets.Count() < 1)
            {
                boomerangInstance.Play();
                shootUp = true;
                deceleration = 0.5f;
                launchX = newBullet.bulletPosition.X;
                intRedefinePosition = 0;
                bullets.Add(newBullet);
            }
        }

        /// <summary>
        /// A down throw adds no share of the player's velocity.
        /// </summary>
        public void ShootDown()
        {
            Bullets newBullet = new Bullets(Content.Load<Texture2D>("Boomerang"), graphics);
            newBullet.bulletVelocity = new Vector2((float)Math.Sin(rotation), (float)Math.Cos(rotation)) * 15;  
            newBullet.bulletPosition = position + new Vector2(0.22f * frameWidth / 2, 0) + new Vector2(0, 0.2f * frameHeight / 2);
            newBullet.bulletOrigin = new Vector2(newBullet.bulletTexture.Width / 3.5f, newBullet.bulletTexture.Height / 3.5f);
            newBullet.bulletIsVisible = true;

            if (bullets.Count() < 1)
            {
                boomerangInstance.Play();
                shootDown = true;
                deceleration = 0.5f;
                launchX = newBullet.bulletPosition.X;
                intRedefinePosition = 0;
                bullets.Add(newBullet);
            }

            // Throwing down also gives one airborne boost per landing, a 5 px lift and a -12
            // speed, when mayDoubleJump is set and the boost is unused; this happens whether or
            // not a boomerang was added.
            if (mayDoubleJump && !hasDoubleJumped)
            {
                position.Y -= 5;
                velocity.Y = -12f;
                hasDoubleJumped = true;
            }

        }

        /// <summary>
        /// D wins over A when both keys are held. Horizontal speed is a third of the frame time in
        /// milliseconds, about 5.56 px per update at 60 updates per second.
        /// </summary>
        private void Input(GameTime gameTime)
        {
            if (Keyboard.GetState().IsKeyDown(Keys.D))
            {
                velocity.X = (float)(gameTime.ElapsedGameTime.TotalMilliseconds) / 3;
                goingRight = false;
                walking = true;
            }
            else if (Keyboard.GetState().IsKeyDown(Keys.A))
            {
                velocity.X = -(float)(gameTime.ElapsedGameTime.TotalMilliseconds) / 3;
                goingRight = true;
                walking = true;
            }
            else
            {
                velocity.X = 0;
            }
            // Space jumps once per landing. The 5 px lift and -12 speed apply at once, and the
            // flags block another jump until Collision registers a landing.
            if (Keyboard.GetState().IsKeyDown(Keys.Space) && !hasJumped && canJump)
            {
                jumpInstance.Play();
                position.Y -= 5;
                velocity.Y = -12f;
                hasJumped = true;
                canJump = false;

            }

        }

        /// <summary>
        /// Resolves the hitbox against one solid rectangle, then keeps the body inside a world of
        /// xOffset by yOffset; it returns true on every call.
        /// </summary>
        public bool Collision(Rectangle newRectangle, int xOffset, int yOffset)
        {
            // A landing counts only while falling; it restores both jumps and clears
            // mayDoubleJump.
            if (ColisionHelper.TouchTopOf(rectangle, newRectangle) && velocity.Y > 0)
            {
                // Moves the hitbox onto the surface, and the position with it (the hitbox sits 20
                // below the position).
                rectangle.Y = newRectangle.Y - rectangle.Height - 1;
                position.Y = rectangle.Y - 20;
                velocity.Y = 0;
                hasJumped = false;
                canJump = true;
                mayDoubleJump = false;
                hasDoubleJumped = false;
            }

            // Side contacts push the position out so the hitbox edge meets the block edge;
            // ColisionHelper decides what counts as touching.
            if (ColisionHelper.TouchLeftOf(rectangle, newRectangle))
            {
                position.X = newRectangle.X - rectangle.Width;
            }

            if (ColisionHelper.TouchRightOf(rectangle, newRectangle))
            {
                position.X = newRectangle.X + newRectangle.Width;
            }

            // Hitting a ceiling replaces any upward speed with a 1 px per update fall.
            if (ColisionHelper.TouchBottomOf(rectangle, newRectangle))
            {
                velocity.Y = 1;
            }

            // World bounds: X is clamped to [0, xOffset - 51]. Above Y 0 the body is turned
            // downward rather than moved, and Y is capped at yOffset minus the hitbox height.
            if (position.X < 0)
                position.X = 0;
            if (position.X > xOffset - rectangle.Width)
            {
                position.X = xOffset - rectangle.Width;
            }
            if (position.Y < 0)
                velocity.Y = 1;

            if (position.Y > yOffset - rectangle.Height)
            {
                position.Y = yOffset - rectangle.Height;
            }
            return true;
        }

        /// <summary>
        /// Draws no body while hit is true or alive is false, which produces the blink. Otherwise
        /// it picks the idle or walking sheet by walking and flips it when goingRight is true, at
        /// scale 0.22. Boomerangs are drawn in every case.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {


            if (!hit)
            {
                if (goingRight == false && alive == true && walking == false)
                {
                    spriteBatch.Draw(spriteSheet, position, source, Color.White, rotation, origin, 0.22f, SpriteEffects.None, 0f);
                }
                else if (goingRight == true && alive == true && walking == false)
                {
                    spriteBatch.Draw(spriteSheet, position, source, Color.White, rotation, origin, 0.22f, SpriteEffects.FlipHorizontally, 0f);
                }
                else if (goingRight == true && alive == true && walking == true)
                {
                    spriteBatch.Draw(spriteSheetWal, position, source, Color.White, rotation, origin, 0.22f, SpriteEffects.FlipHorizontally, 0f);
                }
                else if (goingRight == false && alive == true && walking == true)
                {
                    spriteBatch.Draw(spriteSheetWal, position, source, Color.White, rotation, origin, 0.22f, SpriteEffects.None, 0f);
                }
            }


            foreach (Bullets b in bullets)
            {
                b.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Adds deltaTime to Time in whatever unit the caller uses.
        /// </summary>
        public void timer(double deltaTime)
        {
            Time = Time + deltaTime;
        }

        /// <summary>
        /// Checkpoint respawn: full HP at the spawn point with goingRight false, and the current
        /// page counts become the saved totals. intTotalMaxPages sums pages 1 and 2 only. Velocity,
        /// the boomerang and the throw flags are left unchanged.
        /// </summary>
        public void Respawn()
        {
            HP = MaxHP;
            alive = true;
            position = initPosition;
            goingRight = false;
            intTotalPages1 = intPage1;
            intTotalPages2 = intPage2;
            intTotalPages3 = intPage3;
            intTotalMaxPages = intPage1 + intPage2;
        }
        /// <summary>
        /// Same reset at (200, 1500), without saving page counts.
        /// </summary>
        public void Respawn2()
        {
            HP = MaxHP;
            alive = true;
            position = new Vector2(200, 1500);
            goingRight = false;
        }
        /// <summary>
        /// Respawn after a loss: pages return to the totals saved by the last Respawn (zero if
        /// there was none), so pages collected since then are lost.
        /// </summary>
        public void RespawnLose()
        {
            HP = MaxHP;
            alive = true;
            position = initPosition;
            goingRight = false;
            intPage1 = intTotalPages1;
            intPage2 = intTotalPages2;
            intPage3 = intTotalPages3;
        }

        /// <summary>
        /// Same page rollback as RespawnLose, at (200, 1500).
        /// </summary>
        public void RespawnLose2()
        {
            HP = MaxHP;
            alive = true;
            position = new Vector2(200, 1500);
            goingRight = false;
            intPage1 = intTotalPages1;
            intPage2 = intTotalPages2;
            intPage3 = intTotalPages3;
        }
    }
}
