// The start: it does the host's part that Unity did. It registers the game's scenes, loads "boot"
// and reads commands, one a line, running 60 frames a second of game time.
using System;
using System.Globalization;
using UnityEngine;

Scenes.register();
Host.load("boot");
string line;
while((line=Console.ReadLine())!=null)
{
	var a=line.Split(' ',StringSplitOptions.RemoveEmptyEntries);
	float x=0, y=0;
	bool point=a.Length==3 && read(a[1],out x) && read(a[2],out y);
	if(a.Length==0)
		continue;
	if(a[0]=="wait" && a.Length==2 && read(a[1],out x))
		Host.run(x);
	else if(a[0]=="click" && point)
	{
		Host.pressAt(x,y);
		Host.releaseAt();
	}
	else if(a[0]=="press" && point)
		Host.pressAt(x,y);
	else if(a[0]=="move" && point)
		Host.moveTo(x,y);
	else if(a[0]=="release" && a.Length==1)
		Host.releaseAt();
	else if(a[0]=="load" && a.Length==2)
	{
		Application.LoadLevel(a[1]);
		Host.step();
	}
	else if(a[0]=="screen" && a.Length==1)
		screen();
	else
		Console.WriteLine("usage: wait S | click X Y | press X Y | move X Y | release | load SCENE | screen");
}

static bool read(string s, out float f)
{
	return float.TryParse(s,NumberStyles.Float,CultureInfo.InvariantCulture,out f);
}

// What is shown: each active GUITexture with its screen rect and alpha, GUIText with its text, and sprite.
static void screen()
{
	foreach(var go in Host.all)
	{
		if(!go.activeInHierarchy)
			continue;
		var t=go.GetComponent<GUITexture>();
		var s=go.GetComponent<SpriteRenderer>();
		var c=go.GetComponent<Collider>();
		if(t!=null && t.enabled)
			Console.WriteLine("gui "+go.name+" "+t.GetScreenRect()+" alpha "+t.color.a);
		if(go.guiText!=null && go.guiText.enabled)
			Console.WriteLine("text "+go.name+" \""+go.guiText.text+"\"");
		if(s!=null && s.enabled && s.sprite!=null)
			Console.WriteLine("sprite "+go.name+" "+s.sprite.name+(c!=null ? " "+c.screenRect : ""));
	}
}
