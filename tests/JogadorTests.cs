/*
 * Tests the player script on a frame-stepped engine: its starting pose, walking, pushing, mouse
 * look, jumping and cursor lock. It also tests how message and command objects show text and fire
 * their answer while the player stands in their trigger. Each test builds its objects through the
 * base class helpers, steps frames, and checks transforms, counters and the GUI calls recorded in
 * GUI.Drawn.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class JogadorTests : TesteCena {
	
	[Fact]
	public void JogadorComecaNaPoseOlhaAndaPulaEEmpurraAMesa () {
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(1, 0, 2);
		// The quaternion (0, 1, 0, 0) is a half turn about y, so the body's yaw becomes 180. Both
		// stored values are used on the first frame and then left null.
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0, 1, 0, 0);
		PlayerScript jogador = Jogador();
		Transform corpo = jogador.transform;
		Engine.Frame(Quadro);
		Assert.True(Screen.lockCursor);
		Assert.Null(GameGlobalVariables.PosicaoAoAbrirPorta);
		Assert.Null(GameGlobalVariables.RotacaoAoAbrirPorta);
		Assert.Equal(180, corpo.eulerAngles.y, 2);
		
		Input.SetAxis("Vertical", 1);
		Rodar(1);
		// The body faces 180, so one second of full forward input moves z from 2 to -18, a speed
		// of 20 per second, and x does not change.
		Assert.Equal(2 - 20, corpo.position.z, 2);
		Assert.Equal(1, corpo.position.x, 2);
		
		GameObject mesa = new GameObject("Mesa");
		jogador.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(mesa));
		// A single hit moves the table by one frame of that speed, -20 × 1/60 on z.
		Assert.Equal(-20 * Quadro, mesa.transform.position.z, 3);
		
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Mouse X", 10);
		Input.SetAxis("Mouse Y", 1);
		Engine.Frame(Quadro);
		// A Mouse X of 10 turns the body from 180 to 190 in one frame. A Mouse Y of 1 tilts only
		// the head, to 358.5, which is -1.5 degrees.
		Assert.Equal(new Vector3(0, 190, 0), corpo.eulerAngles with { y = MathF.Round(corpo.eulerAngles.y, 3) });
		Assert.Equal(358.5f, jogador.CabecaPlayer.transform.eulerAngles.x, 3);
		
		Input.SetAxis("Mouse X", 0);
		Input.SetAxis("Mouse Y", 0);
		Teclar(KeyCode.Space);
		float altura = 0;
		// 120 frames make two seconds, enough to rise to a peak between 4 and 4.3 and land back at
		// exactly 0.
		for (int i = 0; i < 120; i++) {
			Engine.Frame(Quadro);
			altura = MathF.Max(altura, corpo.position.y);
		}
		Assert.InRange(altura, 4, 4.3f);
		Assert.Equal(0, corpo.position.y);
		
		Screen.lockCursor = false;
		// A left click locks the cursor again after it was unlocked.
		Input.SetMouseButton(0, true);
		Engine.Frame(Quadro);
		Assert.True(Screen.lockCursor);
	}
	
	[Fact]
	public void MensagemApareceNoGatilhoERespostaDisparaUmaVez () {
		GUIStyle estilo = Criar<StyleGameObjectScript>("StyleGameObject").Style = new GUIStyle();
		PlayerScript jogador = Jogador();
		GuiMessageCommand porta = Comando("Porta");
		porta.Mensagem = "Abrir?";
		porta.MessangemResposta = "Sim";
		int respostas = 0;
		porta.OnClickResposta += () => respostas++;
		GUIPreviewTextureCommand carta = Mensagem<GUIPreviewTextureCommand>("Carta");
		carta.Textura = Textura("CartaHallEntrada", 200, 100);
		carta.MesangemResposta = "Fechar";
		Engine.Frame(Quadro);
		// On the first frame the command takes its style from the StyleGameObject's script.
		Assert.Same(estilo, porta.style);
		
		Entrar(jogador, carta);
		// Both triggers were entered, so both messages draw, and Return fires the door's answer
		// once without loading a level. Each label is centred on x 512: 488 + 48/2 and 412 +
		// 200/2.
		Assert.False(Responder(jogador, porta));
		Assert.Equal(1, respostas);
		Assert.Equal(new[] {
			"label Abrir? (488, 374, 48, 30)",
			"label Sim (500, 394, 24, 30)",
			"label CartaHallEntrada (412, 334, 200, 110)",
			"label Fechar (488, 454, 48, 20)" }, GUI.Drawn.Select(d => d.ToString()));
		
		jogador.gameObject.SendMessage("OnTriggerExit", porta.GetComponent<Collider>());
		Application.LoadLevel("CenaEntradaHall");
		Engine.Frame(Quadro);
		// The style object survives a level load.
		Assert.NotNull(GameObject.Find("StyleGameObject"));
	}
	
	[Fact]
	public void MensagemEscondidaOuInvisivelNaoResponde () {
		PlayerScript jogador = Jogador();
		GuiMessageCommand porta = Comando("Porta");
		int respostas = 0;
		porta.OnClickResposta += () => respostas++;
		Engine.Frame(Quadro);
		
		// Pressing Return outside any trigger does nothing.
		Teclar(KeyCode.Return);
		porta.renderer.enabled = false;
		// While its renderer is off, the command neither answers nor draws.
		Responder(jogador, porta);
		Assert.Equal(0, respostas);
		Assert.Empty(GUI.Drawn);
		
		porta.renderer.enabled = true;
		Responder(jogador, porta);
		jogador.gameObject.SendMessage("OnTriggerExit", porta.GetComponent<Collider>());
		// Once the player has left the trigger, Return no longer answers and nothing is drawn, so
		// the count stays at the one answer given just before.
		Teclar(KeyCode.Return);
		Assert.Equal(1, respostas);
		Assert.Empty(GUI.Drawn);
	}
}
