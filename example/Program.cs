using System;
using System.Linq;
using UnityEngine;

// Each line of standard input is one frame: the names of the keys held in it.
var scene = new Scene();
string line;
while((line = Console.ReadLine()) != null){
    var words = line.Split();
    Console.WriteLine(scene.Frame(Enum.GetValues<KeyCode>().Where(k => words.Contains(k.ToString())).ToArray()));
}
