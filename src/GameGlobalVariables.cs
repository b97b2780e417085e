/*
 * Static game state that outlives scene loads: progress flags, the scene and pose to use after a
 * door opens, and the keypad buffer.
 */
using UnityEngine;

static class GameGlobalVariables {
	
    public static bool DoUpdate = true;

	public static bool PegouChavePortaSalaPilares = false;
	
	public static bool PegouFusivel = false;
	
	public static bool PegouPrimeiraReliquea = false;
	
	public static bool PegouSegundaReliquea = false;
	
	public static bool PegouTerceiraReliquea = false;
	
	/// <summary>
	/// Read by GirarPortaDireitaScript, which loads this scene once the door animation ends.
	/// </summary>
	public static string CenaCarregarAoAbrirPorta = string.Empty;
	
	public static bool MotorLigado = false;
	
	public static bool AguaPiscinaBombeada = false;
	
	public static Vector3? PosicaoAoAbrirPorta = null;
	
	public static Quaternion? RotacaoAoAbrirPorta = null;
	
	public static bool SenhaGradeCorreta = false;
	
	/// <summary>
	/// Written by DigitoScript on each accepted key press, and reset to empty when a keypad starts.
	/// </summary>
	public static string SenhaDigitada = string.Empty;
	
	public static string SenhaGrade = "2272";
	
	public static bool SenhaCofreCorreta = false;
	
	public static string SenhaCofreDigitada = string.Empty;
	
	public static string SenhaCofre = "596728";
	
	public static bool PortaCofreRemovida = false;
	
	public static bool LigouInterruptorCofre = true;
	
	/// <summary>
	/// Null means no return scene. Digito_EnterScript loads the stored scene on confirm and then
	/// sets this back to null.
	/// </summary>
	public static string CenaVoltarDepoisDigitarSenha = null;
	
	
	public static bool PegouGalaoGasolina = false;
	
	public static bool PegouCaixaFosforos = false;
	
	public static bool BotouFogoEstante = false;
	
	public static bool TirouTampaChaveMestra = false;
	
	public static bool PegouChaveMestra = false;
}
