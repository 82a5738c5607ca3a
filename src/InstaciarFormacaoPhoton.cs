/*
 * Chooses prefabs from names saved in PlayerPrefs and builds the arena when the scene starts.
 * LoadPrefabs reads five keys and maps each stored name to a Resources path for the left paddle,
 * right paddle, goalkeeper, background and mask. An empty or default name selects the default
 * prefab. Start then calls Arena, which finds the anchor objects named Fundo and Mascara and
 * instantiates the chosen background and mask under them. The paddle and goalkeeper prefabs are
 * only stored in public fields here.
 */
using UnityEngine;

public class InstaciarFormacaoPhoton : MonoBehaviour
{

	[Header("Time Player")]
	public GameObject palhetaL;
	/// <summary>
	/// Holds the last name read from the pLeftInstanciar key; the other Instanciar strings likewise
	/// cache their own keys.
	/// </summary>
	private string pLeftInstanciar;


	/// <summary>
	/// Public, so the Inspector value stays in place when the stored name matches no branch.
	/// </summary>
	public GameObject palhetaR;
	private string pRigthtInstanciar;

	/// <summary>
	/// Follows the same fallback rule as the paddles: an unmatched name keeps the Inspector value.
	/// </summary>
	public GameObject goleiro;
	private string goleiroInstanciar;

	[Header("Arena")]
	public GameObject posFundo;
	/// <summary>
	/// Private and not serialized, so it stays null until a matching name is read.
	/// </summary>
	private GameObject fundo;
	private string fundoInstanciar;
	public GameObject posMascara;
	private GameObject mascara;
	private string mascaraInstanciar;

	private GameObject gl;
	private GameObject gr;
	private GameObject gf;
	private GameObject gm;
	private GameObject gg;

	private GameObject[] p;
	private GameObject[] g;

	/// <summary>
	/// Order matters here: Arena instantiates fundo and mascara, which LoadPrefabs must set first.
	/// </summary>
	void Start()
	{
		LoadPrefabs();
		Arena();
	}

