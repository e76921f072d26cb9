/*
 * Creates the form and engine, then loops pumping window messages, updating the engine and polling
 * the form until the form closes.
 */
using System;
using System.Windows.Forms;

using Mix.Tool;

namespace Mix.Tool.ModelEditor
{
	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			MainForm main = new MainForm();
			Engine engine = new Engine(60);
			// Reading Handle creates the form's window handle before it is shown, so Logger can
			// use it.
			Logger.Handle = main.Handle;

			main.Initialize(engine.GraphicsManager, engine.DynamicsWorld);

            Application.DoEvents();
			main.Show();

			while (main.Created)
			{
                Application.DoEvents();
				engine.Update();
                main.Poll();
			}

			engine.Dispose();
		}
	}
}
