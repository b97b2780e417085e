using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EfeitosTests : TesteCena {
	
	[Fact]
	public void RelampagoClareiaAsJanelasNoMaximoACadaQuatroSegundos () {
		UnityEngine.Random.seed = 1;
		Light luz = Criar<Light>("Luz");
		luz.gameObject.tag = "LuzHallEntrada";
		Renderer[] janelas = { Criar<Renderer>("Janela1"), Criar<Renderer>("Janela2") };
		foreach (Renderer janela in janelas)
			janela.gameObject.tag = "VidroJanelaHallEntrada";
		Criar<EfeitosSalaHallEntradaScript>("Efeitos").SomTrovao = new AudioClip();
		
		List<float> relampagos = new List<float>();
		// 3600 frames. A flash lasts exactly one frame: full intensity with white windows, then
		// dark with blue glass on the next frame.
		for (int i = 0; i < 60 * 60; i++) {
			Engine.Frame(Quadro);
			if (luz.intensity == 8) {
				relampagos.Add(Time.time);
				Assert.All(janelas, j => Assert.Equal(Color.white, j.material.color));
				Engine.Frame(Quadro);
				Assert.Equal(0, luz.intensity);
				Assert.All(janelas, j => Assert.Equal(new Color(0, 0, 0.2f), j.material.color));
			}
		}
		Assert.InRange(relampagos.Count, 2, 14);
		// Consecutive flashes are more than 4 s apart.
		Assert.All(relampagos.Zip(relampagos.Skip(1)), par => Assert.True(par.Second - par.First > 4));
		// Thunder plays at least once, but for fewer flashes than were seen.
		Assert.InRange(AudioSource.ClipsPlayedAtPoint.Count, 1, relampagos.Count - 1);
	}
	
	[Fact]
	public void VelaTrocaOSpriteOlhaACameraETremeALuz () {
		CameraPrincipal().transform.position = new Vector3(10, 0, 0);
		VelaMesaScript vela = Criar<VelaMesaScript>("Vela");
		vela._material = new Material();
		vela.luzVela = Criar<Light>("LuzVela");
		vela.luzVela.intensity = 0.4f;
		
		List<float> deslocamentos = new List<float>();
		for (int i = 0; i < 40; i++) {
			Engine.Frame(Quadro);
			if (deslocamentos.LastOrDefault(-1) != vela._material.mainTextureOffset.x)
				deslocamentos.Add(vela._material.mainTextureOffset.x);
			Assert.InRange(vela.luzVela.intensity, 0.3f, 0.5f);
		}
		// The offset steps by 0.22 and wraps to 0 after 0.86. Adding 0.22 three times as floats
		// gives 0.6599999, and the comparison is exact.
		Assert.Equal(new[] { 0f, 0.22f, 0.44f, 0.6599999f, 0.86f, 0f }, deslocamentos.Take(6));
		Assert.Equal(new Vector2(0.145f, 1), vela._material.mainTextureScale);
		// Facing the camera at x 10 gives x 270 and y 90 degrees.
		Assert.Equal(270, vela.transform.eulerAngles.x, 2);
		Assert.Equal(90, vela.transform.eulerAngles.y, 2);
		
		vela.DevePiscar = false;
		Engine.Frame(Quadro);
		Assert.Equal(0.5f, vela.luzVela.intensity);
	}
	
	[Fact]
	public void ReliquiaGiraPlataformaSobeEDesceMolumbosAndamNaDiagonal () {
		Transform reliquia = Criar<ReliqueaScript>("Reliquea").transform;
		PlataformaMovVerticalScript plataforma = Criar<PlataformaMovVerticalScript>("Plataforma");
		plataforma.MaxAlturaSubir = 2;
		UnityEngine.Random.seed = 3;
		Transform molumbo = Criar<CharacterController>("Molumbo").transform;
		molumbo.position = new Vector3(0, 50, 0);
		molumbo.gameObject.AddComponent<MolumbosScript>();
		
		Rodar(0.5f);
		Assert.Equal(50, reliquia.eulerAngles.x, 1);
		// After 0.5 s the creature is 10 units from its start on every axis, so it moves
		// diagonally.
		Assert.Equal(new[] { 10f, 10f, 10f }, new[] { molumbo.position.x, molumbo.position.y - 50, molumbo.position.z }.Select(d => MathF.Round(MathF.Abs(d), 3)));
		Vector3 antes = molumbo.position - new Vector3(0, 50, 0);
		molumbo.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(plataforma.gameObject));
		Rodar(0.5f);
		// Touching the platform changes the creature's direction, so its displacement does not
		// simply double.
		Assert.NotEqual(antes * 2, molumbo.position - new Vector3(0, 50, 0));
		
		// The platform climbs about 1 unit per second up to MaxAlturaSubir 2, then comes back down
		// to 0.
		Assert.InRange(plataforma.transform.position.y, 0.9f, 1.1f);
		Rodar(1);
		Assert.InRange(plataforma.transform.position.y, 1.9f, 2.1f);
		Rodar(2);
		Assert.InRange(plataforma.transform.position.y, -0.1f, 0.1f);
	}
	
	[Fact]
	public void BibliotecaPerdeAsEstantesEMudaALuz () {
		Criar<Renderer>("Estante1").gameObject.tag = "DestroirNaBiblioteca";
		Criar<Renderer>("Estante2").gameObject.tag = "DestroirNaBiblioteca";
		Criar<ObjectDestroirEstantesScript>("DestroirEstantes");
		Engine.Frame(Quadro);
		Assert.Empty(GameObject.FindGameObjectsWithTag("DestroirNaBiblioteca"));
		Assert.Equal(new Color(0.2f, 0.3f, 0.4f, 1), RenderSettings.ambientLight);
	}
	
	[Fact]
	public void MusicaSegueEntreNiveisERecomecaAos179Segundos () {
		AudioSource musica = Criar<AudioSource>("GameMusicObject");
		musica.gameObject.AddComponent<GameMusicObjectScript>();
		Application.LoadLevel("CenaEntradaHall");
		Engine.Frame(Quadro);
		Assert.True(musica.isPlaying);
		// The music position is one frame in after the level loads.
		Assert.Equal(Quadro, musica.time);
		
		Rodar(178.9f, 0.1f);
		Assert.InRange(musica.time, 178.9f, 179);
		Rodar(0.2f, 0.1f);
		Assert.InRange(musica.time, 0, 0.2f);
		Assert.True(musica.isPlaying);
	}
	
	[Fact]
	public void MiraArmaECuboFicamNaTela () {
		Criar<MiraObjectScript>("Mira").Mira = Textura("Mira", 17, 17);
		Application.LoadLevel("CenaSalaPilares");
		Engine.Frame(Quadro);
		// Of the objects alive before the load, only the crosshair survives it.
		Assert.Equal(new[] { "Mira" }, Engine.Live().Select(o => o.name));
		
		CameraPrincipal().transform.eulerAngles = new Vector3(0, 90, 0);
		Criar<HudArmaScript>("HudArma").ArmaTexture = Textura("Arma", 128, 64);
		Transform cubo = Criar<cubeScript>("Cubo").transform;
		Engine.Frame(Quadro);
		// Both are centred horizontally: (1024 - 17) / 2 = 503.5 and (1024 - 128) / 2 = 448. The
		// gun sits on the bottom edge: 768 - 64 = 704.
		Assert.Equal(new[] {
			"texture Mira (503.5, 375.5, 17, 17)",
			"texture Arma (448, 704, 128, 64)" }, GUI.Drawn.Select(d => d.ToString()));
		Assert.Equal(Camera.main.transform.rotation, cubo.rotation);
		// Screen y counts up from the bottom, so this point is 34 pixels below the top of a
		// 768-pixel screen.
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(10, 768 - 34, 5)), cubo.position);
	}
}
