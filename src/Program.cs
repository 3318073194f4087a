/*
 * Sets up the runtime modules, shows a start screen with a picture button, and busy-waits until a
 * click with button code 1 inside that button clears the window and loads the game screen with two
 * cowboy pictures. Program.Main calls InitializeModules, Finish and RunGame in that order, then
 * finalizes the system module. The static isWating flag links StartClick to the wait loop. The
 * active screen is chosen by reassigning GraphABC's OnMouseDown and OnKeyDown handlers. The game
 * and final-screen handlers have empty bodies.
 */
using System;
using GraphABC;
using ABCObjects;

namespace Main
{
    [PabcMain]
    public class Main
    {
        public static ABCObjects.PictureABC StartBtn;
        /// <summary>
        /// volatile makes each pass of the spin loop in Wait reread the flag, so the change made by
        /// StartClick ends the loop.
        /// </summary>
        public static volatile bool isWating = false;
        public static ABCObjects.PictureABC CowBoy;
        public static ABCObjects.PictureABC Cowboy2;
        public static bool IsInitialized;

        public static void DoNothing()
        {
        }
        
        public static void GameWnd()
        {

            GraphABC.GraphABC.Window().Load("IMAGES/GamePhon.png");
            CowBoy = new PictureABC(50, 100, "IMAGES/CowBoy.png");
            Cowboy2 = new PictureABC(730, 100, "IMAGES/CowBoy2.png");
            GraphABC.GraphABC.OnMouseDown = GameClick;
            GraphABC.GraphABC.OnKeyDown = GamePress;
        }

        //////Стартовый экран   //////    
        public static void StartClick(int X, int Y, int MB)
        {
            // Clicks with another button code, or outside the picture, are ignored and the start
            // screen stays.
            if ((MB == 1) && StartBtn.PtInside(X, Y))
            {
                StartBtn.Destroy();
                GraphABC.GraphABC.ClearWindow();
                // Clearing the flag releases Wait so that RunGame can reach GameProcess, and
                // GameWnd then replaces StartClick with the game handlers.
                Main.isWating = false;
                GameWnd();

            }
        }
        public static void StartWnd()
        {
            GraphABC.GraphABC.SetWindowSize(800, 900);
            GraphABC.GraphABC.CenterWindow();
            GraphABC.GraphABC.Window().Load("IMAGES/phon.png");
            StartBtn = new PictureABC(290, 240, @"IMAGES\button.png");
            // From here on, clicks go to StartClick, which reads StartBtn, so the button is
            // created first.
            GraphABC.GraphABC.OnMouseDown = StartClick;
        }
        //Ждем начала!
        public static void Wait()
        {
            // Only StartClick clears this flag, so the loop spins until the button is clicked.
            Main.isWating = true;
            while (Main.isWating);
        }
        

        /////ОСНОВНОЙ ЭКРАН/////
        
        public static void GamePress(int Key)
        {
            
        }
        public static void GameClick(int X, int Y, int MB)
        {
           
        }
        public static void GameProcess()
        {
            
        }





        /////ФИНАЛЬНЫЙ ЭКРАН/////
        public static void FinalClick(int X, int Y, int MB)
        {
            
        }
        public static void FinalWnd()
        {

            // Only the mouse handler is swapped here.
            GraphABC.GraphABC.OnMouseDown = FinalClick;
        }
        public static void RunGame()
        {
            // The window and click handler must be in place before Wait blocks, or nothing could
            // clear the flag.
            StartWnd();
            Wait();
            GameProcess();
        }
        public static void InitializeModules()
        {        
            // On a second call the config entries are not added again and the module initializers
            // do not rerun.
            if (!IsInitialized)
            {
                IsInitialized = true;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                ABCObjects.ABCObjects.__InitModule__();
                GraphABC.GraphABC.__InitModule__();
                PABCSystem.PABCSystem.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }
        }
        public static void Finish()
        {
            
        }
    }
}
namespace game
{
    /// <summary>
    /// Passes a count and a name string to ModuleInfoAttribute, which only stores them.
    /// </summary>
    [ModuleInfo(5, "\u0010__RedirectIOMode\nABCOBJECTS\u0008GRAPHABC\nPABCSystem\u000EPABCExtensions")]
    public class Program
    {
        //Загружаем все стартовые игровые данные
        public static void Main()
        {
            // Modules are initialized before RunGame uses GraphABC and ABCObjects.
            global::Main.Main.InitializeModules();
            global::Main.Main.Finish();
            global::Main.Main.RunGame();                  //Запуск всех годных функций
            PABCSystem.PABCSystem.__FinalizeModule__();
        }
    }
}
namespace Main
{
    public class PabcMainAttribute : Attribute
    {
        public PabcMainAttribute()
        {
        }
    }
}

		/// <summary>
		/// Stores its two constructor arguments in public fields without checking them.
		/// </summary>
		public class ModuleInfoAttribute: System.Attribute
		{
			public string Namespaces;
			public int count;
			
			public ModuleInfoAttribute(int _count, string _ns)
			{
				count = _count;
				Namespaces = _ns;
			}
		}
