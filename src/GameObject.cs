/*
 * Holds the state of one animated, drawable game entity, along with many gameplay and menu fields
 * that the class itself never reads. Update copies in a transform, UpdateAnimation or
 * UpdateSingleAnimation advances a frame timer and rebuilds SourceRect, and Draw renders a tinted
 * shadow followed by the sprite. An animation method should run before Draw each frame, because
 * Draw takes its source rectangle from SourceRect, which starts empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public class GameObject
    {
        /// <summary>
        /// Frames sit in a single horizontal row: frame n is taken from x = n * SpriteWidth, y = 0.
        /// </summary>
        public Texture2D SpriteSheet;

        public int AnimationSpeed = 100;
        public int CurrentFrame;
        public bool IsRepeating = true;
        public int TotalFrames = 2;
        public int SpriteWidth = 50;
        public int SpriteHeight = 50;

        public Rectangle SourceRect;
        public Rectangle CollisionRect;

        /// <summary>
        /// Milliseconds gathered since the last frame change; it resets to zero when a frame
        /// advances, and any overshoot is discarded.
        /// </summary>
        public float Timer = 0;

        public Vector2 Origin = Vector2.Zero;
        public Vector2 Position = Vector2.Zero;
        public Vector2 Scale = new Vector2(1, 1);
        public Vector2 Velocity = Vector2.Zero;

        public Vector2 OldVelocity = Vector2.Zero;
        public Vector2 OldPosition = Vector2.Zero;
        public float Rotation;
        public float Depth;

        public Color ColorTint = Color.White;

        /// <summary>
        /// Black at alpha 128, so the shadow is drawn half transparent.
        /// </summary>
        public Color Shadow = new Color(0, 0, 0, 128);

        public bool Alive;

        public SpriteEffects Flipper = SpriteEffects.None;

        public int CurrentWeapon = 1;
        public int SecondWeapon;

        public int GrenadeAmmo = 3;
        public int TempWeapon;
        public int TempAmmo;

        public int Health = 5;

        public float RotationFactor = 0;

        public bool OnFire;
        public float ParticleTimer = 20;
        public float ParticleTimer2 = 80;
        public float ParticleTimer3 = 80;

        public bool HasHit;

        public float FireGenerationTimer;
        public float FireLifeTimer = 0;
        public int Ammo;
        public int SecondAmmo;

        public Vector2 ShadowPos;

        public bool IsOnscreen;
        public int EnemyState;
        public int StartingY = 534;

        public float AttackTimer1 = 0;
        public float AttackRate1;

        public bool GodMode;
        public float GodTimer;

        public float Gravity = 0.5f;

        public float DeathTimer;

        public int FireDamageRackUp;

        public bool isRetro;

        public int NewMenuState = 0;

        public Color TitleColor1 = Color.TransparentBlack;
        public Color TitleColor2 = Color.White;
        public Color TitleColor3 = Color.White;

        public float MusVol = 1;

        public bool showFace;

        public bool HasEnteredSubMenu;

        public int PreviousDifficultySetting;

        public float PreviousMusVol;

        public double InputTimer = 50;

        public bool previousIsRetro;

        public bool MenuFix;
        
        public Vector2 EyeballPos = Vector2.Zero;
        public Vector2 EyeballPos2 = Vector2.Zero;

        /// <summary>
        /// Alive starts false, so a new object draws nothing until a caller sets it.
        /// </summary>
        public GameObject(Texture2D Texture, int spriteWidth, int spriteHeight, int totalFrames, int animationSpeed)
        {
            SpriteSheet = Texture;
            SpriteWidth = spriteWidth;
            SpriteHeight = spriteHeight;
            AnimationSpeed = animationSpeed;
        }

        /// <summary>
        /// Overwrites the whole transform on each call; Velocity, OldPosition and other fields are
        /// left unchanged.
        /// </summary>
        public void Update(Vector2 position, float rotationAngle, Vector2 origin, Vector2 scale, float depth, SpriteEffects flipper)
        {
            Position = position;
            Rotation = rotationAngle;
            Origin = origin;
            Scale = scale;
            Depth = depth;
            Flipper = flipper;
        }

        public void UpdateAnimation(GameTime gameTime, Texture2D spriteSheet, int totalFrames, int animationSpeed)
        {
            SpriteSheet = spriteSheet;
            TotalFrames = totalFrames;
            AnimationSpeed = animationSpeed;

            // Example: with AnimationSpeed 100 and about 16.7 ms per frame, Timer passes 100 on
            // the seventh call, the frame advances and Timer restarts at 0; with TotalFrames 2 the
            // frames run 0, 1, 0, 1.
            Timer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (Timer > AnimationSpeed)
            {
                CurrentFrame++;
                // Looping: moving past the last frame wraps back to frame 0.
                if (CurrentFrame > TotalFrames - 1)
                {
                    CurrentFrame = 0;
                }
                Timer = 0;
            }
            SourceRect = new Rectangle(CurrentFrame * SpriteWidth, 0, SpriteWidth, SpriteHeight);
        }

        public void UpdateSingleAnimation(GameTime gameTime, Texture2D spriteSheet, int totalFrames, int animationSpeed)
        {
            SpriteSheet = spriteSheet;
            TotalFrames = totalFrames;
            AnimationSpeed = animationSpeed;

            Timer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (Timer > AnimationSpeed)
            {
                CurrentFrame++;
                // One-shot: the index sticks at the last frame instead of wrapping, so the
                // animation holds its final pose.
                if (CurrentFrame > TotalFrames - 1)                
                {
                    CurrentFrame = TotalFrames - 1;
                }
                Timer = 0;
            }
            SourceRect = new Rectangle(CurrentFrame * SpriteWidth, 0, SpriteWidth, SpriteHeight);
        }

	    public void Draw(SpriteBatch spriteBatch)
	    {
	        // Nothing, not even the shadow, is drawn while Alive is false.
	        if (Alive)
	        {
	            // The shadow uses the same frame mirrored vertically, on top of any horizontal
	            // flip from Flipper, drawn at ShadowPos and unscaled; both positions are cut to
	            // whole pixels.
	            spriteBatch.Draw(SpriteSheet, 
                    new Vector2((int)ShadowPos.X, (int)ShadowPos.Y), 
                    SourceRect, 
                    Shadow, 
                    Rotation, 
                    Origin, 
                    new Vector2(1,1),
                    SpriteEffects.FlipVertically | Flipper, 
                    Depth);

                // Both draws share Depth, so which one covers the other depends on the sort mode
                // the caller gave the SpriteBatch.
                spriteBatch.Draw(SpriteSheet, new Vector2((int)Position.X, (int)Position.Y), SourceRect, ColorTint,
		            Rotation, Origin, Scale, Flipper, Depth);
            }
	    }
    }
}
