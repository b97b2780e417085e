using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ItensTests : TesteCena {
	
	static bool Flag (string nome) {
		// GetField gives null for a field that does not exist, so a renamed flag fails here with a
		// NullReferenceException. The field must also be a bool.
		return (bool)typeof(GameGlobalVariables).GetField(nome).GetValue(null);
	}
	
	[Theory]
	[InlineData(typeof(ChavePortaSalaPilaresScript), "PegouChavePortaSalaPilares")]
	[InlineData(typeof(FusivelScript), "PegouFusivel")]
	[InlineData(typeof(PrimeiraChaveScript), "PegouPrimeiraReliquea")]
	[InlineData(typeof(SegundaReliqueaScript), "PegouSegundaReliquea")]
	[InlineData(typeof(TerceiraReliqueaScript), "PegouTerceiraReliquea")]
	[InlineData(typeof(GalaoGasolinaScript), "PegouGalaoGasolina")]
	[InlineData(typeof(CaixaFosforosDcript), "PegouCaixaFosforos")]
	public void ItemPegoSomeAgoraEEmCadaVolta (Type item, string flag) {
		PlayerScript jogador = Jogador();
		Responder(jogador, Comando("Item", item));
		Assert.True(Flag(flag));
		Assert.Null(GameObject.Find("Item"));
		
		// Recreated as if the room were entered again, the item removes itself in the first frame
		// because its flag is already set.
		Comando("Item", item);
		Engine.Frame(Quadro);
		Assert.Null(GameObject.Find("Item"));
	}
	
	[Fact]
	public void TampaDoFusivelSaiAoResponderESomeDepoisDoFusivel () {
		PlayerScript jogador = Jogador();
		Responder(jogador, Comando("Tampa", typeof(CaixaFrenteFusivelScript)));
		Assert.Null(GameObject.Find("Tampa"));
		
		GameGlobalVariables.PegouFusivel = true;
		Comando("Tampa", typeof(CaixaFrenteFusivelScript));
		Engine.Frame(Quadro);
		Assert.Null(GameObject.Find("Tampa"));
	}
	
	// The motor: its message, then its prompt, on one object, and the pool water.
	static GuiMessageScript Motor () {
		GuiMessageScript mensagem = Mensagem<GuiMessageScript>("Motor");
		mensagem.Mensagem = "Falta o fusivel";
		GuiMessageCommand comando = mensagem.gameObject.AddComponent<GuiMessageCommand>();
		comando.KeyCodeResposta = KeyCode.Return;
		comando.style = new GUIStyle();
		mensagem.gameObject.AddComponent<MotorScript>().AguaPiscina = new GameObject("AguaPiscina");
		return mensagem;
	}
	
	[Fact]
	public void MotorLigaComOFusivelEBaixaAAgua () {
		PlayerScript jogador = Jogador();
		GuiMessageScript motor = Motor();
		Responder(jogador, motor);
		Assert.False(GameGlobalVariables.MotorLigado);
		// Without the fuse, only the motor's message is drawn and the motor stays off.
		Assert.Equal("Falta o fusivel", GUI.Drawn.Single().content);
		
		GameGlobalVariables.PegouFusivel = true;
		Engine.Frame(Quadro);
		Responder(jogador, motor);
		Assert.True(GameGlobalVariables.MotorLigado);
		Transform agua = GameObject.Find("AguaPiscina").transform;
		Rodar(1);
		// One second after the motor starts, the water is near y -3.
		Assert.InRange(agua.position.y, -3.1f, -2.9f);
		
		Application.LoadLevel("CenaSalaMotor");
		Engine.Frame(Quadro);
		motor = Motor();
		Engine.Frame(Quadro);
		// Back in the motor room with the motor on, the message components and the water are gone.
		Assert.Null(motor.GetComponent<GUIMessageBase>());
		Assert.Null(GameObject.Find("AguaPiscina"));
	}
	
	static GuiMessageCommand Estante () {
		GuiMessageCommand estante = Comando("EstanteLivrosDuplaSecreta", typeof(EstanteLivrosSecretaScript));
		estante.gameObject.AddComponent<ParticleRenderer>();
		Engine.Frame(Quadro);
		return estante;
	}
	
	[Fact]
	public void EstanteQueimaDezSegundosComFosforoEGasolina () {
		// The shelf's message depends on which of matches and gasoline the player holds: neither,
		// matches only, gasoline only.
		Assert.Equal("Esta estante eh diferente. Se eu pudesse remove-la...", Estante().Mensagem);
		GameGlobalVariables.PegouCaixaFosforos = true;
		Assert.Equal("Se eu tivesse um pouco de gasolina ...", Estante().Mensagem);
		GameGlobalVariables.PegouCaixaFosforos = false;
		GameGlobalVariables.PegouGalaoGasolina = true;
		Assert.Equal("Se eu tivesse alguns fosforos ...", Estante().Mensagem);
		Engine.Reset();
		
		GameGlobalVariables.PegouCaixaFosforos = true;
		PlayerScript jogador = Jogador();
		GuiMessageCommand estante = Estante();
		Assert.Equal("Usar fosforo e gasolina?", estante.Mensagem);
		ParticleRenderer chamas = estante.GetComponent<ParticleRenderer>();
		Assert.False(chamas.enabled);
		Responder(jogador, estante);
		Assert.True(chamas.enabled);
		// The fire burns for 10 s: the shelf is still there at 9.9 s and gone by 10.1 s.
		Rodar(9.9f);
		Assert.NotNull(GameObject.Find("EstanteLivrosDuplaSecreta"));
		Rodar(0.2f);
		Assert.Null(GameObject.Find("EstanteLivrosDuplaSecreta"));
		Assert.True(GameGlobalVariables.BotouFogoEstante);
		
		// Once burned, the shelf removes itself again when the room is rebuilt.
		Estante();
		Assert.Null(GameObject.Find("EstanteLivrosDuplaSecreta"));
	}
	
	// The dome with the master key: its prompt, the cover and the key.
	static GuiMessageCommand Cupula () {
		new GameObject("TampaCupula");
		new GameObject("Chave");
		GuiMessageCommand cupula = Comando("ChaveMestre", typeof(ChaveMestreScript));
		Engine.Frame(Quadro);
		return cupula;
	}
	
	[Fact]
	public void ChaveMestraPedeAsTresReliquiasTiraATampaEDepoisAChave () {
		PlayerScript jogador = Jogador();
		GuiMessageCommand cupula = Cupula();
		Assert.Equal("Precisa-se de tres reliquias para obter a chave", cupula.Mensagem);
		// With fewer than three relics, answering leaves the cover in place.
		Responder(jogador, cupula);
		Assert.NotNull(GameObject.Find("TampaCupula"));
		Engine.Reset();
		
		GameGlobalVariables.PegouPrimeiraReliquea = GameGlobalVariables.PegouSegundaReliquea = GameGlobalVariables.PegouTerceiraReliquea = true;
		jogador = Jogador();
		cupula = Cupula();
		Responder(jogador, cupula);
		Assert.Null(GameObject.Find("TampaCupula"));
		Assert.NotNull(GameObject.Find("Chave"));
		Assert.Equal("Deseja pegar a chave mestra?", cupula.Mensagem);
		// A second Return on the new prompt takes the key.
		Teclar(KeyCode.Return);
		Assert.Null(GameObject.Find("Chave"));
		Assert.True(GameGlobalVariables.PegouChaveMestra);
		Engine.Reset();
		
		// Once the key is taken, the dome is rebuilt without its cover or its key.
		Cupula();
		Assert.Null(GameObject.Find("TampaCupula"));
		Assert.Null(GameObject.Find("Chave"));
	}
	
	[Fact]
	public void SaidaSoAbreComAChaveMestra () {
		// Without the master key, answering loads no level.
		Assert.False(Responder(Jogador(), Comando("PortaSaida", typeof(PortaSaidaScript))));
		Engine.Reset();
		
		GameGlobalVariables.PegouChaveMestra = true;
		GuiMessageCommand saida = Mensagem<GuiMessageCommand>("PortaSaida");
		saida.gameObject.AddComponent<PortaSaidaScript>();
		Assert.True(Responder(Jogador(), saida));
		Assert.Equal("Abrir Porta?", saida.Mensagem);
		Assert.Equal("CenaGameVencido", Application.loadedLevelName);
	}
}
