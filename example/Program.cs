// The start: plays the engine player's part. It loads the first scene, then reads one command a
// line from standard input until the input ends or the game quits.
using System;
using UnityEngine;

Game.Load();
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
    Game.Command(line);
