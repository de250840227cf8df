using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Callanix.Tests.PadPickFirstQuitLast", "Callanix.Tests")]

namespace Callanix.Tests
{
    /// <summary>
    /// The one running Game1 that every test shares (a second Game.Run in one process crashes
    /// in Mesa), started as Program.Main starts it, on a thread of its own, and driven from a
    /// GameComponent in its Components. The pad is an SDL virtual game controller.
    /// </summary>
    public static class GameHost
    {
        public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, LB = 9, RB = 10,
            Up = 11, Down = 12, Left = 13, Right = 14;
        public const int LeftX = 0, LeftY = 1, RightX = 2, RightY = 3, LeftTrigger = 4, RightTrigger = 5;

        const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern void SDL_JoystickUpdate();

        static Game1 game;
        static IntPtr pad;
        static Exception crash;
        public static volatile bool Stopped;
        static readonly ConcurrentQueue<Action> work = new ConcurrentQueue<Action>();
        static Func<bool> repeat;
        public static long Frame;

        /// <summary>The running game, started on first use; its content is loaded by then.</summary>
        public static Game1 Game
        {
            get
            {
                if (game == null)
                {
                    var ready = new ManualResetEventSlim();
                    var thread = new Thread(() =>
                    {
                        try
                        {
                            using (Game1 g = new Game1())
                            {
                                // Under Xvfb no window manager honours full screen and the window
                                // would stay 800x480: the tests ask for a 1280x720 window instead.
                                Get<Microsoft.Xna.Framework.GraphicsDeviceManager>("graphics", g).IsFullScreen = false;
                                g.Components.Add(new Driver(g, ready));
                                game = g;
                                g.Run();
                                Stopped = true;
                            }
                        }
                        catch (Exception e) { crash = e; ready.Set(); }
                    });
                    thread.IsBackground = true;
                    thread.Start();
                    Assert.True(ready.Wait(TimeSpan.FromSeconds(60)), "the game did not start");
                    Assert.Null(crash);
                }
                return game;
            }
        }

        class Driver : GameComponent
        {
            readonly ManualResetEventSlim ready;
            public Driver(Game g, ManualResetEventSlim ready) : base(g) { this.ready = ready; }
            public override void Update(GameTime gameTime)
            {
                Frame++;
                ready.Set();
                while (work.TryDequeue(out Action a))
                    a();
                if (repeat != null && repeat())
                    repeat = null;
            }
        }

