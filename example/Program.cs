// The start: loads the menu, then plays one typed line at a time: held keys and a frame count, or "click TEXT".
using System.Linq;
using UnityEngine;

Levels.Start();
Levels.Print();
string line;
while ((line = System.Console.ReadLine()) != null)
{
	var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try
	{
		if (words[0] == "click")
			Levels.Click(string.Join(" ", words.Skip(1)));
		else
			Levels.Run(int.Parse(words[^1]), words[..^1].Select(System.Enum.Parse<KeyCode>).ToArray());
		Levels.Print();
	}
	catch (System.Exception e) when (e is System.FormatException or System.ArgumentException)
	{
		System.Console.WriteLine("type held keys (Space U Escape UpArrow DownArrow LeftArrow RightArrow) and a frame count, or click TEXT");
	}
}
