using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part from the title screen to the entrance hall: each level that loads gets
/// the objects its scene would hold, and frames of 1/60 s run until the hall has loaded.
/// </summary>
public class Program {
	
	static void Main () {
		Application.LoadLevel("CenaEntradaGame");
		bool primeiroQuadro = false;
		
		while (true) {
			if (Engine.Frame(1 / 60f)) {
				Console.WriteLine("Nivel carregado: " + Application.loadedLevelName);
				if (Application.loadedLevelName == "CenaEntradaHall")
					break;
				
				Input.SetKey(KeyCode.Return, false);
				ConstruirCena(Application.loadedLevelName);
				primeiroQuadro = true;
			}
			else if (primeiroQuadro) {
				Console.WriteLine("Desenhado no primeiro quadro de " + Application.loadedLevelName + ":");
				foreach (GUI.Item item in GUI.Drawn)
					Console.WriteLine("  " + item);
				primeiroQuadro = false;
			}
			
			// The player presses Return after a second on the title screen.
			if (Application.loadedLevelName == "CenaEntradaGame" && Time.time >= 1)
				Input.SetKey(KeyCode.Return, true);
		}
		
		Console.WriteLine("Objetos vivos no hall: " + string.Join(", ", Engine.Live().Select(o => o.name)));
	}
	
	static Texture2D Textura (string nome, int largura, int altura) {
		Texture2D textura = new Texture2D(largura, altura);
		textura.name = nome;
		return textura;
	}
	
	// Builds the objects that the scene would hold.
	public static void ConstruirCena (string cena) {
		if (cena == "CenaEntradaGame") {
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<CameraGameEntradaScript>();
			camera.transform.position = new Vector3(0, 5, -20);
			
			ObjectExibeGameNameScript nomeJogo = new GameObject("ObjectExibeGameName").AddComponent<ObjectExibeGameNameScript>();
			nomeJogo.GameNameTexture = Textura("GameNameTexture", 512, 128);
			nomeJogo.TecleEnter = Textura("TecleEnter", 256, 32);
		}
		else if (cena == "CenaIntroducao") {
			GameObject hud = new GameObject("HudSanidade");
			hud.active = false;
			HudSanidadeScript hudScript = hud.AddComponent<HudSanidadeScript>();
			hudScript.CaveiraEsqDir = Textura("CaveiraEsqDir", 64, 64);
			hudScript.CaveiraDirEsq = Textura("CaveiraDirEsq", 64, 64);
			hudScript.MedidorSanidade = Textura("MedidorSanidade", 2, 15);
			
			GameObject musica = new GameObject("GameMusicObject");
			musica.active = false;
			musica.AddComponent<AudioSource>();
			musica.AddComponent<GameMusicObjectScript>().MusicaGame = new AudioClip();
			
			ObjectIntroducaoScript introducao = new GameObject("ObjectIntroducao").AddComponent<ObjectIntroducaoScript>();
			introducao.imagemIntroducao = Textura("imagemIntroducao", 1024, 768);
			introducao.HudSanidade = hud;
			introducao.GameMusicObject = musica;
		}
	}
}
