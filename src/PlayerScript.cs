/*
 * Acts as a first-person controller. Start locks the cursor and applies any pose the door and
 * keypad scripts left in GameGlobalVariables. While DoUpdate is set, Update turns the body with
 * the mouse, pitches the CabecaPlayer head, and moves the CharacterController. Trigger contacts
 * show or hide the touched object's GUIMessageBase prompt, and walking into the object named Mesa
 * pushes it.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public GameObject CabecaPlayer;
	public Texture2D CartaHallEntrada;	

	CharacterController controller;

	bool pulando;
	bool empurrandoObjecto;
	private float speed = 20f;
	
	private float max_pulo = 4f;
	
	private float speed_GiraCabeca = 90;
	
	private float qtdRotacao;
	
	private float velocidade = 20;
	
	private void Start() 
	{
		Screen.lockCursor = true;
		
		controller = GetComponent<CharacterController>();
		
		PosicionarPlayer();
	}
	
	private void PosicionarPlayer()
	{
		if (GameGlobalVariables.PosicaoAoAbrirPorta != null)
		{
			transform.position = (Vector3)GameGlobalVariables.PosicaoAoAbrirPorta;
			// Clearing the pose makes it apply once, so a scene loaded later without a stored pose
			// keeps the player where that scene places it.
			GameGlobalVariables.PosicaoAoAbrirPorta = null;
		}
		
		if (GameGlobalVariables.RotacaoAoAbrirPorta != null)
		{
			transform.rotation = (Quaternion)GameGlobalVariables.RotacaoAoAbrirPorta;
			GameGlobalVariables.RotacaoAoAbrirPorta = null;
		}
	}
	
	private void Update()
	{
		if (Input.GetMouseButton(0))
		{
			Screen.lockCursor = true;
		}
		
		if (GameGlobalVariables.DoUpdate) 
		{
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + Input.GetAxis("Mouse X"), transform.eulerAngles.z);
			
			float mudanca = 0.0f;
			if (Input.GetAxis("Mouse Y") < 0.0f) 
			{ 
				mudanca = -1.0f * Time.deltaTime;
			} 
			else if (Input.GetAxis("Mouse Y") > 0.0f) 
			{ 
				mudanca =  1.0f * Time.deltaTime;
			}
			
			// The pitch step is -Mouse Y times 90 degrees per second: Mouse Y of 0.5 at 0.02 s per
			// frame changes the head's x angle by -0.9 degrees.
			CabecaPlayer.transform.eulerAngles = new Vector3(
				CabecaPlayer.transform.eulerAngles.x + Input.GetAxis("Mouse Y") * -1 * speed_GiraCabeca * Time.deltaTime
				, CabecaPlayer.transform.eulerAngles.y, CabecaPlayer.transform.eulerAngles.z);
			
			Vector3 targetMoviment = new Vector3(1, 0, 1);
			
			float movimentacaoVertical = (velocidade * Input.GetAxis("Vertical"));
			float movimentacaoHorizontal = (velocidade * Input.GetAxis("Horizontal"));
			
			targetMoviment.z = targetMoviment.z * movimentacaoVertical;
			targetMoviment.x = targetMoviment.x * movimentacaoHorizontal;

			// Jump
			if (Input.GetKeyDown(KeyCode.Space)) {
				pulando = true;
			}
			
			// While pulando is set, 18 units/s upward is added, and 10 is taken off while
			// airborne, so the rise continues at 8 units/s until y reaches max_pulo (4).
			if (pulando) {
				targetMoviment.y += 18;
			}
			
			if (transform.position.y >= max_pulo) pulando = false;
			
			if (!controller.isGrounded) 
			{
				targetMoviment.y -= 10f;
			}
			
			// The vector is built on local axes (z forward, x sideways, 20 units/s at full axis
			// input) and converted to world space before Move.
			targetMoviment = transform.TransformDirection(targetMoviment);
			controller.Move(targetMoviment * Time.deltaTime);
		}
	}
	
	private void OnTriggerStay(Collider other)
	{
		HandleTriggerStay(other);
	}
	
	private void OnTriggerExit(Collider other)
	{
		HandleTriggerExit(other);
	}
	
	private void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.name == "Mesa")
		{			
			hit.gameObject.transform.position += new Vector3(controller.velocity.x, controller.velocity.y, controller.velocity.z) * Time.deltaTime;
			empurrandoObjecto = true;
		}
	}	
	
	private void HandleTriggerExit(Collider other)
	{
		GUIMessageBase guiScript = other.gameObject.GetComponent<GUIMessageBase>();
		if (guiScript != null)
		{
			guiScript.EsconderMensagem();
		}
	}
	
	private void HandleTriggerStay(Collider other)
	{
		GUIMessageBase guiScript = other.gameObject.GetComponent<GUIMessageBase>();
		if (guiScript != null)
		{
			guiScript.ExibirMensagem();
		}
	}
	
	private void OnMouseDown()
	{
		Debug.Log("lockCursor");
		Screen.lockCursor = true;
	}
}
