// The start: the game as the engine would run it, driven by commands typed one a line (see README.md).
using System;

var engine=new Engine();
engine.Changes().ForEach(Console.WriteLine);
string command;
while(!engine.quit && (command=Console.ReadLine())!=null){
	engine.Run(command.Trim());
	engine.Changes().ForEach(Console.WriteLine);
}