	/// <summary>
	/// Only assigns prefab references and instantiates nothing, so calling it again changes which
	/// prefabs the fields hold but not the objects already in the scene.
	/// </summary>
	public void LoadPrefabs()
	{
		// PlayerPrefs.GetString returns an empty string when the key is missing, so a fresh
		// install takes the default branch below.
		pLeftInstanciar = PlayerPrefs.GetString("pLeftInstanciar");

		// The checks are separate ifs, not else-if, but each compares against a different literal,
		// so at most one branch runs per key. A name matching none leaves palhetaL as it was,
		// which on first load is the Inspector value.
		if (pLeftInstanciar == string.Empty || pLeftInstanciar == "PalhetaPadrao")
		{
			palhetaL = Resources.Load<GameObject>("Left");
		}
        if (pLeftInstanciar == "PalhetaAmarela")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaAmarela_Left");
        }
        if (pLeftInstanciar == "PalhetaRosa")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaRosa_Left");
        }
        if (pLeftInstanciar == "PalhetaRoxa")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaRoxa_Left");
        }
        if (pLeftInstanciar == "PalhetaVerde")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaVerde_Left");
        }
        if (pLeftInstanciar == "PalhetaVermelha")
        {
            // This name maps to a resource that does not follow the _Left pattern, so renaming
            // either side breaks the match.
            palhetaL = Resources.Load<GameObject>("Left1");
        }
        if (pLeftInstanciar == "PalhetaFantasma")
        {
            palhetaL = Resources.Load<GameObject>("Fantasma_Left");
        }
        if (pLeftInstanciar == "PalhetaBolinhasAmarelo")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaBolinhasAmarelo_Left");
        }
        if (pLeftInstanciar == "PalhetaBolinhasAzul")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaBolinhasAzul_Left");
        }
        if (pLeftInstanciar == "PalhetaBolinhasVerde")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaBolinhasVerde_Left");
        }
        if (pLeftInstanciar == "PalhetaBolinhasVermelho")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaBolinhasVermelho_Left");
        }
        if (pLeftInstanciar == "PalhetaFantasmaAzul")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaFantasmaAzul_Left");
        }
        if (pLeftInstanciar == "PalhetaFantasmaVerde")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaFantasmaVerde_Left");
        }
        if (pLeftInstanciar == "PalhetaFantasmaVermelho")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaFantasmaVermelho_Left");
        }
        if (pLeftInstanciar == "PalhetaGelo")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaGelo_Left");
        }
        if (pLeftInstanciar == "PalhetaPsiquicaVermelha")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaPsiquicaVermelha_Left");
        }
        if (pLeftInstanciar == "PalhetaPsiquicaVerde")
        {
            // This is the only left-paddle path inside a Resources subfolder; Resources.Load
            // returns null when no asset exists at a path.
            palhetaL = Resources.Load<GameObject>("PPadraoOnline/PalhetaPsiquicaVerde_Left");
        }
        // The checks are exact string matches, so case and spacing in the stored name must agree
        // with the literal.
        if (pLeftInstanciar == "PalhetaPsiquica")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaPsiquica_Left");
        }
        if (pLeftInstanciar == "PalhetaPsiquicaAzul")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaPsiquicaAzul_Left");
        }
        if (pLeftInstanciar == "PalhetaGeloAmarela")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaGeloAmarela_Left");
        }
        if (pLeftInstanciar == "PalhetaGeloRoxa")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaGeloRoxa_Left");
        }
        if (pLeftInstanciar == "PalhetaGeloVerde")
        {
            palhetaL = Resources.Load<GameObject>("PalhetaGeloVerde_Left");
        }

        // Applies the same mapping to the right paddle with _Rigth names; a name with no branch
        // keeps the previous palhetaR.
        pRigthtInstanciar = PlayerPrefs.GetString("pRigthtInstanciar");
		if (pRigthtInstanciar == string.Empty || pRigthtInstanciar == "PalhetaPadrao")
		{
			palhetaR = Resources.Load<GameObject>("Rigth");
		}
        if (pRigthtInstanciar == "PalhetaAmarela")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaAmarela_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaRosa")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaRosa_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaRoxa")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaRoxa_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaVerde")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaVerde_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaVermelha")
        {
            // As on the left side, this name maps to a numbered resource rather than the _Rigth
            // pattern.
            palhetaR = Resources.Load<GameObject>("Rigth1");
        }
        if (pRigthtInstanciar == "PalhetaFantasma")
        {
            palhetaR = Resources.Load<GameObject>("Fantasma_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaBolinhasAmarelo")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaBolinhasAmarelo_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaBolinhasAzul")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaBolinhasAzul_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaBolinhasVerde")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaBolinhasVerde_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaBolinhasVermelho")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaBolinhasVermelho_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaFantasmaAzul")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaFantasmaAzul_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaFantasmaVerde")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaFantasmaVerde_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaFantasmaVermelho")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaFantasmaVermelho_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaGelo")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaGelo_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaPsiquicaAzul")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaPsiquicaAzul_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaPsiquica")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaPsiquica_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaPsiquicaVerde")
        {
            // Unlike the left-side entry for this name, this path has no subfolder.
            palhetaR = Resources.Load<GameObject>("PalhetaPsiquicaVerde_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaPsiquicaVermelha")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaPsiquicaVermelha_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaGeloVerde")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaGeloVerde_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaGeloRoxa")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaGeloRoxa_Rigth");
        }
        if (pRigthtInstanciar == "PalhetaGeloAmarela")
        {
            palhetaR = Resources.Load<GameObject>("PalhetaGeloAmarela_Rigth");
        }



        // Goalkeeper names equal their resource names, so each branch loads the stored string
        // itself as the path.
        goleiroInstanciar = PlayerPrefs.GetString("goleiroInstanciar");

		if (goleiroInstanciar == string.Empty || goleiroInstanciar == "GoleiroPadrao")
		{
			goleiro = Resources.Load<GameObject>("GoleiroPadrao");
		}
        if (goleiroInstanciar == "GoleiroAtaquePreto")
        {
            goleiro = Resources.Load<GameObject>("GoleiroAtaquePreto");
        }
        if (goleiroInstanciar == "GoleiroRightPreto")
        {
            goleiro = Resources.Load<GameObject>("GoleiroRightPreto");
        }
        if (goleiroInstanciar == "GoleiroBasicoVerde")
        {
            goleiro = Resources.Load<GameObject>("GoleiroBasicoVerde");
        }
        if (goleiroInstanciar == "GoleiroLeftPreto")
        {
            goleiro = Resources.Load<GameObject>("GoleiroLeftPreto");
        }
        if (goleiroInstanciar == "GoleiroBasicoPreto")
        {
            goleiro = Resources.Load<GameObject>("GoleiroBasicoPreto");
        }
        if (goleiroInstanciar == "GoleiroBasicoAmarelo")
        {
            goleiro = Resources.Load<GameObject>("GoleiroBasicoAmarelo");
        }
        if (goleiroInstanciar == "GoleiroPadraoVermelho")
        {
            goleiro = Resources.Load<GameObject>("GoleiroPadraoVermelho");
        }




        // Background and mask are read separately, so they can differ: FundoGelo with an empty
        // mask key yields PArena/FundoGelo with PArena/MascaraPadrao.
        fundoInstanciar = PlayerPrefs.GetString("fundoInstanciar");
		mascaraInstanciar = PlayerPrefs.GetString("mascaraInstanciar");

		// Unlike the paddle fields, fundo and mascara have no Inspector fallback: a name matching
		// no branch leaves them null, and Instantiate in Arena then throws.
		if (fundoInstanciar == string.Empty || fundoInstanciar == "FundoPadrao")
		{
			// Every arena prefab loads from the PArena subfolder of Resources.
			fundo = Resources.Load<GameObject>("PArena/FundoPadrao");
		}
		// The mask check comes right after the background check, but the two keys never affect
		// each other.
		if(mascaraInstanciar == string.Empty || mascaraInstanciar == "MascaraPadrao")
		{
			mascara = Resources.Load<GameObject>("PArena/MascaraPadrao");
		}
        // From here the background and mask branches alternate in pairs that share a suffix. A
        // mismatched pair such as FundoMetal with MascaraGelo is still loaded as read.
        if (fundoInstanciar == "FundoGelo")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoGelo");
        }
        if (mascaraInstanciar == "MascaraGelo")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraGelo");
        }
        if (fundoInstanciar == "FundoMadeira")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoMadeira");
        }
        if (mascaraInstanciar == "MascaraMadeira")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraMadeira");
        }
        if (fundoInstanciar == "FundoMetal")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoMetal");
        }
        if (mascaraInstanciar == "MascaraMetal")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraMetal");
        }
        if (fundoInstanciar == "FundoAirHockey")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoAirHockey");
        }
        if (mascaraInstanciar == "MascaraAirHockey")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraAirHockey");
        }
        if (fundoInstanciar == "FundoAzulAmarelo")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoAzulAmarelo");
        }
        if (mascaraInstanciar == "MascaraAzulAmarelo")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraAzulAmarelo");
        }
        if (fundoInstanciar == "FundoBlueCircles")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoBlueCircles");
        }
        if (mascaraInstanciar == "MascaraBlueCircles")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraBlueCircles");
        }
        if (fundoInstanciar == "FundoFutebol")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoFutebol");
        }
        if (mascaraInstanciar == "MascaraFutebol")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraFutebol");
        }
        if (fundoInstanciar == "FundoFutsal")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoFutsal");
        }
        if (mascaraInstanciar == "MascaraFutsal")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraFutsal");
        }
        if (fundoInstanciar == "FundoPedra")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoPedra");
        }
        if (mascaraInstanciar == "MascaraPedra")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraPedra");
        }
        if (fundoInstanciar == "FundoRosa")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoRosa");
        }
        if (mascaraInstanciar == "MascaraRosa")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraRosa");
        }
        if (fundoInstanciar == "FundoTijolo")
        {
            fundo = Resources.Load<GameObject>("PArena/FundoTijolo");
        }
        // FundoTijolo and MascaraTijolo are the last pair; adding a new arena needs both a
        // background branch and a mask branch.
        if (mascaraInstanciar == "MascaraTijolo")
        {
            mascara = Resources.Load<GameObject>("PArena/MascaraTijolo");
        }
    }

	/// <summary>
	/// Called only from Start, so one background and one mask are spawned per scene load.
	/// </summary>
	private void Arena()
	{

		// GameObject.Find matches active objects by name and returns null if none exists, which
		// makes the following lines throw.
		posFundo = GameObject.Find("Fundo");
		posMascara = GameObject.Find("Mascara");

		// Each prefab spawns at its anchor's world position with no rotation.
		gf = Instantiate(fundo, posFundo.transform.position, Quaternion.identity);
		gm = Instantiate(mascara, posMascara.transform.position, Quaternion.identity);

		// Parenting makes them move with their anchors and be destroyed along with them.
		gf.transform.parent = posFundo.transform;
		gm.transform.parent = posMascara.transform;
    }
}
