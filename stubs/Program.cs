// Stand-in for the Unity player: builds the scenes from the scripts with blank art, then plays them.
using System;
using UnityEngine;

T Add<T>(string name) where T : Component, new() {
	var c = new T { gameObject = new GameObject(name) };
	Player.scene.Add(c);
	return c;
}

Player.build = level => {
	if (level == "startUp") {
		Add<startUpScript>("startUp");
	}
	if (level == "MainMenu") {
		var menu = Add<mainMenuScript>("MainMenu");
		menu.mainTexture = menu.startGameBtn = menu.rateGameBtn = menu.signInBtn = menu.leaderBoardBtn = new Texture2D { width = 200, height = 80 };
		menu.gui = new GUIStyle();
	}
	if (level == "race") {
		var vehicle = Add<Transform>("aiVehicle");
		vehicle.position = new Vector3(10, 0, 50);
		var spawner = Add<spawnAIVehic>("AI System");
		spawner.aiVehicle = spawner.aiVehiclePrefab = vehicle;
	}
};
Application.LoadLevel(args.Length > 0 ? args[0] : "startUp");
Player.Frame();
for (string line; (line = Console.ReadLine()) != null;) {
	var p = line.Split(' ');
	// A line of two numbers clicks there; one number waits that long.
	if (p.Length == 2) {
		Player.click = new Vector3(float.Parse(p[0]), float.Parse(p[1]), 0);
		Player.Frame();
	}
	else {
		for (var end = Player.time + float.Parse(line); Player.time < end;) {
			Player.Frame();
		}
	}
}
