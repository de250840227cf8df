/*
 * Plays the cutscene after the level-2 boss one step per call, with BossSplodeEvent as the stage
 * counter from 1 to 8. Each stage draws its overlays and moves or fades the player, truck, wheel
 * and portals, then advances the counter when a position or alpha crosses a threshold. Some stages
 * return at once so the next stage starts on the following call. Stage 7 starts the level-3 intro
 * and music, moves the player and truck above the screen and sets GameStatus to 5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix {
	public partial class Game1 : Game {
		/// <summary>
		/// Stages 2 and 4 read Alive on all five entries, so every slot must hold an object.
		/// </summary>
		GameObject[] Portals = new GameObject[5];
		/// <summary>
		/// Only index 1 is used in this cutscene.
		/// </summary>
		GameObject[] BossCarWheels = new GameObject[6];

		public void DrawLevel2Intro () {
			if ( BeginLevel2Event == 1 ) {
				spriteBatch.Draw( WhiteTexture, new Vector2( AreaTextXPosition, 0 ), null, Color.White, 0f, Vector2.Zero, new Vector2( 2 ), SpriteEffects.None, 0.5f );
				spriteBatch.Draw( CurrentTip, new Vector2( AreaTextXPosition, 0 ), Color.White );
				spriteBatch.Draw( BeginAreaTexture, new Vector2( 0, AreaTextYPosition ), Color.White );
			}

			if ( BossSplodeEvent > 0 ) {
				// This runs in every stage above 0, including 8. Wheel 1 rolls right by its
				// velocity and spins until X reaches 1500, then it is marked dead.
				if ( BossCarWheels[1].Position.X < 1500 ) {
					BossCarWheels[1].Position.X += BossCarWheels[1].Velocity.X;
					BossCarWheels[1].Rotation += 0.1f;
				} else BossCarWheels[1].Alive = false;
			}

			if ( BossSplodeEvent == 1 ) {
				spriteBatch.Draw( AreaCompleteTexture, new Vector2( AreaTextXPosition, 0 ), Color.White );
				LockControl( false );
				// Smaller Y is higher on screen, so this pulls the player down to StartingY.
				if ( Callanix.Position.Y < Callanix.StartingY ) Callanix.Position.Y = Callanix.StartingY;
				if ( Callanix.Position.X > 400 ) {
					Callanix.Position.X -= 2;
					Truck.Position.X -= 2;
				}
				BossCarWheels[1].Velocity = new Vector2( 10, 0 );
				BossCarPurr.Stop();

				// The text slides in 9 per call. From -27 it goes to -18, -9 and 0, and the fourth
				// call takes the else branch.
				if ( AreaTextXPosition < 0 ) AreaTextXPosition += 9;
				else {
					AreaTextXPosition = 0;
					BossSplodeEvent = 2;
					// The portal spawns 2000 px ahead, and the return delays its movement to the
					// next call.
					GeneratePortal( new Vector2( Callanix.Position.X + 2000, Callanix.Position.Y + 20 ), new Vector2( 1, 1 ) );
					return;
				}
			}

			if ( BossSplodeEvent == 2 ) {
				spriteBatch.Draw( AreaCompleteTexture, Vector2.Zero, Color.White );
				foreach ( GameObject p in Portals ) {
					if ( p.Alive ) {
						p.Position.X -= 6;
						// The portal closes in 6 per call, and stage 3 begins once it is within 40
						// px of the player.
						if ( p.Position.X < Callanix.Position.X + 40 ) {
							BossSplodeEvent = 3;
							TruckPurr.Stop();
							JimWTF1SE.Play();
							break;
						}
					}
				}
			}

			if ( BossSplodeEvent == 3 ) {
				spriteBatch.Draw( AreaCompleteTexture, Vector2.Zero, Color.White );
				Callanix.ColorTint.A -= 10;
				Truck.ColorTint.A -= 10;
				// From 255, the alpha falls 10 per call and reaches 25 on the 23rd call, before it
				// could drop below zero.
				if ( Callanix.ColorTint.A <= 30 ) {
					BossSplodeEvent = 4;
					Callanix.ColorTint.A = 0;
					Truck.ColorTint.A = 0;
					return;
				}
			}
			if ( BossSplodeEvent == 4 ) {
				spriteBatch.Draw( AreaCompleteTexture, Vector2.Zero, Color.White );
				Callanix.ColorTint.A = 0;
				Truck.ColorTint.A = 0;
				foreach ( GameObject p in Portals ) {
					if ( p.Alive ) {
						p.ColorTint.A -= 8;
						// From 255, the alpha falls 8 per call and passes 10 on the 31st call, at
						// 7.
						if ( p.ColorTint.A <= 10 ) {
							p.Alive = false;
							BossSplodeEvent = 5;
							WhiteFadeAlpha = 0;
						}
					}
				}

			}

			if ( BossSplodeEvent == 5 ) {
				WhiteFadeAlpha += 5;
				MediaPlayer.Stop();
				spriteBatch.Draw( WhiteTexture, Vector2.Zero, null, new Color( 255, 255, 255, (int)WhiteFadeAlpha ), 0f, Vector2.Zero, new Vector2( 2 ), SpriteEffects.None, 0.5f );
				spriteBatch.Draw( CurrentTip, Vector2.Zero, new Color( 255, 255, 255, (int)WhiteFadeAlpha ) );
				spriteBatch.Draw( AreaCompleteTexture, Vector2.Zero, Color.White );
				AreaTextXPosition = 0;
				// This puts the begin-area text below the screen so stage 6 can raise it.
				AreaTextYPosition = 720;
				// With steps of 5 from 0, this passes 245 at 250 after 50 calls, then clamps to
				// 255.
				if ( WhiteFadeAlpha > 245 ) {
					WhiteFadeAlpha = 255;
					BossSplodeEvent = 6;
				}
			}

			if ( BossSplodeEvent == 6 ) {
				spriteBatch.Draw( WhiteTexture, Vector2.Zero, null, new Color( 255, 255, 255, (int)WhiteFadeAlpha ), 0f, Vector2.Zero, new Vector2( 2 ), SpriteEffects.None, 0.5f );
				spriteBatch.Draw( CurrentTip, Vector2.Zero, new Color( 255, 255, 255, (int)WhiteFadeAlpha ) );
				spriteBatch.Draw( AreaCompleteTexture, new Vector2( AreaTextXPosition, 0 ), Color.White );
				spriteBatch.Draw( BeginAreaTexture, new Vector2( 0, AreaTextYPosition ), Color.White );
				AreaTextYPosition -= 9;
				AreaTextXPosition += 9;
				if ( AreaTextYPosition < 0 ) AreaTextYPosition = 0;
				// Starting from 0, X passes 1280 after 143 calls, and Y has held at 0 since call
				// 80.
				if ( AreaTextXPosition >= 1280 ) {
					BossSplodeEvent = 7;
					AreaTextYPosition = 0;
					return;
				}
			}
			if ( BossSplodeEvent == 7 ) {
				spriteBatch.Draw( WhiteTexture, Vector2.Zero, null, new Color( 255, 255, 255, (int)WhiteFadeAlpha ), 0f, Vector2.Zero, new Vector2( 2 ), SpriteEffects.None, 0.5f );
				spriteBatch.Draw( CurrentTip, Vector2.Zero, new Color( 255, 255, 255, (int)WhiteFadeAlpha ) );
				spriteBatch.Draw( AreaCompleteTexture, new Vector2( AreaTextXPosition, 0 ), Color.White );
				spriteBatch.Draw( BeginAreaTexture, new Vector2( 0, AreaTextYPosition ), Color.White );
				Level3Intro = 1;
				MediaPlayer.Play( Level3Music );
				MediaPlayer.IsRepeating = true;
				MediaPlayer.Volume = Callanix.MusVol;
				// Stage 8 matches none of these blocks, so this setup runs only once.
				BossSplodeEvent = 8;
				Callanix.AttackTimer1 = 6000;
				Callanix.Position = new Vector2( 260, -300 );
				Callanix.SpriteSheet = CallanixJumpTexture;
				Callanix.TotalFrames = 3;
				Truck.Origin = new Vector2( 190, 258 );
				Truck.Position = new Vector2( 350, -200 );
				GameStatus = 5;
				MainScroll = -10;
			}
		}

	}
}
