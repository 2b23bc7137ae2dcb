// Starts the game as the engine would: scene 0 first, then one typed command a line (Host.Help lists them)
// until the input ends or the game quits. The game's device log goes to standard error.
using System;
using UnityEngine.SceneManagement;

Host.Start ();
Console.WriteLine (Host.Run ("show"));
Console.WriteLine (Host.Help);
string line;
while (!SceneManager.quit && (line = Console.ReadLine ()) != null) {
	string reply = Host.Run (line);
	if (reply != null)
		Console.WriteLine (reply);
}
