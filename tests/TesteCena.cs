using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from an empty engine and the game's first state, and builds the
/// objects that a scene would hold.
/// </summary>
public abstract class TesteCena {
	
	protected const float Quadro = 1 / 60f;
	
	// The scripts' static fields as the game starts (GameGlobalVariables, the keypad's code).
	static readonly (FieldInfo, object)[] estadoInicial = typeof(PlayerScript).Assembly.GetTypes()
		.SelectMany(tipo => tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(campo => !campo.IsLiteral && !campo.IsInitOnly)
		.Select(campo => (campo, campo.GetValue(null))).ToArray();
	
	protected TesteCena () {
		Engine.Reset();
		foreach ((FieldInfo campo, object valor) in estadoInicial)
			campo.SetValue(null, valor);
	}
	
	// Runs frames for the given seconds; true if a level loaded.
	protected static bool Rodar (float segundos, float quadro = Quadro) {
		bool carregou = false;
		for (int i = 0; i < Math.Round(segundos / quadro); i++)
			carregou |= Engine.Frame(quadro);
		return carregou;
	}
	
	// Presses the key for a frame and releases it in the next; true if a level loaded.
	protected static bool Teclar (KeyCode tecla) {
		Input.SetKey(tecla, true);
		Engine.Frame(Quadro);
		Input.SetKey(tecla, false);
		return Engine.Frame(Quadro);
	}
	
	protected static T Criar<T> (string nome) where T : Component, new() {
		return new GameObject(nome).AddComponent<T>();
	}
	
	protected static Component Adicionar (GameObject objeto, Type tipo) {
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null);
	}
	
	protected static Texture2D Textura (string nome, int largura = 32, int altura = 32) {
		Texture2D textura = new Texture2D(largura, altura);
		textura.name = nome;
		return textura;
	}
	
	protected static Camera CameraPrincipal () {
		Camera camera = Criar<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		return camera;
	}
	
	// A message as the scene holds it: a renderer, a trigger and the message, with its style.
	protected static T Mensagem<T> (string nome) where T : GUIMessageBase, new() {
		GameObject objeto = new GameObject(nome);
		objeto.AddComponent<Renderer>();
		objeto.AddComponent<BoxCollider>();
		T mensagem = objeto.AddComponent<T>();
		mensagem.style = new GUIStyle();
		return mensagem;
	}
	
	protected static GuiMessageCommand Comando (string nome, Type script = null) {
		GuiMessageCommand comando = Mensagem<GuiMessageCommand>(nome);
		comando.KeyCodeResposta = KeyCode.Return;
		if (script != null)
			Adicionar(comando.gameObject, script);
		return comando;
	}
	
	// The player prefab: a body with a controller and the player script, and its head.
	protected static PlayerScript Jogador () {
		GameObject jogador = new GameObject("PlayerPreFab");
		jogador.AddComponent<CharacterController>();
		PlayerScript script = jogador.AddComponent<PlayerScript>();
		script.CabecaPlayer = new GameObject("CabecaPlayer");
		return script;
	}
	
	protected static void Entrar (PlayerScript jogador, Component alvo) {
		jogador.gameObject.SendMessage("OnTriggerStay", alvo.GetComponent<Collider>());
	}
	
	// The player walks into the object's trigger and answers with Return; true if a level loaded.
	protected static bool Responder (PlayerScript jogador, Component alvo) {
		Entrar(jogador, alvo);
		return Teclar(KeyCode.Return);
	}
	
	// Runs frames until a level loads; returns the seconds that took.
	protected static float RodarAteCarregar () {
		float inicio = Time.time;
		for (int i = 0; i < 100000; i++)
			if (Engine.Frame(Quadro))
				return Time.time - inicio;
		return float.PositiveInfinity;
	}
}
