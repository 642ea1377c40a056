/*
 * Drives the challenge-selection menu. On start it sets every bronze, silver and gold cup to the
 * disabled material, recolours each cup whose PlayerPrefs flag is "true", and gives unlocked
 * challenge squares their own materials. Each frame it watches touches for a long press on a
 * button. A long press on Boton_1, or on Boton_n when the bronze cup of challenge n-1 is earned,
 * shows the loading GUI, writes a circuit and challenge number into VariablesGlobales and starts
 * CargarEscena. CargarEscena plays the button sound, waits one second and loads the information
 * scene, guarded by a flag so that only the first run acts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ManejadorBotonesMenuDesafios : MonoBehaviour
{
    private GameObject ObjetoTextoLoading;

    public Material MaterialBronceActivado;

    public Material MaterialPlataActivado;

    public Material MaterialOroActivado;

    public Material MaterialCopaDesactivada;

    /// <summary>
    /// ArrayCopasBronce, ArrayCopasPlata and ArrayCopasOro are indexed by challenge number minus
    /// one. The loops below read indices 0 to 31 of each, so each array needs at least 32 entries.
    /// </summary>
    public GameObject[] ArrayCopasBronce;

    public GameObject[] ArrayCopasPlata;

    public GameObject[] ArrayCopasOro;

    /// <summary>
    /// Indexed like the cup arrays, by challenge number minus one. Only indices 1 to 31 are ever
    /// restyled in this class, so index 0 keeps whatever material the scene gives it.
    /// </summary>
    public GameObject[] ArrayCuadrosDesafios;

    /// <summary>
    /// Parallel to ArrayCuadrosDesafios: once the square at index i is unlocked, it receives the
    /// material at the same index.
    /// </summary>
    public Material[] ArrayMaterialesCuadrosDesafios;

    private GUILoading ScriptGUILoading;

    /// <summary>
    /// True once the current touch has stayed still past its deadline. A raycast hit can start a
    /// challenge only while this is true.
    /// </summary>
    private bool PulsacionLargaDuracion;

    /// <summary>
    /// The Time.time value after which a stationary touch counts as a long press. It is set to 0.3
    /// seconds after the touch began.
    /// </summary>
    private float TiempoPulsacionLargaDuracion;

    private AudioSource EfectoSonidoBoton;

    /// <summary>
    /// Set by the first CargarEscena run. Later runs, started by further frames of the same press,
    /// then do nothing.
    /// </summary>
    private bool CargandoEscena;

    public virtual void Awake()
    {
        // Both components are looked up on this same GameObject. Update and CargarEscena use them
        // directly, so the object must carry a GUILoading and an AudioSource.
        this.ScriptGUILoading = (GUILoading)base.GetComponent("GUILoading");
        this.EfectoSonidoBoton = base.GetComponent(typeof(AudioSource)) as AudioSource;
    }

    public virtual void Start()
    {
        // Resets all 96 cups to the disabled material first, so the next call only has to paint
        // the earned ones; this order matters because the later passes only overwrite.
        this.EstablecerAparienciaLogrosDesactivados();
        this.EstablecerLogrosConseguidos();
        this.EstablecerAparienciaCuadrosDesafio();
    }

    public virtual void Update()
    {
        RaycastHit raycastHit;
        // Every active touch is handled in turn, so with several fingers down they all share the
        // single deadline and the single long-press flag.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                // Each new touch restarts the timer. For example, a touch that begins at Time.time
                // 10.0 becomes a long press only once it is reported Stationary at a time later
                // than 10.3.
                this.TiempoPulsacionLargaDuracion = Time.time + 0.3f;
                this.PulsacionLargaDuracion = false;
            }
            else if (Input.GetTouch(i).phase == TouchPhase.Stationary && this.TiempoPulsacionLargaDuracion < Time.time)
            {
                this.PulsacionLargaDuracion = true;
            }
            // The ray runs from the main camera through the touch point, and the very large
            // distance lets it reach any button in the scene.
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            // A launch needs both a collider hit and an established long press. A short tap, a
            // press still waiting for its deadline, or a touch that misses every collider falls to
            // the else branch below.
            if (Physics.Raycast(ray, out raycastHit, 1000000f) && this.PulsacionLargaDuracion)
            {
                // Buttons are matched by GameObject name. Boton_1 has no prerequisite. Every later
                // Boton_n also needs the PlayerPrefs key CopaBronceDesafio_{n-1}_Conseguida to
                // hold exactly the string "true", so a press on a locked button does nothing.
                if (raycastHit.collider.gameObject.name == "Boton_1")
                {
                    // Each branch does the same three steps: show the loading overlay, publish the
                    // circuit and challenge number to VariablesGlobales for the next scene, and
                    // begin the delayed load of ESCENA_INTERMEDIA_INFORMACION.
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_1";
                    VariablesGlobales.Desafio = 1;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_2" && PlayerPrefs.GetString("CopaBronceDesafio_1_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_2";
                    VariablesGlobales.Desafio = 2;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_3" && PlayerPrefs.GetString("CopaBronceDesafio_2_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_3";
                    VariablesGlobales.Desafio = 3;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_4" && PlayerPrefs.GetString("CopaBronceDesafio_3_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_4";
                    VariablesGlobales.Desafio = 4;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_5" && PlayerPrefs.GetString("CopaBronceDesafio_4_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_5";
                    VariablesGlobales.Desafio = 5;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_6" && PlayerPrefs.GetString("CopaBronceDesafio_5_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_6";
                    VariablesGlobales.Desafio = 6;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_7" && PlayerPrefs.GetString("CopaBronceDesafio_6_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_7";
                    VariablesGlobales.Desafio = 7;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_8" && PlayerPrefs.GetString("CopaBronceDesafio_7_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_8";
                    VariablesGlobales.Desafio = 8;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_9" && PlayerPrefs.GetString("CopaBronceDesafio_8_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    // From Boton_9 on, the circuit no longer matches the challenge number. Here
                    // challenge 9 reuses CIRCUITO_1, and the pairings that follow are set branch
                    // by branch rather than by a formula.
                    VariablesGlobales.Circuito = "CIRCUITO_1";
                    VariablesGlobales.Desafio = 9;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_10" && PlayerPrefs.GetString("CopaBronceDesafio_9_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_4";
                    VariablesGlobales.Desafio = 10;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_11" && PlayerPrefs.GetString("CopaBronceDesafio_10_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_7";
                    VariablesGlobales.Desafio = 11;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_12" && PlayerPrefs.GetString("CopaBronceDesafio_11_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_2";
                    VariablesGlobales.Desafio = 12;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_13" && PlayerPrefs.GetString("CopaBronceDesafio_12_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_3";
                    VariablesGlobales.Desafio = 13;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_14" && PlayerPrefs.GetString("CopaBronceDesafio_13_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_5";
                    VariablesGlobales.Desafio = 14;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_15" && PlayerPrefs.GetString("CopaBronceDesafio_14_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_6";
                    VariablesGlobales.Desafio = 15;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_16" && PlayerPrefs.GetString("CopaBronceDesafio_15_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_8";
                    VariablesGlobales.Desafio = 16;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_17" && PlayerPrefs.GetString("CopaBronceDesafio_16_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_3";
                    VariablesGlobales.Desafio = 17;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_18" && PlayerPrefs.GetString("CopaBronceDesafio_17_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_4";
                    VariablesGlobales.Desafio = 18;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_19" && PlayerPrefs.GetString("CopaBronceDesafio_18_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_6";
                    VariablesGlobales.Desafio = 19;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_20" && PlayerPrefs.GetString("CopaBronceDesafio_19_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_2";
                    VariablesGlobales.Desafio = 20;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_21" && PlayerPrefs.GetString("CopaBronceDesafio_20_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_1";
                    VariablesGlobales.Desafio = 21;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_22" && PlayerPrefs.GetString("CopaBronceDesafio_21_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_5";
                    VariablesGlobales.Desafio = 22;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_23" && PlayerPrefs.GetString("CopaBronceDesafio_22_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_7";
                    VariablesGlobales.Desafio = 23;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_24" && PlayerPrefs.GetString("CopaBronceDesafio_23_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_8";
                    VariablesGlobales.Desafio = 24;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_25" && PlayerPrefs.GetString("CopaBronceDesafio_24_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_1";
                    VariablesGlobales.Desafio = 25;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_26" && PlayerPrefs.GetString("CopaBronceDesafio_25_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_2";
                    VariablesGlobales.Desafio = 26;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_27" && PlayerPrefs.GetString("CopaBronceDesafio_26_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_3";
                    VariablesGlobales.Desafio = 27;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_28" && PlayerPrefs.GetString("CopaBronceDesafio_27_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_4";
                    VariablesGlobales.Desafio = 28;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_29" && PlayerPrefs.GetString("CopaBronceDesafio_28_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_5";
                    VariablesGlobales.Desafio = 29;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_30" && PlayerPrefs.GetString("CopaBronceDesafio_29_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_6";
                    VariablesGlobales.Desafio = 30;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_31" && PlayerPrefs.GetString("CopaBronceDesafio_30_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_7";
                    VariablesGlobales.Desafio = 31;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
                else if (raycastHit.collider.gameObject.name == "Boton_32" && PlayerPrefs.GetString("CopaBronceDesafio_31_Conseguida", "false") == "true")
                {
                    this.ScriptGUILoading.ActivarLoading();
                    VariablesGlobales.Circuito = "CIRCUITO_8";
                    VariablesGlobales.Desafio = 32;
                    base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
                }
            }
            else
            {
                // Clears the long-press flag when the press did not hit anything. A launch then
                // needs a new stationary check past the deadline on a later frame.
                this.PulsacionLargaDuracion = false;
            }
        }
    }

    public virtual void EstablecerAparienciaLogrosDesactivados()
    {
        // Runs i from 1 to 32 and uses i - 1 as the index, matching the 1-based challenge numbers
        // used in the PlayerPrefs keys.
        for (int i = 1; i < 33; i++)
        {
            this.ArrayCopasBronce[i - 1].renderer.material = this.MaterialCopaDesactivada;
            this.ArrayCopasPlata[i - 1].renderer.material = this.MaterialCopaDesactivada;
            this.ArrayCopasOro[i - 1].renderer.material = this.MaterialCopaDesactivada;
        }
    }

    /// <summary>
    /// Builds one PlayerPrefs key per challenge and per cup, for example
    /// CopaPlataDesafio_5_Conseguida for the silver cup of challenge 5. When the stored string is
    /// "true", it paints array entry 4 with the matching active material. A missing key defaults to
    /// "false" and keeps the disabled look set by the previous pass.
    /// </summary>
    public virtual void EstablecerLogrosConseguidos()
    {
        string text = null;
        for (int i = 1; i < 33; i++)
        {
            text = "CopaBronceDesafio_" + i + "_Conseguida";
            if (PlayerPrefs.GetString(text, "false") == "true")
            {
                this.ArrayCopasBronce[i - 1].renderer.material = this.MaterialBronceActivado;
            }
        }
        for (int i = 1; i < 33; i++)
        {
            text = "CopaPlataDesafio_" + i + "_Conseguida";
            if (PlayerPrefs.GetString(text, "false") == "true")
            {
                this.ArrayCopasPlata[i - 1].renderer.material = this.MaterialPlataActivado;
            }
        }
        for (int i = 1; i < 33; i++)
        {
            text = "CopaOroDesafio_" + i + "_Conseguida";
            if (PlayerPrefs.GetString(text, "false") == "true")
            {
                this.ArrayCopasOro[i - 1].renderer.material = this.MaterialOroActivado;
            }
        }
    }

    /// <summary>
    /// Unlocks challenge squares from bronze results: the bronze cup of challenge i restyles square
    /// index i, which under the challenge-minus-one indexing is challenge i + 1. For i = 3, an
    /// earned CopaBronceDesafio_3_Conseguida gives ArrayCuadrosDesafios[3] the material
    /// ArrayMaterialesCuadrosDesafios[3].
    /// </summary>
    public virtual void EstablecerAparienciaCuadrosDesafio()
    {
        string text = null;
        for (int i = 1; i < 33; i++)
        {
            text = "CopaBronceDesafio_" + i + "_Conseguida";
            // The i < 32 test stops at i = 31, so index 32 is never read, and the bronze cup of
            // challenge 32 restyles nothing here.
            if (PlayerPrefs.GetString(text, "false") == "true" && i < 32)
            {
                this.ArrayCuadrosDesafios[i].renderer.material = this.ArrayMaterialesCuadrosDesafios[i];
            }
        }
    }

    /// <summary>
    /// Started once per frame for as long as a long press stays on an unlocked button, so one press
    /// may start it many times.
    /// </summary>
    public virtual IEnumerator CargarEscena(string NombreEscena)
    {
        if (!this.CargandoEscena)
        {
            this.CargandoEscena = true;
            // Plays the clip assigned to the AudioSource once at full volume. The one-second wait
            // that follows lets it be heard before the scene is replaced.
            this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1f);
            yield return new WaitForSeconds(1f);
            // CargandoEscena is never set back to false. Loading a level replaces this menu's
            // scene, so only one load happens per menu visit.
            Application.LoadLevel(NombreEscena);
        }
    }
}
