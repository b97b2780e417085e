/*
 * Tests the doors. Answering a door script loads an opening scene and records the next room. The
 * opening scene then loads that room after a few seconds, and the player arrives at a pose tied to
 * that door. Other tests check the turning door's angles and the camera's movement in the opening
 * scene, and that the pillar room door stays locked until the key flag is set.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PortasTests : TesteCena {
	
	// The door-opening scene: the turning door and the main camera.
	static Transform CenaPortaAbrindo (out Transform camera) {
		camera = CameraPrincipal().transform;
		return Criar<GirarPortaDireitaScript>("Porta").transform;
	}
	
	/// <summary>
	/// Each row gives the door script, the opening scene it loads, the room that follows, and the
	/// player's x, z and yaw there. Rows with all zeros leave the player at the origin facing 0.
	/// </summary>
	[Theory]
	[InlineData(typeof(PortaAcessoHallEntradaScript), "CenaPortaDuplaAbrindo", "CenaEntradaHall", 0.3f, 38.7f, 180)]
	[InlineData(typeof(PortaEntradaDireitaScript), "CenaPortaSimplesAbrindo", "CenaSalaPilares", -62f, 2.7f, 180)]
	[InlineData(typeof(PortaParaAlmoxarifadoScript), "CenaPortaSimplesAbrindo", "CenaSalaAlmoxarifado", 0, 0, 0)]
	[InlineData(typeof(PortaParaBibliotecaScript), "CenaPortaDuplaAbrindo", "CenaBiblioteca", 0, 0, 0)]
	[InlineData(typeof(PortaParaCofreScript), "CenaPortaDuplaAbrindo", "CenaSalaCofre", 0, 0, 0)]
	[InlineData(typeof(PortaParaSalaMotorScript), "CenaPortaDuplaAbrindo", "CenaSalaMotor", 0, 0, 0)]
	[InlineData(typeof(PortaMadeiraDulpaBibliotecaScript), "CenaPortaDuplaAbrindo", "CenaSalaPilares", 45.6f, -1.3f, 270)]
	[InlineData(typeof(PortaSaidaSalaCofrescript), "CenaPortaDuplaAbrindo", "CenaSalaPilares", 0.8f, 16.2f, 180)]
	[InlineData(typeof(PortaSalaMotorScript), "CenaPortaDuplaAbrindo", "CenaSalaPilares", -83.1f, -1f, 90)]
	public void PortaLevaAoComodoNaPoseQueNomeia (Type script, string cenaAbrindo, string comodo, float x, float z, float giro) {
		Assert.True(Responder(Jogador(), Comando("Porta", script)));
		Assert.Equal(cenaAbrindo, Application.loadedLevelName);
		
		// The test builds the door and camera itself once the opening scene has loaded.
		CenaPortaAbrindo(out _);
		// The room loads 5 to 7 seconds after those objects exist.
		Assert.InRange(RodarAteCarregar(), 5, 7);
		Assert.Equal(comodo, Application.loadedLevelName);
		
		// A new player in the room takes its starting pose on the first frame.
		Transform jogador = Jogador().transform;
		Engine.Frame(Quadro);
		Assert.Equal(x, jogador.position.x, 3);
		Assert.Equal(z, jogador.position.z, 3);
		// Yaw is compared to whole degrees.
		Assert.Equal(giro, jogador.eulerAngles.y, 0);
	}
	
	[Fact]
	public void PortaGiraDevagarEntre16E21GrausParaEmCameraAvanca () {
		// This value is normally set by the door the player answered; here it is set directly.
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
		Transform porta = CenaPortaAbrindo(out Transform camera);
		Rodar(1);
		// After one second the door is near 196 degrees, and after 1.5 seconds near 198.5, so it
		// turns slowly.
		Assert.InRange(porta.eulerAngles.y, 195.7f, 196.3f);
		Rodar(0.5f);
		Assert.InRange(porta.eulerAngles.y, 198.2f, 198.8f);
		Rodar(3.6f);
		// At 5.1 seconds the camera has not yet moved.
		Assert.Equal(0, camera.position.z);
		
		Assert.True(Rodar(1.5f));
		// The expected z is 54·4 + 0.5·(1+…+54) = 216 + 742.5 = 958.5 steps of 1/60, about 15.975.
		// That is the sum of 54 per-frame steps that each grow by 0.5.
		Assert.Equal((54 * 4 + 0.5f * 54 * 55 / 2) * Quadro, camera.position.z, 3);
		Assert.InRange(porta.eulerAngles.y, 252, 253);
		Assert.Equal("CenaSalaPilares", Application.loadedLevelName);
	}
	
	[Fact]
	public void PortaDaSalaDosPilaresSoAbreComAChave () {
		PlayerScript jogador = Jogador();
		GuiMessageScript trancada = Mensagem<GuiMessageScript>("PortaSalaPilares");
		trancada.Mensagem = "Trancada";
		GuiMessageCommand comando = trancada.gameObject.AddComponent<GuiMessageCommand>();
		comando.KeyCodeResposta = KeyCode.Return;
		comando.Mensagem = "Abrir?";
		comando.style = new GUIStyle();
		trancada.gameObject.AddComponent<PortaEntradaSalaPilaresScript>();
		
		// Without the key, only the locked text is drawn and Return loads nothing.
		Assert.False(Responder(jogador, trancada));
		Assert.Equal("Trancada", GUI.Drawn.Single().content);
		
		GameGlobalVariables.PegouChavePortaSalaPilares = true;
		Rodar(0.1f);
		// With no trigger message over these frames, the text is gone.
		Assert.Empty(GUI.Drawn);
		Assert.True(Responder(jogador, trancada));
		Assert.Equal("CenaPortaDuplaAbrindo", Application.loadedLevelName);
		// With the key, answering loads the double-door scene and stores the pillar room as the
		// next one.
		Assert.Equal("CenaSalaPilares", GameGlobalVariables.CenaCarregarAoAbrirPorta);
	}
}