        /// <summary>Runs f on the game thread between two updates and returns its result.</summary>
        public static T On<T>(Func<T> f)
        {
            var g = Game;
            T result = default;
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Enqueue(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            while (!done.Wait(100))
                Assert.True(crash == null && !Stopped, "the game stopped: " + crash);
            if (error != null)
                throw new TargetInvocationException(error);
            return result;
        }

        public static void On(Action a) => On(() => { a(); return 0; });

        /// <summary>
        /// Runs step on the game thread now and then at the end of every update until it returns
        /// true, so that what it does follows the very update that made it so; false if that
        /// takes more than maxFrames.
        /// </summary>
        public static bool EveryUpdate(Func<bool> step, int maxFrames)
        {
            On(() => { if (!step()) repeat = step; });
            bool done = WaitFor(() => repeat == null, maxFrames);
            On(() => repeat = null);
            return done;
        }

        /// <summary>Waits for n more updates of the game.</summary>
        public static void Frames(int n)
        {
            long end = On(() => Frame) + n;
            while (On(() => Frame) < end)
                Thread.Sleep(5);
        }

        /// <summary>Checks cond once an update until it holds; false after maxFrames.</summary>
        public static bool WaitFor(Func<bool> cond, int maxFrames)
        {
            long end = On(() => Frame) + maxFrames;
            while (On(() => Frame) < end)
            {
                if (On(cond))
                    return true;
                Thread.Sleep(5);
            }
            return On(cond);
        }

        /// <summary>A private field of Game1 (or of the object given).</summary>
        public static T Get<T>(string name, object owner = null)
        {
            owner ??= Game;
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Set(string name, object value, object owner = null)
        {
            owner ??= Game;
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            f.SetValue(owner, Convert.ChangeType(value, f.FieldType));
        }

        /// <summary>Moves a level's ground tiles by d, as its scroll would have.</summary>
        public static void MoveGround(Level l, float d)
        {
            l.GroundAPos.X += d; l.GroundBPos.X += d; l.GroundCPos.X += d; l.GroundDPos.X += d; l.GroundEPos.X += d;
            l.GroundFPos.X += d; l.GroundGPos.X += d; l.GroundHPos.X += d; l.GroundIPos.X += d; l.GroundJPos.X += d;
        }

        /// <summary>A GameObject field of Game1.</summary>
        public static GameObject Obj(string name) => Get<GameObject>(name);

        public static int Status => On(() => Game.GameStatus);

        /// <summary>Game1.Callanix: the player, which also holds the title menu's state.</summary>
        public static GameObject Player => Get<GameObject>("Callanix");

        /// <summary>Plugs in the virtual pad once; MonoGame sees it as PlayerIndex.One.</summary>
        public static void ConnectPad()
        {
            if (pad != IntPtr.Zero)
                return;
            On(() =>
            {
                int index = SDL_JoystickAttachVirtual(1, 6, 15, 0);
                pad = SDL_JoystickOpen(index);
            });
            Release();
            Assert.True(WaitFor(() => Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One).IsConnected, 120), "the virtual pad was not seen");
        }

        public static void Hold(int button, bool down) => On(() => SetButton(button, down));

        /// <summary>
        /// Sets a button, seen from the next update on; only for code that already runs on the
        /// game thread. SDL takes a virtual pad's change in only when it updates its joysticks,
        /// which the game loop does once a tick, and a tick can run several updates.
        /// </summary>
        public static bool SetButton(int button, bool down)
        {
            bool set = SDL_JoystickSetVirtualButton(pad, button, (byte)(down ? 1 : 0)) == 0;
            SDL_JoystickUpdate();
            return set;
        }

        /// <summary>Sets an axis as SetButton sets a button.</summary>
        public static bool SetAxis(int axis, short value)
        {
            bool set = SDL_JoystickSetVirtualAxis(pad, axis, value) == 0;
            SDL_JoystickUpdate();
            return set;
        }

        /// <summary>Presses a button for a few updates, then lets it go for a few.</summary>
        public static void Press(int button, int frames = 4)
        {
            Hold(button, true);
            Frames(frames);
            Hold(button, false);
            Frames(frames);
        }

        /// <summary>
        /// The title menu reads the pad in Draw, so a press whose first update is followed by
        /// another update before a draw goes unseen, and the pause screens miss a press when the
        /// shared ATimer has just wrapped: presses again until cond holds.
        /// </summary>
        public static void PressUntil(int button, Func<bool> cond, string what)
        {
            for (int i = 0; i < 10 && !On(cond); i++)
                Press(button);
            Assert.True(On(cond), what);
        }

        /// <summary>
        /// Axis values as SDL takes them: sticks -32768..32767, +Y down; triggers rest at -32768
        /// (0 reads as half pulled).
        /// </summary>
        public static void Axis(int axis, short value) => On(() => SetAxis(axis, value));

        /// <summary>Lets go of every button, centres the sticks and rests the triggers.</summary>
        public static void Release() => On(() =>
        {
            for (int button = A; button <= Right; button++)
                SetButton(button, false);
            for (int axis = LeftX; axis <= RightTrigger; axis++)
                SetAxis(axis, axis < LeftTrigger ? (short)0 : short.MinValue);
        });

        /// <summary>
        /// Brings the game to the logo through its own ResetGame, with the pad picked.
        /// </summary>
        public static void ToLogo()
        {
            ConnectPad();
            Release();
            if (Status == 0)
                Press(A);
            On(() => Game.ResetGame(new GameTime()));
        }

        /// <summary>ResetGame, then the values that a game started from the menu has.</summary>
        public static void ToNewGame()
        {
            ToLogo();
            On(() =>
            {
                Set("LogoStatus", 16);
                Set("ContinuesLeft", 2);
                Set("LivesLeft", 3);
                Player.Alive = true;
                Player.isRetro = false;
            });
        }

        /// <summary>From anywhere, to the title's top menu (NewMenuState 5, eyeball on 196).</summary>
        public static void ToMenu()
        {
            ToLogo();
            Assert.True(WaitFor(() => Game.GameStatus == 1, 3000), "the logo did not reach the title");
            Assert.True(WaitFor(() => Player.NewMenuState == 3, 3000), "the title did not reach its attract loop");
            for (int i = 0; i < 10 && On(() => Player.NewMenuState) != 5; i++)
            {
                Press(Start);
                WaitFor(() => Player.NewMenuState == 5, 200);
            }
            Assert.Equal(5, On(() => Player.NewMenuState));
        }

        /// <summary>
        /// The game's own way into level 1: the top menu, A on the difficulty item, A again
        /// (white fade, GameStatus 2); the intro's fade is then ended as Level1Intro ends it.
        /// </summary>
        public static void ToLevel1()
        {
            ToMenu();
            PressUntil(A, () => Get<int>("LogoStatus") >= 15, "A did not start the game");
            Assert.True(WaitFor(() => Game.GameStatus == 2, 300), "the white fade did not reach the level intro");
            On(() => Set("TitleAlpha", (byte)250));
            Assert.True(WaitFor(() => Game.GameStatus == 3, 120), "level 1 did not start");
        }
    }

    /// <summary>The pad-pick tests run first, while no pad is plugged in; quitting ends the game, so last.</summary>
    public class PadPickFirstQuitLast : ITestCollectionOrderer
    {
        public System.Collections.Generic.IEnumerable<ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("PadPick") ? 0 : c.DisplayName.Contains("Quit") ? 2 : 1)
                .ThenBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
