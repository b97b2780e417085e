using System.Linq;
using UnityEngine;
using Xunit;

public class CadeadosTests : TesteCena {
	
	// CenaInformaSenha: the display's style, the click sound, a button a digit and the enter button.
	static void Teclado () {
		// The keypad scene needs the display style, the click sound, the ten digit buttons 0 to 9
		// and the enter button.
		Criar<StyleDisplayScript>("StyleDisplay").StyleDigito = new GUIStyle();
		Criar<AudioSource>("AudioClick").gameObject.AddComponent<AudioClickScript>();
		for (int digito = 0; digito <= 9; digito++) {
			GameObject botao = new GameObject("Digito" + digito);
			botao.AddComponent<Renderer>();
			botao.AddComponent<DigitoScript>().ValorDigito = digito.ToString();
		}
		Criar<Renderer>("DigitoEnter").gameObject.AddComponent<Digito_EnterScript>();
		Engine.Frame(Quadro);
	}
	
	// Hovers each button in turn and clicks it; true if a level loaded.
	static bool Clicar (string botoes) {
		bool carregou = false;
		foreach (string botao in botoes.Split(' ')) {
			// Each click takes two frames, press then release. The button is looked up again
			// afterwards because a load may have removed it.
			GameObject.Find(botao).SendMessage("OnMouseOver");
			Input.SetMouseButton(0, true);
			Engine.Frame(Quadro);
			Input.SetMouseButton(0, false);
			// Only the release frame of the last button decides the result.
			carregou = Engine.Frame(Quadro);
			GameObject.Find(botao)?.SendMessage("OnMouseExit");
		}
		return carregou;
	}
	
	static string Botoes (string codigo) {
		// Example: "27" becomes "Digito2 Digito7".
		return string.Join(" ", codigo.Select(c => "Digito" + c));
	}
	
	// A lock as the room holds it: a renderer whose third material is the display, and its prompt.
	static GuiMessageCommand Cadeado (System.Type script) {
		GuiMessageCommand cadeado = Comando("Cadeado");
		// The display is material index 2, so fewer than three materials leaves no display to
		// colour.
		cadeado.renderer.materials = new[] { new Material(), new Material(), new Material() };
		Adicionar(cadeado.gameObject, script);
		return cadeado;
	}
	
	// The room loads with the lock, its door and the code last typed; gives the door if it stays.
	static GameObject Carregar (System.Type script, string porta, string codigo) {
		GameGlobalVariables.SenhaDigitada = codigo;
		Cadeado(script);
		new GameObject(porta);
		Engine.Frame(Quadro);
		return GameObject.Find(porta);
	}
	
	[Fact]
	public void TecladoJuntaOsDigitosEVoltaUmaVez () {
		GameGlobalVariables.CenaVoltarDepoisDigitarSenha = "CenaSalaPilares";
		Teclado();
		
		Assert.False(Clicar(Botoes("27")));
		Assert.Equal("27", GameGlobalVariables.SenhaDigitada);
		Assert.True(GameObject.Find("AudioClick").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("label 27 (160, 50, 450, 100)", GUI.Drawn.Distinct().Single().ToString());
		// A click with no button hovered must not add a digit.
		Input.SetMouseButton(0, true);
		Engine.Frame(Quadro);
		Input.SetMouseButton(0, false);
		Engine.Frame(Quadro);
		Assert.Equal("27", GameGlobalVariables.SenhaDigitada);
		
		Assert.True(Clicar("DigitoEnter"));
		Assert.True(Screen.lockCursor);
		Assert.Equal("CenaSalaPilares", Application.loadedLevelName);
		// Back on the keypad, enter alone must not load the room a second time.
		Teclado();
		Assert.False(Clicar("DigitoEnter"));
	}
	
	[Fact]
	public void TecladoIgnoraODecimoPrimeiroDigito () {
		Teclado();
		// Eleven digits typed, only the first ten kept.
		Clicar(Botoes("12345678901"));
		Assert.Equal("1234567890", GameGlobalVariables.SenhaDigitada);
	}
	
	[Fact]
	public void GradeAbreComOCodigo2272 () {
		PlayerScript jogador = Jogador();
		GuiMessageCommand cadeado = Cadeado(typeof(CadeadoDigitalScript));
		new GameObject("Grade");
		// The display alternates: green at 0.55 s, red 0.5 s later.
		Rodar(0.55f);
		Assert.Equal(new Color(0, 255, 0), cadeado.renderer.materials[2].color);
		Rodar(0.5f);
		Assert.Equal(new Color(255, 0, 0), cadeado.renderer.materials[2].color);
		
		Assert.True(Responder(jogador, cadeado));
		Assert.Equal("CenaInformaSenha", Application.loadedLevelName);
		Assert.False(Screen.lockCursor);
		Teclado();
		Assert.True(Clicar(Botoes("2272") + " DigitoEnter"));
		Assert.Equal("CenaSalaPilares", Application.loadedLevelName);
		
		jogador = Jogador();
		cadeado = Cadeado(typeof(CadeadoDigitalScript));
		new GameObject("Grade");
		// With "2272" still stored from the keypad, reloading the room removes the gate and the
		// prompt, turns the display green and places the player at x 33.8, z -5.1.
		Rodar(1.1f);
		Assert.Null(GameObject.Find("Grade"));
		Assert.Null(cadeado.GetComponent<GuiMessageCommand>());
		Assert.Equal(new Color(0, 255, 0), cadeado.renderer.materials[2].color);
		Assert.Equal(new[] { 33.8f, -5.1f }, new[] { jogador.transform.position.x, jogador.transform.position.z });
		
		// The keypad used for the safe leaves the gate open.
		Assert.Null(Carregar(typeof(CadeadoDigitalScript), "Grade", "596728"));
	}
	
	[Fact]
	public void GradeFicaFechadaComOCodigoErrado () {
		Assert.NotNull(Carregar(typeof(CadeadoDigitalScript), "Grade", "2273"));
	}
	
	[Fact]
	public void CofreAbreComOCodigo596728 () {
		GuiMessageCommand cadeado = Cadeado(typeof(CadeadoDigitalCofreScript));
		new GameObject("PortaCofre");
		BoxCollider reliquea = Criar<BoxCollider>("SegundaReliquea"), fosforos = Criar<BoxCollider>("CaixaFosforos");
		Engine.Frame(Quadro);
		// The relic and the matches cannot be picked up while the safe is shut.
		Assert.False(reliquea.enabled || fosforos.enabled);
		
		// The right code is stored first and the room then loads again with it.
		GameGlobalVariables.SenhaDigitada = "596728";
		Application.LoadLevel("CenaSalaCofre");
		Engine.Frame(Quadro);
		cadeado = Cadeado(typeof(CadeadoDigitalCofreScript));
		new GameObject("PortaCofre");
		reliquea = Criar<BoxCollider>("SegundaReliquea");
		fosforos = Criar<BoxCollider>("CaixaFosforos");
		Engine.Frame(Quadro);
		Assert.Null(GameObject.Find("PortaCofre"));
		Assert.Null(cadeado.GetComponent<GuiMessageCommand>());
		Assert.True(reliquea.enabled && fosforos.enabled);
		
		// The keypad used for the gate leaves the safe open.
		Assert.Null(Carregar(typeof(CadeadoDigitalCofreScript), "PortaCofre", "2272"));
	}
}
