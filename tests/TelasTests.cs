/*
 * Tests the screens outside play. The title screen turns the camera and waits for Return. The
 * introduction shows its image for about five seconds and then carries its HUD and music into the
 * hall. An emptied meter leads to game over, and both the game over and victory screens return to
 * the title after about seven seconds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TelasTests : TesteCena {
	
	[Fact]
	public void TituloGiraACameraEReturnCarregaAIntroducao () {
		Program.ConstruirCena("CenaEntradaGame");
		Transform camera = Camera.main.transform;
		camera.position = new Vector3(0, 0, -10);
		
		// One second turns the camera 10 degrees about the origin, so x goes from 0 to
		// -10·sin(π/18), about -1.74.
		Assert.False(Rodar(1));
		Assert.Equal(-10 * MathF.Sin(MathF.PI / 18), camera.position.x, 2);
		Assert.Equal(new[] {
			"texture GameNameTexture (256, 320, 512, 128)",
			"texture TecleEnter (384, 490, 256, 32)" }, GUI.Drawn.Select(d => d.ToString()));
		
		Input.SetKey(KeyCode.Return, true);
		// Holding Return loads the introduction within one frame.
		Assert.True(Engine.Frame(Quadro));
		Assert.Equal("CenaIntroducao", Application.loadedLevelName);
	}
	
	[Fact]
	public void IntroducaoCriaHudEMusicaQueSeguemParaOHall () {
		Program.ConstruirCena("CenaIntroducao");
		
		Assert.False(Rodar(4.95f));
		Assert.Equal("texture imagemIntroducao (0, 0, 1024, 768)", GUI.Drawn.Single().ToString());
		// The hall follows within 0.1 s more, about five seconds in.
		Assert.InRange(RodarAteCarregar(), 0, 0.1f);
		Assert.Equal("CenaEntradaHall", Application.loadedLevelName);
		
		CameraPrincipal();
		Engine.Frame(Quadro);
		// The HUD and music objects outlive the load, and the music has played for exactly one
		// frame.
		Assert.Equal(new[] { "HudSanidade(Clone)", "GameMusicObject(Clone)", "Main Camera" }, Engine.Live().Select(o => o.name));
		AudioSource musica = GameObject.Find("GameMusicObject(Clone)").GetComponent<AudioSource>();
		Assert.True(musica.isPlaying);
		Assert.Equal(Quadro, musica.time);
	}
	
	/// <summary>
	/// perda is the frame length used. Each frame of that length removes one of 377 meter draws,
	/// while two other draws remain.
	/// </summary>
	[Theory]
	[InlineData(typeof(HudSanidadeScript), 5.01f)]
	[InlineData(typeof(HudPlayerScript), 0.31f)]
	public void SanidadeZeradaLevaAoGameOverEDeLaAoTitulo (Type hud, float perda) {
		CameraPrincipal();
		Component barra = Adicionar(new GameObject("Hud"), hud);
		foreach (string campo in new[] { "CaveiraEsqDir", "CaveiraDirEsq", "MedidorSanidade" })
			hud.GetField(campo).SetValue(barra, Textura(campo, 2, 2));
		Engine.Frame(Quadro);
		Assert.Equal(377 + 2, GUI.Drawn.Count);
		
		// 376 such frames leave one meter draw, and the 377th frame empties the meter and loads
		// CenaGameOver.
		Assert.False(Rodar(376 * perda, perda));
		Assert.Equal(1 + 2, GUI.Drawn.Count);
		Assert.True(Engine.Frame(perda));
		Assert.Equal("CenaGameOver", Application.loadedLevelName);
		
		Criar<GameOverObjectScript>("GameOver").GameOverTexture = Textura("GameOverTexture");
		// The screen stays for 6.9 s and has loaded the title by 7.1 s.
		Assert.False(Rodar(6.9f));
		Assert.Equal("texture GameOverTexture (0, 0, 1024, 768)", GUI.Drawn.Single().ToString());
		Assert.True(Rodar(0.2f));
		Assert.Equal("CenaEntradaGame", Application.loadedLevelName);
	}
	
	[Fact]
	public void VitoriaVoltaAoTituloDepoisDeSeteSegundos () {
		Criar<GameVencidoObjectScript>("GameVencido").GameVencidoTexture = Textura("GameVencidoTexture");
		// The victory screen follows the same seven-second timing as game over.
		Assert.False(Rodar(6.9f));
		Assert.Equal("texture GameVencidoTexture (0, 0, 1024, 768)", GUI.Drawn.Single().ToString());
		Assert.True(Rodar(0.2f));
		Assert.Equal("CenaEntradaGame", Application.loadedLevelName);
	}
}
