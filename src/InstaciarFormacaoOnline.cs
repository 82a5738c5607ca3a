/*
 * Spawns the left and right paddles and the goalkeeper once at their anchor objects and parents
 * each one to its anchor. It then disables the PalhetaL and PalhetaR components on the spawned
 * paddles, so those components do not run.
 */
using UnityEngine;

public class InstaciarFormacaoOnline : MonoBehaviour
{
    [Header("Time Player")]
    public GameObject posPL;
    public GameObject palhetaL;
    private string pLeftInstanciar;


    public GameObject posPR;
    public GameObject palhetaR;
    private string pRigthtInstanciar;

    public GameObject posGoleiro;
    public GameObject goleiro;
    private string goleiroInstanciar;

    [Header("Arena")]
    public GameObject posFundo;
    private GameObject fundo;
    private string fundoInstanciar;
    public GameObject posMascara;
    private GameObject mascara;
    private string mascaraInstanciar;

    public string hostOuConvidado; //variavel para saber o lado do jogador

    public GameObject gl; //Guarda o gameobject da palheta
    public GameObject gr;
    public GameObject gf;
    public GameObject gm;
    public GameObject gg;
        
		
	/// <summary>
	/// Spawning happens once, and the component then turns itself off.
	/// </summary>
	void Start()
	{
            InstanciarObjetos();
            this.enabled = false;
	}

        public void InstanciarObjetos()
        {
            gl = Instantiate(palhetaL, posPL.transform.position, Quaternion.identity);
            gr = Instantiate(palhetaR, posPR.transform.position, Quaternion.identity);
            gg = Instantiate(goleiro, posGoleiro.transform.position, Quaternion.identity);
            // Parenting keeps each piece under its anchor, so moving or destroying the anchor also
            // moves or destroys the piece.
            gl.transform.parent = posPL.transform;
            gr.transform.parent = posPR.transform;
            gg.transform.parent = posGoleiro.transform;

            // Both prefabs must carry the matching PalhetaL or PalhetaR component; otherwise
            // GetComponent returns null and this line throws.
            gl.GetComponent<PalhetaL>().enabled = false;
            gr.GetComponent<PalhetaR>().enabled = false;
        }
		
}
