/*
 * Animates a candle billboard each frame. Every 0.075 seconds it steps the material's texture
 * offset through five frames of a sprite strip, and it turns the object toward the main camera
 * while forcing X rotation to -90. It also flickers the light by small random steps within a band.
 */
using UnityEngine;

public class VelaMesaScript : MonoBehaviour {
    public bool DevePiscar = true;
    public Material _material;
    public Light luzVela;

    /// <summary>
    /// Horizontal start of each frame in the strip; each frame is drawn 0.145 of the texture wide.
    /// </summary>
    private float[] offSetVela = new float[] { 0f, 0.22f, 0.44f, 0.6599999f, 0.86f };
    private float xxx;
    private float timeUltimoSpriteTrocado;
    private float delayEntreSprite = 0.075f;
    private int dxOffSetVela;
    private float modfIntensidadeLuzVela;
	// Use this for initialization
	void Start () {
        timeUltimoSpriteTrocado = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        if ((Time.time - timeUltimoSpriteTrocado) > delayEntreSprite)
        {
            _material.mainTextureOffset = new Vector2(offSetVela[dxOffSetVela], 0f);
            _material.mainTextureScale = new Vector2(0.145f, 1f);
            dxOffSetVela = dxOffSetVela + 1;
            // Wraps after index 4 back to frame 0, giving a five-frame loop.
            if (dxOffSetVela > (offSetVela.Length - 1))
            {
                dxOffSetVela = 0;
            }
            timeUltimoSpriteTrocado = Time.time;
        }

        if (this.transform == null) return;
        if (Camera.mainCamera == null) return;

        this.transform.LookAt(Camera.mainCamera.transform.position);
        this.transform.eulerAngles = new Vector3(-90, this.transform.eulerAngles.y, this.transform.eulerAngles.z);

        ObterIntensidadeLuzVela();
        if (DevePiscar)
        {
            // A step is applied only if the result stays strictly between 0.3 and 0.5; for example
            // 0.48 + 0.03 = 0.51 is rejected and the intensity stays put that frame.
            if ((luzVela.intensity + modfIntensidadeLuzVela) > 0.3f && (luzVela.intensity + modfIntensidadeLuzVela) < 0.5f)
            {
                luzVela.intensity = luzVela.intensity + modfIntensidadeLuzVela;
            }
        }
        else {
            luzVela.intensity = 0.5f;
        }
	}

    /// <summary>
    /// Alternates the sign on each call, with magnitude random from 0 to 0.05: a positive previous
    /// value gives a negative new one, and zero or negative gives a positive one.
    /// </summary>
    void ObterIntensidadeLuzVela()
    {
        float valor = UnityEngine.Random.Range(0f, 0.05f);
        if(modfIntensidadeLuzVela > 0f)        
        {           
            modfIntensidadeLuzVela  = -valor;            
        }
        else
        {
            modfIntensidadeLuzVela = valor;
        }
        
    }
}
